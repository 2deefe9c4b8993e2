/*
 * Checks TranslationDataTable on its own with made-up captions: which caption a row keeps out of
 * the language columns, and how columns grow as later rows bring new languages.
 */
using System;
using System.Linq;
using Microsoft.AnalysisServices;
using Xunit;

namespace CubeTranslationExtractor.Tests
{
  public class TranslationDataTableTests
  {
    /// <summary>
    /// The arguments are language and caption pairs; an odd count throws IndexOutOfRangeException
    /// and a wrong type InvalidCastException.
    /// </summary>
    private static TranslationCollection Captions(params object[] languagesAndCaptions)
    {
      TranslationCollection translations = new TranslationCollection();
      for (int index = 0; index < languagesAndCaptions.Length; index += 2)
        translations.Add(new Translation { Language = (int) languagesAndCaptions[index], Caption = (string) languagesAndCaptions[index + 1] });
      return translations;
    }

    private static string[] ColumnNames(TranslationDataTable table)
    {
      return table.Columns.Cast<System.Data.DataColumn>().Select(column => column.ColumnName).ToArray();
    }

    [Fact]
    public void ATranslationInTheRowsOwnLanguageTakesNoColumn()
    {
      TranslationDataTable table = new TranslationDataTable();
      // 1033 is the row's language, so "Sum" is dropped and only 1031 adds a column, German
      // (Germany).
      table.AddTranslation("Measure - Orders", "Amount", 1033, Captions(1033, "Sum", 1031, "Betrag"));
      Assert.Equal(new[] { "Object", "DefaultName", "German (Germany)" }, ColumnNames(table));
      Assert.Equal(new object[] { "Measure - Orders", "Amount", "Betrag" }, table.Rows[0].ItemArray);
    }

    [Fact]
    public void ALanguageFirstMetInALaterRowAddsAColumnLeftEmptyInEarlierRows()
    {
      TranslationDataTable table = new TranslationDataTable();
      table.AddTranslation("Measure - Orders", "Amount", 1033, Captions(1031, "Betrag"));
      // German already has a column, so only 1040 adds one, Italian (Italy), after it, though
      // listed first; the earlier row holds DBNull there.
      table.AddTranslation("Measure - Orders", "Count", 1033, Captions(1040, "Numero", 1031, "Anzahl"));
      Assert.Equal(new[] { "Object", "DefaultName", "German (Germany)", "Italian (Italy)" }, ColumnNames(table));
      Assert.Equal(new object[] { "Measure - Orders", "Amount", "Betrag", DBNull.Value }, table.Rows[0].ItemArray);
      Assert.Equal(new object[] { "Measure - Orders", "Count", "Anzahl", "Numero" }, table.Rows[1].ItemArray);
    }
  }
}
