/*
 * Drives MainForm through its own controls: each test shows a fresh form, reaches its private
 * fields by reflection, clicks its tool strip buttons and then runs the message loop until the
 * background work reports back. Modal windows opened by the form, whether error boxes or the save
 * window, are answered by a timer that must be started before the click that opens them. The tests
 * cover a good and a failing connect, translating one or both databases, a failing translate, and
 * the Excel export.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrightIdeasSoftware;
using ClosedXML.Excel;
using Microsoft.AnalysisServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CubeTranslationExtractor.Tests
{
  /// <summary>Each job through the form as Program starts it, against the sample server in stubs/.</summary>
  public class MainFormTests : IDisposable
  {
    /// <summary>
    /// The path typed as the server name; the stub Server treats it as a folder whose xml files are
    /// the databases.
    /// </summary>
    private static readonly string SampleServer = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleServer");
    private readonly MainForm form;

    public MainFormTests()
    {
      // The workers' completed handlers come back to this thread as they do to the program's.
      SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
      // xUnit makes one instance of this class per test and disposes it after, so no form state
      // carries from one test to the next.
      this.form = new MainForm();
      this.form.Show();
    }

    public void Dispose()
    {
      this.form.Dispose();
    }

    /// <summary>
    /// GetField gives null for a name MainForm lacks, which ends in a NullReferenceException, and a
    /// field of another type gives an InvalidCastException.
    /// </summary>
    private T Get<T>(string field)
    {
      return (T) typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.form);
    }

    /// <summary>
    /// DoEvents lets the workers' completed handlers, posted to this thread, run; the 30-second cap
    /// makes a hang fail the final assert instead of blocking the run.
    /// </summary>
    private static void PumpUntil(Func<bool> done)
    {
      Stopwatch watch = Stopwatch.StartNew();
      while (!done() && watch.Elapsed < TimeSpan.FromSeconds(30))
      {
        Application.DoEvents();
        Thread.Sleep(10);
      }
      Assert.True(done());
    }

    // Answers the next window that opens over the form as a person would.
    private static void Answer(Action<Form> answer)
    {
      // A Windows Forms timer ticks on this thread even while a modal window runs its own loop; it
      // is disposed before answering, so it answers one window only.
      System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
      timer.Tick += (sender, e) =>
      {
        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(open => !(open is MainForm));
        if (dialog == null)
          return;
        timer.Dispose();
        answer(dialog);
      };
      timer.Start();
    }

    private void Connect(string server)
    {
      // Typed into the box, as a person does.
      this.Get<ToolStripTextBox>("toolStripTbxName").TextBox.Text = server;
      this.Get<ToolStripButton>("toolStripBtnConnect").PerformClick();
    }

    private TreeListView ConnectToTheSample()
    {
      this.Connect(SampleServer);
      TreeListView tree = this.Get<TreeListView>("dbTreeview");
      // Rows appear only when the connect worker has finished and filled the tree.
      PumpUntil(() => tree.Items.Count > 0);
      return tree;
    }

    private DataTable Translate()
    {
      ToolStripButton translate = this.Get<ToolStripButton>("toolStripBtnTranslate");
      translate.PerformClick();
      // Until the worker ends, no second run or export reads the table that it fills.
      Assert.False(translate.Enabled || this.Get<ToolStripButton>("toolStripBtnExcelExport").Enabled);
      // The button comes back on when the worker ends, and the grid's DataSource is then the table
      // that run built.
      PumpUntil(() => translate.Enabled);
      return (DataTable) this.Get<DataGridView>("GV").DataSource;
    }

    private DataTable TranslateSales()
    {
      this.ConnectToTheSample().Items.Cast<ListViewItem>().Single(item => item.Text == "Sales").Checked = true;
      return this.Translate();
    }

    [Fact]
    public void ConnectListsTheServerAndItsDatabases()
    {
      this.Connect(SampleServer);
      // No second click starts another connect while this one runs.
      Assert.False(this.Get<ToolStripButton>("toolStripBtnConnect").Enabled);
      // The status label reads Connected only after the worker's completed handler has run, which
      // also turns the two job buttons on.
      PumpUntil(() => this.Get<ToolStripStatusLabel>("StatusBarConnectionState").Text == "Connected");
      Assert.True(this.Get<ToolStripButton>("toolStripBtnTranslate").Enabled);
      Assert.True(this.Get<ToolStripButton>("toolStripBtnExcelExport").Enabled);
      // The server row comes first, then one row per database read from the folder.
      Assert.Equal(new[] { SampleServer, "Sales", "Ventes" },
        this.Get<TreeListView>("dbTreeview").Items.Cast<ListViewItem>().Select(item => item.Text));
    }

    [Fact]
    public void ConnectToAMissingServerShowsTheErrorAndStaysDisconnected()
    {
      string caption = null;
      // The error box's caption is kept, and the box closed, so the test goes on.
      Answer(box =>
      {
        caption = box.Text;
        box.Close();
      });
      // A folder that does not exist makes the stub's Connect throw.
      this.Connect(Path.Combine(SampleServer, "missing"));
      PumpUntil(() => caption != null);
      Assert.Equal("Error", caption);
      Assert.Equal("Disconnected", this.Get<ToolStripStatusLabel>("StatusBarConnectionState").Text);
      // The Connect button is back on, so the user can try again.
      Assert.True(this.Get<ToolStripButton>("toolStripBtnConnect").Enabled);
    }

    [Fact]
    public void TranslateFillsTheGridWithTheCheckedDatabase()
    {
      DataTable table = this.TranslateSales();
      // The second header shows the database language's display name in place of DefaultName.
      Assert.Equal(new[] { "Object", "English (United States)", "German (Germany)", "Italian (Italy)" },
        this.Get<DataGridView>("GV").Columns.Cast<DataGridViewColumn>().Select(column => column.HeaderText));
      Assert.Equal(10, table.Rows.Count);
      Assert.Equal(new object[] { "Measure - Orders", "Amount", "Betrag", "Importo" }, table.Rows[1].ItemArray);
      // An attribute with no captions leaves both language cells DBNull.
      Assert.Equal(new object[] { "Hierarchy Attribute - Customer", "City", DBNull.Value, DBNull.Value }, table.Rows[9].ItemArray);
      // Ventes is left unchecked, so none of its objects are read.
      Assert.DoesNotContain(table.Rows.Cast<DataRow>(), row => row["Object"].ToString().Contains("Ventes"));
    }

    [Fact]
    public void TranslateKeepsTheDefaultNameHeaderWhenNoLanguageOrATakenOneWouldNameIt()
    {
      TreeListView tree = this.ConnectToTheSample();
      // Sales gets a French caption, so Ventes, read last, finds its language's column taken.
      this.Get<Server>("_olapServer").Databases[0].Cubes[0].MeasureGroups[0].Translations.Add(new Translation { Language = 1036, Caption = "Commandes" });
      // Checking the server row checks Sales and Ventes below it as well.
      tree.Items[0].Checked = true;
      DataTable both = this.Translate();
      // Sales gives its 10 rows and Ventes 5 more, 15 in all.
      Assert.Equal(15, both.Rows.Count);
      Assert.Equal("DefaultName", both.Columns[1].ColumnName);
      // With nothing checked no database is read, and the last run's language names nothing.
      tree.Items[0].Checked = false;
      DataTable none = this.Translate();
      Assert.Empty(none.Rows);
      Assert.Equal("DefaultName", none.Columns[1].ColumnName);
    }

    [Fact]
    public void TranslateThatFailsShowsTheErrorAndKeepsTheLastTable()
    {
      DataTable table = this.TranslateSales();
      // A caption in a language that this machine doesn't know stops the worker.
      this.Get<Server>("_olapServer").Databases[0].Cubes[0].Dimensions[0].Translations[0].Language = 4096;
      string caption = null;
      Answer(box =>
      {
        caption = box.Text;
        box.Close();
      });
      this.Translate();
      Assert.Equal("Error", caption);
      // A failed run leaves both the grid and the form's own table on the previous object.
      Assert.Same(table, this.Get<DataGridView>("GV").DataSource);
      Assert.Same(table, this.Get<TranslationDataTable>("_translationDataTable"));
    }

    [Fact]
    public void ExcelExportSavesTheGrid()
    {
      DataTable table = this.TranslateSales();
      string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
      Answer(dialog =>
      {
        // The save window's controls are searched at every depth for the name box, which starts as
        // Translation.xlsx, and the Save button.
        Control[] controls = dialog.Controls.Cast<Control>().SelectMany(Descendants).ToArray();
        controls.OfType<ComboBox>().Single(box => box.Text == "Translation.xlsx").Text = path;
        controls.OfType<Button>().Single(button => button.Text == "Save").PerformClick();
      });
      this.Get<ToolStripButton>("toolStripBtnExcelExport").PerformClick();
      // The workbook is opened right after the click, so the export has been written by the time
      // PerformClick returns.
      using (XLWorkbook workbook = new XLWorkbook(path))
      {
        IXLWorksheet sheet = workbook.Worksheet("Translation");
        // One header row plus one sheet row per table row.
        Assert.Equal(table.Rows.Count + 1, sheet.RowsUsed().Count());
        Assert.Equal("English (United States)", sheet.Cell(1, 2).GetString());
        // Sheet row 3 is table row 1, the Orders measure, and column 4 is its Italian caption, as
        // asserted for the table.
        Assert.Equal("Importo", sheet.Cell(3, 4).GetString());
      }
      File.Delete(path);
    }

    /// <summary>
    /// Returns the control itself, then its children and theirs, depth first.
    /// </summary>
    private static Control[] Descendants(Control control)
    {
      return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(Descendants)).ToArray();
    }
  }
}
