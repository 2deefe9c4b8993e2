using System.Data;
using System.Globalization;
using Microsoft.AnalysisServices;

namespace CubeTranslationExtractor
{
  /// <summary>
  /// The grid's table: a row per object, its name in DefaultName and each caption in the column of
  /// its language.
  /// </summary>
  public class TranslationDataTable : DataTable
  {
    public TranslationDataTable()
    {
      this.Columns.Add("Object");
      this.Columns.Add("DefaultName");
    }

    public void AddTranslation(string objectName, string defaultName, int language, TranslationCollection translations)
    {
      DataRow row = this.Rows.Add(objectName, defaultName);
      foreach (Translation translation in translations)
      {
        // The row's own language is the DefaultName column.
        if (translation.Language == language)
          continue;
        string languageName = new CultureInfo(translation.Language).DisplayName;
        if (!this.Columns.Contains(languageName))
          this.Columns.Add(languageName);
        row[languageName] = translation.Caption;
      }
    }
  }
}
