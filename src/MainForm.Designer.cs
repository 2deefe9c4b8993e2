namespace CubeTranslationExtractor
{
  partial class MainForm
  {
    private System.Windows.Forms.DataGridView GV;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripLabel toolStripLabel1;
    private System.Windows.Forms.ToolStripTextBox toolStripTbxName;
    private System.Windows.Forms.ToolStripButton toolStripBtnConnect;
    private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
    private System.Windows.Forms.ToolStripButton toolStripBtnTranslate;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel StatusBarConnectionState;
    private System.Windows.Forms.ToolStripButton toolStripBtnExcelExport;
    private BrightIdeasSoftware.TreeListView dbTreeview;
    private BrightIdeasSoftware.OLVColumn BaseColumn;
    private System.Windows.Forms.Splitter splitter1;
    private System.Windows.Forms.ImageList fakeImgList;
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this.GV = new System.Windows.Forms.DataGridView();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
      this.toolStripTbxName = new System.Windows.Forms.ToolStripTextBox();
      this.toolStripBtnConnect = new System.Windows.Forms.ToolStripButton();
      this.toolStripBtnTranslate = new System.Windows.Forms.ToolStripButton();
      this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
      this.toolStripBtnExcelExport = new System.Windows.Forms.ToolStripButton();
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.StatusBarConnectionState = new System.Windows.Forms.ToolStripStatusLabel();
      this.dbTreeview = new BrightIdeasSoftware.TreeListView();
      this.BaseColumn = new BrightIdeasSoftware.OLVColumn();
      this.splitter1 = new System.Windows.Forms.Splitter();
      this.fakeImgList = new System.Windows.Forms.ImageList(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.GV)).BeginInit();
      this.toolStrip1.SuspendLayout();
      this.statusStrip1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dbTreeview)).BeginInit();
      this.SuspendLayout();
      // 
      // GV
      // 
      this.GV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
      this.GV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.GV.Dock = System.Windows.Forms.DockStyle.Fill;
      this.GV.Location = new System.Drawing.Point(221, 27);
      this.GV.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.GV.Name = "GV";
      this.GV.RowTemplate.Height = 28;
      this.GV.Size = new System.Drawing.Size(1096, 568);
      this.GV.TabIndex = 1;
      // 
      // toolStrip1
      // 
      this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripLabel1,
        this.toolStripTbxName,
        this.toolStripBtnConnect,
        this.toolStripBtnTranslate,
        this.toolStripProgressBar,
        this.toolStripBtnExcelExport});
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
      this.toolStrip1.Size = new System.Drawing.Size(1317, 27);
      this.toolStrip1.TabIndex = 2;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // toolStripLabel1
      // 
      this.toolStripLabel1.Name = "toolStripLabel1";
      this.toolStripLabel1.Size = new System.Drawing.Size(98, 24);
      this.toolStripLabel1.Text = "Server name :";
      // 
      // toolStripTbxName
      // 
      this.toolStripTbxName.Name = "toolStripTbxName";
      this.toolStripTbxName.Size = new System.Drawing.Size(150, 27);
      // 
      // toolStripBtnConnect
      // 
      this.toolStripBtnConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripBtnConnect.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnConnect.Image")));
      this.toolStripBtnConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripBtnConnect.Name = "toolStripBtnConnect";
      this.toolStripBtnConnect.Size = new System.Drawing.Size(67, 24);
      this.toolStripBtnConnect.Text = "Connect";
      this.toolStripBtnConnect.Click += new System.EventHandler(this.OnConnectClicked);
      // 
      // toolStripBtnTranslate
      // 
      this.toolStripBtnTranslate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripBtnTranslate.Enabled = false;
      this.toolStripBtnTranslate.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnTranslate.Image")));
      this.toolStripBtnTranslate.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripBtnTranslate.Name = "toolStripBtnTranslate";
      this.toolStripBtnTranslate.Size = new System.Drawing.Size(73, 24);
      this.toolStripBtnTranslate.Text = "Translate";
      this.toolStripBtnTranslate.Click += new System.EventHandler(this.OnTranslateClicked);
      // 
      // toolStripProgressBar
      // 
      this.toolStripProgressBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.toolStripProgressBar.Name = "toolStripProgressBar";
      this.toolStripProgressBar.Size = new System.Drawing.Size(150, 24);
      // 
      // toolStripBtnExcelExport
      // 
      this.toolStripBtnExcelExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.toolStripBtnExcelExport.Enabled = false;
      this.toolStripBtnExcelExport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnExcelExport.Image")));
      this.toolStripBtnExcelExport.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripBtnExcelExport.Name = "toolStripBtnExcelExport";
      this.toolStripBtnExcelExport.Size = new System.Drawing.Size(94, 24);
      this.toolStripBtnExcelExport.Text = "Excel Export";
      this.toolStripBtnExcelExport.Click += new System.EventHandler(this.OnExcelExportClicked);
      // 
      // statusStrip1
      // 
      this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.StatusBarConnectionState});
      this.statusStrip1.Location = new System.Drawing.Point(0, 595);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Size = new System.Drawing.Size(1317, 25);
      this.statusStrip1.TabIndex = 3;
      this.statusStrip1.Text = "statusStrip1";
      // 
      // StatusBarConnectionState
      // 
      this.StatusBarConnectionState.Name = "StatusBarConnectionState";
      this.StatusBarConnectionState.Size = new System.Drawing.Size(1302, 20);
      this.StatusBarConnectionState.Spring = true;
      this.StatusBarConnectionState.Text = "Disconnected";
      this.StatusBarConnectionState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // dbTreeview
      // 
      this.dbTreeview.AllColumns.Add(this.BaseColumn);
      this.dbTreeview.CheckBoxes = true;
      this.dbTreeview.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.BaseColumn});
      this.dbTreeview.Dock = System.Windows.Forms.DockStyle.Left;
      this.dbTreeview.HierarchicalCheckboxes = true;
      this.dbTreeview.LargeImageList = this.fakeImgList;
      this.dbTreeview.Location = new System.Drawing.Point(0, 27);
      this.dbTreeview.Name = "dbTreeview";
      this.dbTreeview.OwnerDraw = true;
      this.dbTreeview.ShowGroups = false;
      this.dbTreeview.Size = new System.Drawing.Size(218, 568);
      this.dbTreeview.SmallImageList = this.fakeImgList;
      this.dbTreeview.TabIndex = 4;
      this.dbTreeview.UseCompatibleStateImageBehavior = false;
      this.dbTreeview.View = System.Windows.Forms.View.Details;
      this.dbTreeview.VirtualMode = true;
      // 
      // BaseColumn
      // 
      this.BaseColumn.AspectName = "Name";
      this.BaseColumn.IsEditable = false;
      this.BaseColumn.Text = "Database";
      this.BaseColumn.Width = 213;
      // 
      // splitter1
      // 
      this.splitter1.Location = new System.Drawing.Point(218, 27);
      this.splitter1.Name = "splitter1";
      this.splitter1.Size = new System.Drawing.Size(3, 568);
      this.splitter1.TabIndex = 5;
      this.splitter1.TabStop = false;
      // 
      // fakeImgList
      // 
      this.fakeImgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      this.fakeImgList.ImageSize = new System.Drawing.Size(16, 16);
      this.fakeImgList.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1317, 620);
      this.Controls.Add(this.GV);
      this.Controls.Add(this.splitter1);
      this.Controls.Add(this.dbTreeview);
      this.Controls.Add(this.statusStrip1);
      this.Controls.Add(this.toolStrip1);
      this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.Name = "Form1";
      this.Text = "Olap Translator";
      ((System.ComponentModel.ISupportInitialize)(this.GV)).EndInit();
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dbTreeview)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
