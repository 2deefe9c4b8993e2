/*
 * Connects to an Analysis Services server, then lists the server and its databases in a checkbox
 * tree. Translate walks the databases passed from the tree and gathers the names and translations
 * of measure groups, measures, dimensions, attributes, hierarchies and levels into a table that
 * the grid shows. Excel Export saves that table as a workbook. The slow steps run on
 * BackgroundWorkers, and the completion handlers read the fields the workers set. Translate and
 * Excel Export stay disabled until a connection succeeds, because both rely on _olapServer and on
 * the table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Microsoft.AnalysisServices;

namespace CubeTranslationExtractor
{
  public partial class MainForm : Form
  {
    private Server _olapServer;
    private TranslationDataTable _translationDataTable;
    private string defaultLanguage;

    public MainForm()
    {
      this.InitializeComponent();
      // Mono lays a ToolStripTextBox out at its preferred width, which is 0 there.
      this.toolStripTbxName.TextBox.MinimumSize = new Size(150, 0);
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Only the Server root can expand, so the tree has two levels: the server and its databases
      // as leaves.
      this.dbTreeview.CanExpandGetter = model => model is Server;
      this.dbTreeview.ChildrenGetter = model =>
      {
        Server server = model as Server;
        return server != null ? server.Databases : null;
      };
    }

    /// <summary>
    /// Marquee animates whatever the value is, so the range and value are reset here and
    /// EndProgress can then show a full bar.
    /// </summary>
    private void StartProgress()
    {
      this.toolStripProgressBar.Style = ProgressBarStyle.Marquee;
      this.toolStripProgressBar.Minimum = 0;
      this.toolStripProgressBar.Maximum = 100;
      this.toolStripProgressBar.Value = 0;
    }

    /// <summary>
    /// Switching to Continuous at the maximum leaves a full bar as the sign that the work has
    /// finished.
    /// </summary>
    private void EndProgress()
    {
      this.toolStripProgressBar.Style = ProgressBarStyle.Continuous;
      this.toolStripProgressBar.Value = 100;
    }

    private void OnConnectClicked(object sender, EventArgs e)
    {
      BackgroundWorker backgroundWorker = new BackgroundWorker();
      backgroundWorker.DoWork += (o, args) =>
      {
        this._olapServer = new Server();
        // The Data Source is the server name typed in the toolbar, so a blank box gives an empty
        // data source and the error is shown by the completion handler.
        this._olapServer.Connect(string.Format("Provider=MSOLAP;Data Source={0};", this.toolStripTbxName.Text));
      };
      backgroundWorker.RunWorkerCompleted += (o, args) =>
      {
        // On failure only Connect is re-enabled, and the server name box was never disabled, so
        // the user can edit the name and retry.
        if (args.Error != null)
        {
          MessageBox.Show(args.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          this.StatusBarConnectionState.Text = "Disconnected";
          this.toolStripBtnConnect.Enabled = true;
          this.EndProgress();
          return;
        }
        this.StatusBarConnectionState.Text = "Connected";
        this.toolStripBtnConnect.Enabled = false;
        this.toolStripTbxName.Enabled = false;
        this.toolStripBtnTranslate.Enabled = true;
        this.toolStripBtnExcelExport.Enabled = true;
        this.StatusBarConnectionState.ForeColor = Color.Green;
        // The tree's single root is the connected server, and ChildrenGetter supplies its
        // databases.
        this.dbTreeview.Roots = new Server[1]
        {
          this._olapServer
        };
        this.EndProgress();
      };
      this.StartProgress();
      // Connect waits for the worker, so no second worker replaces _olapServer while it connects.
      this.toolStripBtnConnect.Enabled = false;
      backgroundWorker.RunWorkerAsync();
    }

    private void OnTranslateClicked(object sender, EventArgs e)
    {
      // A new table and a null language on each run mean that a run reading no database leaves
      // DefaultName unrenamed.
      this._translationDataTable = new TranslationDataTable();
      this.defaultLanguage = null;
      // Translate and Excel Export wait for the worker, so nothing else reads or fills the table
      // while it is being filled.
      this.toolStripBtnTranslate.Enabled = false;
      this.toolStripBtnExcelExport.Enabled = false;
      this.StartProgress();
      BackgroundWorker backgroundWorker = new BackgroundWorker();
      backgroundWorker.DoWork += (o, args) =>
      {
        // The argument is the tree's checked objects; OfType keeps only databases, which drops a
        // checked Server root. All server databases are used only when the argument is not an
        // ArrayList.
        ArrayList checkedObjects = args.Argument as ArrayList;
        foreach (Database database in checkedObjects != null
          ? checkedObjects.OfType<Database>()
          : this._olapServer.Databases.OfType<Database>())
        {
          // The language is an LCID, for example 1033, which gives "English (United States)"; each
          // database overwrites it, so the last one read decides the column name.
          this.defaultLanguage = new CultureInfo(database.Language).DisplayName;
          foreach (Cube cube in database.Cubes)
          {
            foreach (MeasureGroup measureGroup in cube.MeasureGroups)
            {
              // Each row gets a category made of the object kind and its parent's name, then the
              // object's name, the owning language and its translations; measure group rows use
              // the cube's language.
              this._translationDataTable.AddTranslation("MeasureGroup - " + cube.Name, measureGroup.Name, cube.Language, measureGroup.Translations);
              foreach (Measure measure in measureGroup.Measures)
                this._translationDataTable.AddTranslation("Measure - " + measureGroup.Name, measure.Name, cube.Language, measure.Translations);
              foreach (MeasureGroupDimension dimension in measureGroup.Dimensions)
                this._translationDataTable.AddTranslation("MeasureGroup Dimension - " + cube.Name, dimension.CubeDimension.Name, cube.Language, dimension.CubeDimension.Translations);
            }
            foreach (CubeDimension dimension in cube.Dimensions)
            {
              // The name comes from the database dimension, but the translations come from the
              // cube dimension.
              this._translationDataTable.AddTranslation("Dimension - " + cube.Name, dimension.Dimension.Name, dimension.Dimension.Language, dimension.Translations);
              foreach (CubeAttribute attribute in dimension.Attributes)
                this._translationDataTable.AddTranslation("Attribute - " + dimension.Name, attribute.Attribute.Name, dimension.Dimension.Language, attribute.Attribute.Translations);
              foreach (CubeHierarchy cubeHierarchy in dimension.Hierarchies)
              {
                this._translationDataTable.AddTranslation("Hierarchy - " + dimension.Name, cubeHierarchy.Hierarchy.Name, dimension.Dimension.Language, cubeHierarchy.Hierarchy.Translations);
                foreach (Level level in cubeHierarchy.Hierarchy.Levels)
                  this._translationDataTable.AddTranslation("Hierarchy Attribute - " + dimension.Name, level.Name, dimension.Dimension.Language, level.Translations);
              }
            }
          }
        }
      };
      backgroundWorker.RunWorkerCompleted += (o, args) =>
      {
        // Both buttons come back whether the run failed or not, since the table field is valid
        // again in either case.
        this.toolStripBtnTranslate.Enabled = true;
        this.toolStripBtnExcelExport.Enabled = true;
        if (args.Error != null)
        {
          MessageBox.Show(args.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          // The grid keeps the last complete table, and Excel Export saves that one.
          this._translationDataTable = this.GV.DataSource as TranslationDataTable;
          this.EndProgress();
          return;
        }
        // The DefaultName column is renamed to the language's display name only after the worker
        // has finished filling the table, and only if a database was read and no column already
        // holds that language's captions.
        if (this.defaultLanguage != null && !this._translationDataTable.Columns.Contains(this.defaultLanguage))
          this._translationDataTable.Columns["DefaultName"].ColumnName = this.defaultLanguage;
        // Mono's grid fails to paint when it sizes the columns to the cells while it binds.
        this.GV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        this.GV.DataSource = this._translationDataTable;
        this.GV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        this.EndProgress();
      };
      // The checked objects are read here on the UI thread and given to the worker as its
      // argument.
      backgroundWorker.RunWorkerAsync(this.dbTreeview.CheckedObjects);
    }

    private void OnExcelExportClicked(object sender, EventArgs e)
    {
      using (SaveFileDialog saveFileDialog = new SaveFileDialog())
      {
        // The workbook is written as .xlsx only.
        saveFileDialog.Filter = "Excel Files (*.xlsx)|*.xlsx";
        saveFileDialog.FileName = "Translation.xlsx";
        // Cancelling returns before any workbook is created.
        if (saveFileDialog.ShowDialog() != DialogResult.OK)
          return;
        using (ClosedXML.Excel.XLWorkbook xlWorkbook = new ClosedXML.Excel.XLWorkbook())
        {
          // The whole current table becomes one sheet named Translation.
          xlWorkbook.Worksheets.Add(this._translationDataTable, "Translation");
          xlWorkbook.SaveAs(saveFileDialog.FileName);
        }
      }
    }
  }
}
