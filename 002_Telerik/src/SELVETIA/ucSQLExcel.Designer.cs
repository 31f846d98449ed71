using System.Diagnostics;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;


namespace SELVETIA
{
	public partial class ucSQLExcel : System.Windows.Forms.UserControl
	{
		//UserControl overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			}
			finally {
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeader = new Telerik.WinControls.UI.RadLabel();
            this.TableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSQLSource = new Telerik.WinControls.UI.RadDropDownButton();
            this.lblSource = new Telerik.WinControls.UI.RadLabel();
            this.TableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.TableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.TableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.lblInstructions = new Telerik.WinControls.UI.RadLabel();
            this.btnPrint = new Telerik.WinControls.UI.RadButton();
            this.RadPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.MyRichTextBoxEx1 = new SELVETIA.myRichTextBoxEx();
            this.RadProgressBar1 = new Telerik.WinControls.UI.RadProgressBar();
            this.TableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTableHeader = new Telerik.WinControls.UI.RadLabel();
            this.lvTables = new Telerik.WinControls.UI.RadCheckedListBox();
            this.chkCheckUnCheck = new Telerik.WinControls.UI.RadCheckBox();
            this.RadListView1 = new Telerik.WinControls.UI.RadListView();
            this.RadSeparator1 = new Telerik.WinControls.UI.RadSeparator();
            this.TableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.btnExport = new Telerik.WinControls.UI.RadButton();
            this.gridData = new Telerik.WinControls.UI.RadGridView();
            this.TableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.lblHeader).BeginInit();
            this.TableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.btnSQLSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lblSource).BeginInit();
            this.TableLayoutPanel3.SuspendLayout();
            this.TableLayoutPanel4.SuspendLayout();
            this.TableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.lblInstructions).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnPrint).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RadPanel1).BeginInit();
            this.RadPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.RadProgressBar1).BeginInit();
            this.TableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.lblTableHeader).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lvTables).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.chkCheckUnCheck).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RadListView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RadSeparator1).BeginInit();
            this.TableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.btnExport).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridData).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridData.MasterTemplate).BeginInit();
            this.SuspendLayout();
			// 
			// TableLayoutPanel1
			// 
			this.TableLayoutPanel1.ColumnCount = 1;
			this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.TableLayoutPanel1.Controls.Add(this.lblHeader, 0, 0);
			this.TableLayoutPanel1.Controls.Add(this.TableLayoutPanel2, 0, 1);
			this.TableLayoutPanel1.Controls.Add(this.TableLayoutPanel3, 0, 2);
			this.TableLayoutPanel1.Controls.Add(this.TableLayoutPanel7, 0, 3);
			this.TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.TableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.TableLayoutPanel1.Name = "TableLayoutPanel1";
			this.TableLayoutPanel1.RowCount = 4;
			this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40.0f));
			this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32.0f));
			this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32.0f));
			this.TableLayoutPanel1.Size = new System.Drawing.Size(1357, 759);
			this.TableLayoutPanel1.TabIndex = 1;
			// 
			// lblHeader
			// 
			this.lblHeader.AutoSize = false;
			this.lblHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblHeader.Location = new System.Drawing.Point(0, 0);
			this.lblHeader.Margin = new System.Windows.Forms.Padding(0);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.lblHeader.Size = new System.Drawing.Size(1357, 40);
			this.lblHeader.TabIndex = 1;
			this.lblHeader.Text = "0";
			// 
			// TableLayoutPanel2
			// 
			this.TableLayoutPanel2.ColumnCount = 9;
			this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240.0f));
			this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10.0f));
			this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240.0f));
			this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120.0f));
			this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 340.0f));
			this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10.0f));
			this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 340.0f));
			this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120.0f));
			this.TableLayoutPanel2.Controls.Add(this.btnSQLSource, 0, 0);
			this.TableLayoutPanel2.Controls.Add(this.lblSource, 4, 0);
			this.TableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TableLayoutPanel2.Location = new System.Drawing.Point(0, 40);
			this.TableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.TableLayoutPanel2.Name = "TableLayoutPanel2";
			this.TableLayoutPanel2.RowCount = 1;
			this.TableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.TableLayoutPanel2.Size = new System.Drawing.Size(1357, 32);
			this.TableLayoutPanel2.TabIndex = 2;
			// 
			// btnSQLSource
			// 
			this.btnSQLSource.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnSQLSource.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSQLSource.Image = My.Resources.Resources.Database;
			this.btnSQLSource.Location = new System.Drawing.Point(0, 0);
			this.btnSQLSource.Margin = new System.Windows.Forms.Padding(0);
			this.btnSQLSource.Name = "btnSQLSource";
			this.btnSQLSource.Size = new System.Drawing.Size(240, 32);
			this.btnSQLSource.SvgImageXml = null;
			this.btnSQLSource.TabIndex = 0;
			this.btnSQLSource.Text = "SQL Database Source";
			this.btnSQLSource.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSQLSource.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			// 
			// lblSource
			// 
			this.lblSource.AutoSize = false;
			this.lblSource.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblSource.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSource.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSource.Location = new System.Drawing.Point(610, 0);
			this.lblSource.Margin = new System.Windows.Forms.Padding(0);
			this.lblSource.Name = "lblSource";
			this.lblSource.Size = new System.Drawing.Size(340, 32);
			this.lblSource.TabIndex = 2;
			this.lblSource.Text = "Source Database";
			// 
			// TableLayoutPanel3
			// 
			this.TableLayoutPanel3.ColumnCount = 2;
			this.TableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 450.0f));
			this.TableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.TableLayoutPanel3.Controls.Add(this.TableLayoutPanel4, 1, 0);
			this.TableLayoutPanel3.Controls.Add(this.RadProgressBar1, 0, 1);
			this.TableLayoutPanel3.Controls.Add(this.TableLayoutPanel5, 0, 0);
			this.TableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TableLayoutPanel3.Location = new System.Drawing.Point(0, 72);
			this.TableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
			this.TableLayoutPanel3.Name = "TableLayoutPanel3";
			this.TableLayoutPanel3.RowCount = 2;
			this.TableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.TableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20.0f));
			this.TableLayoutPanel3.Size = new System.Drawing.Size(1357, 655);
			this.TableLayoutPanel3.TabIndex = 3;
			// 
			// TableLayoutPanel4
			// 
			this.TableLayoutPanel4.ColumnCount = 1;
			this.TableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.TableLayoutPanel4.Controls.Add(this.TableLayoutPanel6, 0, 0);
			this.TableLayoutPanel4.Controls.Add(this.RadPanel1, 0, 1);
			this.TableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TableLayoutPanel4.Location = new System.Drawing.Point(450, 0);
			this.TableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
			this.TableLayoutPanel4.Name = "TableLayoutPanel4";
			this.TableLayoutPanel4.RowCount = 2;
			this.TableLayoutPanel3.SetRowSpan(this.TableLayoutPanel4, 2);
			this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32.0f));
			this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.TableLayoutPanel4.Size = new System.Drawing.Size(907, 655);
			this.TableLayoutPanel4.TabIndex = 2;
			// 
			// TableLayoutPanel6
			// 
			this.TableLayoutPanel6.ColumnCount = 2;
			this.TableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.TableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100.0f));
			this.TableLayoutPanel6.Controls.Add(this.lblInstructions, 0, 0);
			this.TableLayoutPanel6.Controls.Add(this.btnPrint, 1, 0);
			this.TableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
			this.TableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
			this.TableLayoutPanel6.Name = "TableLayoutPanel6";
			this.TableLayoutPanel6.RowCount = 1;
			this.TableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.TableLayoutPanel6.Size = new System.Drawing.Size(907, 32);
			this.TableLayoutPanel6.TabIndex = 46;
			// 
			// lblInstructions
			// 
			this.lblInstructions.AutoSize = false;
			this.lblInstructions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblInstructions.Location = new System.Drawing.Point(0, 0);
			this.lblInstructions.Margin = new System.Windows.Forms.Padding(0);
			this.lblInstructions.Name = "lblInstructions";
			this.lblInstructions.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.lblInstructions.Size = new System.Drawing.Size(807, 32);
			this.lblInstructions.TabIndex = 44;
			this.lblInstructions.Text = "lblInstructions";
			// 
			// btnPrint
			// 
			this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnPrint.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnPrint.Image = My.Resources.Resources.Print24;
			this.btnPrint.Location = new System.Drawing.Point(807, 0);
			this.btnPrint.Margin = new System.Windows.Forms.Padding(0);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(100, 32);
			this.btnPrint.TabIndex = 45;
			this.btnPrint.Text = "Print";
			this.btnPrint.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			// 
			// RadPanel1
			// 
			this.RadPanel1.BackColor = System.Drawing.Color.White;
			this.RadPanel1.Controls.Add(this.MyRichTextBoxEx1);
			this.RadPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RadPanel1.Location = new System.Drawing.Point(3, 35);
			this.RadPanel1.Name = "RadPanel1";
			this.RadPanel1.Padding = new System.Windows.Forms.Padding(12);
			this.RadPanel1.Size = new System.Drawing.Size(901, 617);
			this.RadPanel1.TabIndex = 1;
			// 
			// MyRichTextBoxEx1
			// 
			this.MyRichTextBoxEx1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.MyRichTextBoxEx1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MyRichTextBoxEx1.Location = new System.Drawing.Point(12, 12);
			this.MyRichTextBoxEx1.Margin = new System.Windows.Forms.Padding(0);
			this.MyRichTextBoxEx1.Name = "MyRichTextBoxEx1";
			this.MyRichTextBoxEx1.Size = new System.Drawing.Size(877, 593);
			this.MyRichTextBoxEx1.TabIndex = 46;
			this.MyRichTextBoxEx1.Text = "";
			// 
			// RadProgressBar1
			// 
			this.RadProgressBar1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RadProgressBar1.Location = new System.Drawing.Point(0, 635);
			this.RadProgressBar1.Margin = new System.Windows.Forms.Padding(0);
			this.RadProgressBar1.Name = "RadProgressBar1";
			this.RadProgressBar1.ShowProgressIndicators = true;
			this.RadProgressBar1.Size = new System.Drawing.Size(450, 20);
			this.RadProgressBar1.TabIndex = 3;
			this.RadProgressBar1.Text = "0 %";
			this.RadProgressBar1.ThemeName = "Office2007Black";
			// 
			// TableLayoutPanel5
			// 
			this.TableLayoutPanel5.ColumnCount = 1;
			this.TableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.TableLayoutPanel5.Controls.Add(this.lblTableHeader, 0, 0);
			this.TableLayoutPanel5.Controls.Add(this.lvTables, 0, 2);
			this.TableLayoutPanel5.Controls.Add(this.chkCheckUnCheck, 0, 1);
			this.TableLayoutPanel5.Controls.Add(this.RadListView1, 0, 4);
			this.TableLayoutPanel5.Controls.Add(this.RadSeparator1, 0, 3);
			this.TableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
			this.TableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
			this.TableLayoutPanel5.Name = "TableLayoutPanel5";
			this.TableLayoutPanel5.RowCount = 5;
			this.TableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32.0f));
			this.TableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28.0f));
			this.TableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.TableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20.0f));
			this.TableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120.0f));
			this.TableLayoutPanel5.Size = new System.Drawing.Size(450, 635);
			this.TableLayoutPanel5.TabIndex = 4;
			// 
			// lblTableHeader
			// 
			this.lblTableHeader.AutoSize = false;
			this.lblTableHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTableHeader.Location = new System.Drawing.Point(0, 0);
			this.lblTableHeader.Margin = new System.Windows.Forms.Padding(0);
			this.lblTableHeader.Name = "lblTableHeader";
			this.lblTableHeader.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.lblTableHeader.Size = new System.Drawing.Size(450, 32);
			this.lblTableHeader.TabIndex = 45;
			this.lblTableHeader.Text = "lblTableHeader";
			// 
			// lvTables
			// 
			this.lvTables.CheckOnClickMode = Telerik.WinControls.UI.CheckOnClickMode.FirstClick;
			this.lvTables.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvTables.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lvTables.GroupItemSize = new System.Drawing.Size(200, 36);
			this.lvTables.ItemSize = new System.Drawing.Size(200, 36);
			this.lvTables.Location = new System.Drawing.Point(0, 60);
			this.lvTables.Margin = new System.Windows.Forms.Padding(0);
			this.lvTables.Name = "lvTables";
			this.lvTables.Size = new System.Drawing.Size(450, 435);
			this.lvTables.TabIndex = 46;
			this.lvTables.ThemeName = "MaterialTeal";
			// 
			// chkCheckUnCheck
			// 
			this.chkCheckUnCheck.AutoSize = false;
			this.chkCheckUnCheck.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkCheckUnCheck.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkCheckUnCheck.Location = new System.Drawing.Point(3, 35);
			this.chkCheckUnCheck.Name = "chkCheckUnCheck";
			this.chkCheckUnCheck.Size = new System.Drawing.Size(444, 22);
			this.chkCheckUnCheck.TabIndex = 47;
			this.chkCheckUnCheck.Text = "Check / Uncheck All";
			this.chkCheckUnCheck.Visible = false;
			// 
			// RadListView1
			// 
			this.RadListView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RadListView1.Location = new System.Drawing.Point(0, 515);
			this.RadListView1.Margin = new System.Windows.Forms.Padding(0);
			this.RadListView1.Name = "RadListView1";
			this.RadListView1.Size = new System.Drawing.Size(450, 120);
			this.RadListView1.TabIndex = 48;
			// 
			// RadSeparator1
			// 
			this.RadSeparator1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RadSeparator1.Location = new System.Drawing.Point(3, 498);
			this.RadSeparator1.Name = "RadSeparator1";
			this.RadSeparator1.Size = new System.Drawing.Size(444, 14);
			this.RadSeparator1.TabIndex = 49;
			// 
			// TableLayoutPanel7
			// 
			this.TableLayoutPanel7.ColumnCount = 2;
			this.TableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.TableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200.0f));
			this.TableLayoutPanel7.Controls.Add(this.btnExport, 1, 0);
			this.TableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TableLayoutPanel7.Location = new System.Drawing.Point(0, 727);
			this.TableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
			this.TableLayoutPanel7.Name = "TableLayoutPanel7";
			this.TableLayoutPanel7.RowCount = 1;
			this.TableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			this.TableLayoutPanel7.Size = new System.Drawing.Size(1357, 32);
			this.TableLayoutPanel7.TabIndex = 4;
			// 
			// btnExport
			// 
			this.btnExport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnExport.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnExport.Image = My.Resources.Resources.DatabaseExport;
			this.btnExport.Location = new System.Drawing.Point(1157, 0);
			this.btnExport.Margin = new System.Windows.Forms.Padding(0);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(200, 32);
			this.btnExport.TabIndex = 4;
			this.btnExport.Text = "Export To Excel";
			this.btnExport.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnExport.Visible = false;
			// 
			// gridData
			// 
			this.gridData.Location = new System.Drawing.Point(812, 220);
			this.gridData.MasterTemplate.ViewDefinition = tableViewDefinition1;
			this.gridData.Name = "gridData";
			this.gridData.Size = new System.Drawing.Size(391, 368);
			this.gridData.TabIndex = 2;
			this.gridData.Visible = false;
			// 
			// ucSQLExcel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.TableLayoutPanel1);
			this.Controls.Add(this.gridData);
			this.Name = "ucSQLExcel";
			this.Size = new System.Drawing.Size(1357, 759);
			this.Load += ucSQLExcel_Load;
			this.TableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.lblHeader).EndInit();
			this.TableLayoutPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.btnSQLSource).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblSource).EndInit();
			this.TableLayoutPanel3.ResumeLayout(false);
			this.TableLayoutPanel4.ResumeLayout(false);
			this.TableLayoutPanel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.lblInstructions).EndInit();
			((System.ComponentModel.ISupportInitialize)this.btnPrint).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadPanel1).EndInit();
			this.RadPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.RadProgressBar1).EndInit();
			this.TableLayoutPanel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.lblTableHeader).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lvTables).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkCheckUnCheck).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadListView1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadSeparator1).EndInit();
			this.TableLayoutPanel7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.btnExport).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gridData.MasterTemplate).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gridData).EndInit();
			this.ResumeLayout(false);

		}

		private Telerik.WinControls.UI.RadDropDownButton _btnSQLSource;
		private Telerik.WinControls.UI.RadCheckedListBox _lvTables;
		private Telerik.WinControls.UI.RadCheckBox _chkCheckUnCheck;
		private Telerik.WinControls.UI.RadListView _RadListView1;
		private Telerik.WinControls.UI.RadButton _btnExport;

		internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel1 { get; set; }
		internal virtual Telerik.WinControls.UI.RadLabel lblHeader { get; set; }
		internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel2 { get; set; }
		internal virtual Telerik.WinControls.UI.RadDropDownButton btnSQLSource
		{
			get
			{
				return _btnSQLSource;
			}

			set
			{
				if (_btnSQLSource != null)
				{
					_btnSQLSource.Click -= btnSQLSource_Click;
				}

				_btnSQLSource = value;
				if (_btnSQLSource != null)
				{
					_btnSQLSource.Click += btnSQLSource_Click;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadLabel lblSource { get; set; }
		internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel3 { get; set; }
		internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel4 { get; set; }
		internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel6 { get; set; }
		internal virtual Telerik.WinControls.UI.RadLabel lblInstructions { get; set; }
		internal virtual Telerik.WinControls.UI.RadButton btnPrint { get; set; }
		internal virtual Telerik.WinControls.UI.RadPanel RadPanel1 { get; set; }
		internal virtual myRichTextBoxEx MyRichTextBoxEx1 { get; set; }
		internal virtual Telerik.WinControls.UI.RadProgressBar RadProgressBar1 { get; set; }
		internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel5 { get; set; }
		internal virtual Telerik.WinControls.UI.RadLabel lblTableHeader { get; set; }
		internal virtual Telerik.WinControls.UI.RadCheckedListBox lvTables
		{
			get
			{
				return _lvTables;
			}

			set
			{
				if (_lvTables != null)
				{
					_lvTables.VisualItemCreating -= lvTables_VisualItemCreating;
					_lvTables.VisualItemFormatting -= lvTables_VisualItemFormatting;
					_lvTables.ItemCheckedChanged -= lvTables_ItemCheckedChanged;
				}

				_lvTables = value;
				if (_lvTables != null)
				{
					_lvTables.VisualItemCreating += lvTables_VisualItemCreating;
					_lvTables.VisualItemFormatting += lvTables_VisualItemFormatting;
					_lvTables.ItemCheckedChanged += lvTables_ItemCheckedChanged;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadCheckBox chkCheckUnCheck
		{
			get
			{
				return _chkCheckUnCheck;
			}

			set
			{
				if (_chkCheckUnCheck != null)
				{
					_chkCheckUnCheck.CheckStateChanged -= chkCheckUnCheck_CheckStateChanged;
				}

				_chkCheckUnCheck = value;
				if (_chkCheckUnCheck != null)
				{
					_chkCheckUnCheck.CheckStateChanged += chkCheckUnCheck_CheckStateChanged;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadListView RadListView1
		{
			get
			{
				return _RadListView1;
			}

			set
			{
				if (_RadListView1 != null)
				{
					_RadListView1.VisualItemCreating -= RadListView1_VisualItemCreating;
					_RadListView1.VisualItemFormatting -= RadListView1_VisualItemFormatting;
				}

				_RadListView1 = value;
				if (_RadListView1 != null)
				{
					_RadListView1.VisualItemCreating += RadListView1_VisualItemCreating;
					_RadListView1.VisualItemFormatting += RadListView1_VisualItemFormatting;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadSeparator RadSeparator1 { get; set; }
		internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel7 { get; set; }
		internal virtual Telerik.WinControls.UI.RadButton btnExport
		{
			get
			{
				return _btnExport;
			}

			set
			{
				if (_btnExport != null)
				{
					_btnExport.Click -= btnExport_Click;
				}

				_btnExport = value;
				if (_btnExport != null)
				{
					_btnExport.Click += btnExport_Click;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadGridView gridData { get; set; }
	}
}
