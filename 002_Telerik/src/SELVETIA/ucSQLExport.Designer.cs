using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DAL;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls.UI;


namespace SELVETIA
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class ucSQLExport : System.Windows.Forms.UserControl
    {

        // UserControl overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            lblHeader = new Telerik.WinControls.UI.RadLabel();
            TableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            lblSource = new Telerik.WinControls.UI.RadLabel();
            lblDestination = new Telerik.WinControls.UI.RadLabel();
            TableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            TableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            TableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            lblInstructions = new Telerik.WinControls.UI.RadLabel();
            RadPanel1 = new Telerik.WinControls.UI.RadPanel();
            MyRichTextBoxEx1 = new myRichTextBoxEx();
            RadProgressBar1 = new Telerik.WinControls.UI.RadProgressBar();
            TableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            lblTableHeader = new Telerik.WinControls.UI.RadLabel();
            lvTables = new Telerik.WinControls.UI.RadCheckedListBox();
            lvTables.VisualItemCreating += new Telerik.WinControls.UI.ListViewVisualItemCreatingEventHandler(lvTables_VisualItemCreating);
            lvTables.VisualItemFormatting += new Telerik.WinControls.UI.ListViewVisualItemEventHandler(lvTables_VisualItemFormatting);
            chkCheckUnCheck = new Telerik.WinControls.UI.RadCheckBox();
            chkCheckUnCheck.CheckStateChanged += new System.EventHandler(chkCheckUnCheck_CheckStateChanged);
            RadListView1 = new Telerik.WinControls.UI.RadListView();
            RadListView1.VisualItemCreating += new Telerik.WinControls.UI.ListViewVisualItemCreatingEventHandler(RadListView1_VisualItemCreating);
            RadListView1.VisualItemFormatting += new Telerik.WinControls.UI.ListViewVisualItemEventHandler(RadListView1_VisualItemFormatting);
            RadSeparator1 = new Telerik.WinControls.UI.RadSeparator();
            TableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            btnSQLSource = new Telerik.WinControls.UI.RadDropDownButton();
            btnSQLSource.Click += new System.EventHandler(btnSQLSource_Click);
            btnSQLDestination = new Telerik.WinControls.UI.RadDropDownButton();
            btnSQLDestination.Click += new System.EventHandler(btnSQLDestination_Click);
            btnPrint = new Telerik.WinControls.UI.RadButton();
            btnExport = new Telerik.WinControls.UI.RadButton();
            btnExport.Click += new System.EventHandler(btnExport_Click);
            TableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)lblHeader).BeginInit();
            TableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)lblSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblDestination).BeginInit();
            TableLayoutPanel3.SuspendLayout();
            TableLayoutPanel4.SuspendLayout();
            TableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)lblInstructions).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RadPanel1).BeginInit();
            this.RadPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)RadProgressBar1).BeginInit();
            TableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)lblTableHeader).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lvTables).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkCheckUnCheck).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RadListView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RadSeparator1).BeginInit();
            TableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnSQLSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnSQLDestination).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnPrint).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnExport).BeginInit();
            SuspendLayout();
            // 
            // TableLayoutPanel1
            // 
            TableLayoutPanel1.ColumnCount = 1;
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            TableLayoutPanel1.Controls.Add(lblHeader, 0, 0);
            TableLayoutPanel1.Controls.Add(TableLayoutPanel2, 0, 1);
            TableLayoutPanel1.Controls.Add(TableLayoutPanel3, 0, 2);
            TableLayoutPanel1.Controls.Add(TableLayoutPanel7, 0, 3);
            TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            TableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            TableLayoutPanel1.Name = "TableLayoutPanel1";
            TableLayoutPanel1.RowCount = 4;
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40.0F));
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32.0F));
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32.0F));
            TableLayoutPanel1.Size = new System.Drawing.Size(1423, 790);
            TableLayoutPanel1.TabIndex = 0;
            // 
            // lblHeader
            // 
            lblHeader.AutoSize = false;
            lblHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            lblHeader.Location = new System.Drawing.Point(0, 0);
            lblHeader.Margin = new System.Windows.Forms.Padding(0);
            lblHeader.Name = "lblHeader";
            lblHeader.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            lblHeader.Size = new System.Drawing.Size(1423, 40);
            lblHeader.TabIndex = 1;
            lblHeader.Text = "0";
            // 
            // TableLayoutPanel2
            // 
            TableLayoutPanel2.ColumnCount = 9;
            TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240.0F));
            TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10.0F));
            TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240.0F));
            TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120.0F));
            TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 340.0F));
            TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10.0F));
            TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 340.0F));
            TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120.0F));
            TableLayoutPanel2.Controls.Add(btnSQLSource, 0, 0);
            TableLayoutPanel2.Controls.Add(btnSQLDestination, 2, 0);
            TableLayoutPanel2.Controls.Add(lblSource, 4, 0);
            TableLayoutPanel2.Controls.Add(lblDestination, 6, 0);
            TableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanel2.Location = new System.Drawing.Point(0, 40);
            TableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            TableLayoutPanel2.Name = "TableLayoutPanel2";
            TableLayoutPanel2.RowCount = 1;
            TableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            TableLayoutPanel2.Size = new System.Drawing.Size(1423, 32);
            TableLayoutPanel2.TabIndex = 2;
            // 
            // lblSource
            // 
            lblSource.AutoSize = false;
            lblSource.BackColor = System.Drawing.Color.WhiteSmoke;
            lblSource.Dock = System.Windows.Forms.DockStyle.Fill;
            lblSource.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            lblSource.Location = new System.Drawing.Point(610, 0);
            lblSource.Margin = new System.Windows.Forms.Padding(0);
            lblSource.Name = "lblSource";
            lblSource.Size = new System.Drawing.Size(340, 32);
            lblSource.TabIndex = 2;
            lblSource.Text = "Source Database";
            // 
            // lblDestination
            // 
            lblDestination.AutoSize = false;
            lblDestination.BackColor = System.Drawing.Color.WhiteSmoke;
            lblDestination.Dock = System.Windows.Forms.DockStyle.Fill;
            lblDestination.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            lblDestination.Location = new System.Drawing.Point(960, 0);
            lblDestination.Margin = new System.Windows.Forms.Padding(0);
            lblDestination.Name = "lblDestination";
            lblDestination.Size = new System.Drawing.Size(340, 32);
            lblDestination.TabIndex = 3;
            lblDestination.Text = "Destination Database";
            // 
            // TableLayoutPanel3
            // 
            TableLayoutPanel3.ColumnCount = 2;
            TableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 450.0F));
            TableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            TableLayoutPanel3.Controls.Add(TableLayoutPanel4, 1, 0);
            TableLayoutPanel3.Controls.Add(RadProgressBar1, 0, 1);
            TableLayoutPanel3.Controls.Add(TableLayoutPanel5, 0, 0);
            TableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanel3.Location = new System.Drawing.Point(0, 72);
            TableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            TableLayoutPanel3.Name = "TableLayoutPanel3";
            TableLayoutPanel3.RowCount = 2;
            TableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            TableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20.0F));
            TableLayoutPanel3.Size = new System.Drawing.Size(1423, 686);
            TableLayoutPanel3.TabIndex = 3;
            // 
            // TableLayoutPanel4
            // 
            TableLayoutPanel4.ColumnCount = 1;
            TableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            TableLayoutPanel4.Controls.Add(TableLayoutPanel6, 0, 0);
            TableLayoutPanel4.Controls.Add(RadPanel1, 0, 1);
            TableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanel4.Location = new System.Drawing.Point(450, 0);
            TableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            TableLayoutPanel4.Name = "TableLayoutPanel4";
            TableLayoutPanel4.RowCount = 2;
            TableLayoutPanel3.SetRowSpan(TableLayoutPanel4, 2);
            TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32.0F));
            TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            TableLayoutPanel4.Size = new System.Drawing.Size(973, 686);
            TableLayoutPanel4.TabIndex = 2;
            // 
            // TableLayoutPanel6
            // 
            TableLayoutPanel6.ColumnCount = 2;
            TableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            TableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100.0F));
            TableLayoutPanel6.Controls.Add(lblInstructions, 0, 0);
            TableLayoutPanel6.Controls.Add(btnPrint, 1, 0);
            TableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            TableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            TableLayoutPanel6.Name = "TableLayoutPanel6";
            TableLayoutPanel6.RowCount = 1;
            TableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            TableLayoutPanel6.Size = new System.Drawing.Size(973, 32);
            TableLayoutPanel6.TabIndex = 46;
            // 
            // lblInstructions
            // 
            lblInstructions.AutoSize = false;
            lblInstructions.Dock = System.Windows.Forms.DockStyle.Fill;
            lblInstructions.Location = new System.Drawing.Point(0, 0);
            lblInstructions.Margin = new System.Windows.Forms.Padding(0);
            lblInstructions.Name = "lblInstructions";
            lblInstructions.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            lblInstructions.Size = new System.Drawing.Size(873, 32);
            lblInstructions.TabIndex = 44;
            lblInstructions.Text = "lblInstructions";
            // 
            // RadPanel1
            // 
            RadPanel1.BackColor = System.Drawing.Color.White;
            RadPanel1.Controls.Add(this.MyRichTextBoxEx1);
            RadPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            RadPanel1.Location = new System.Drawing.Point(3, 35);
            RadPanel1.Name = "RadPanel1";
            RadPanel1.Padding = new System.Windows.Forms.Padding(12);
            RadPanel1.Size = new System.Drawing.Size(967, 648);
            RadPanel1.TabIndex = 1;
            // 
            // MyRichTextBoxEx1
            // 
            this.MyRichTextBoxEx1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MyRichTextBoxEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MyRichTextBoxEx1.Location = new System.Drawing.Point(12, 12);
            this.MyRichTextBoxEx1.Margin = new System.Windows.Forms.Padding(0);
            this.MyRichTextBoxEx1.Name = "MyRichTextBoxEx1";
            this.MyRichTextBoxEx1.Size = new System.Drawing.Size(943, 624);
            this.MyRichTextBoxEx1.TabIndex = 46;
            this.MyRichTextBoxEx1.Text = "";
            // 
            // RadProgressBar1
            // 
            RadProgressBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            RadProgressBar1.Location = new System.Drawing.Point(0, 666);
            RadProgressBar1.Margin = new System.Windows.Forms.Padding(0);
            RadProgressBar1.Name = "RadProgressBar1";
            RadProgressBar1.ShowProgressIndicators = true;
            RadProgressBar1.Size = new System.Drawing.Size(450, 20);
            RadProgressBar1.TabIndex = 3;
            RadProgressBar1.Text = RadProgressBar1.Value1.ToString() + " %";
            RadProgressBar1.ThemeName = "Office2007Black";
            // 
            // TableLayoutPanel5
            // 
            TableLayoutPanel5.ColumnCount = 1;
            TableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            TableLayoutPanel5.Controls.Add(lblTableHeader, 0, 0);
            TableLayoutPanel5.Controls.Add(lvTables, 0, 2);
            TableLayoutPanel5.Controls.Add(chkCheckUnCheck, 0, 1);
            TableLayoutPanel5.Controls.Add(RadListView1, 0, 4);
            TableLayoutPanel5.Controls.Add(RadSeparator1, 0, 3);
            TableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            TableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            TableLayoutPanel5.Name = "TableLayoutPanel5";
            TableLayoutPanel5.RowCount = 5;
            TableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32.0F));
            TableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28.0F));
            TableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            TableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20.0F));
            TableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120.0F));
            TableLayoutPanel5.Size = new System.Drawing.Size(450, 666);
            TableLayoutPanel5.TabIndex = 4;
            // 
            // lblTableHeader
            // 
            lblTableHeader.AutoSize = false;
            lblTableHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            lblTableHeader.Location = new System.Drawing.Point(0, 0);
            lblTableHeader.Margin = new System.Windows.Forms.Padding(0);
            lblTableHeader.Name = "lblTableHeader";
            lblTableHeader.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            lblTableHeader.Size = new System.Drawing.Size(450, 32);
            lblTableHeader.TabIndex = 45;
            lblTableHeader.Text = "lblTableHeader";
            // 
            // lvTables
            // 
            lvTables.CheckOnClickMode = Telerik.WinControls.UI.CheckOnClickMode.FirstClick;
            lvTables.Dock = System.Windows.Forms.DockStyle.Fill;
            lvTables.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            lvTables.GroupItemSize = new System.Drawing.Size(200, 36);
            lvTables.ItemSize = new System.Drawing.Size(200, 36);
            lvTables.Location = new System.Drawing.Point(0, 60);
            lvTables.Margin = new System.Windows.Forms.Padding(0);
            lvTables.Name = "lvTables";
            lvTables.Size = new System.Drawing.Size(450, 466);
            lvTables.TabIndex = 46;
            lvTables.ThemeName = "MaterialTeal";
            // 
            // chkCheckUnCheck
            // 
            chkCheckUnCheck.AutoSize = false;
            chkCheckUnCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            chkCheckUnCheck.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            chkCheckUnCheck.Location = new System.Drawing.Point(3, 35);
            chkCheckUnCheck.Name = "chkCheckUnCheck";
            chkCheckUnCheck.Size = new System.Drawing.Size(444, 22);
            chkCheckUnCheck.TabIndex = 47;
            chkCheckUnCheck.Text = "Check / Uncheck All";
            chkCheckUnCheck.Visible = false;
            // 
            // RadListView1
            // 
            RadListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            RadListView1.Location = new System.Drawing.Point(0, 546);
            RadListView1.Margin = new System.Windows.Forms.Padding(0);
            RadListView1.Name = "RadListView1";
            RadListView1.Size = new System.Drawing.Size(450, 120);
            RadListView1.TabIndex = 48;
            // 
            // RadSeparator1
            // 
            RadSeparator1.Dock = System.Windows.Forms.DockStyle.Fill;
            RadSeparator1.Location = new System.Drawing.Point(3, 529);
            RadSeparator1.Name = "RadSeparator1";
            RadSeparator1.Size = new System.Drawing.Size(444, 14);
            RadSeparator1.TabIndex = 49;
            // 
            // TableLayoutPanel7
            // 
            TableLayoutPanel7.ColumnCount = 2;
            TableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            TableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200.0F));
            TableLayoutPanel7.Controls.Add(btnExport, 1, 0);
            TableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanel7.Location = new System.Drawing.Point(0, 758);
            TableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            TableLayoutPanel7.Name = "TableLayoutPanel7";
            TableLayoutPanel7.RowCount = 1;
            TableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            TableLayoutPanel7.Size = new System.Drawing.Size(1423, 32);
            TableLayoutPanel7.TabIndex = 4;
            // 
            // btnSQLSource
            // 
            btnSQLSource.Dock = System.Windows.Forms.DockStyle.Fill;
            btnSQLSource.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            btnSQLSource.Image = SELVETIA.My.Resources.Resources.Database;
            btnSQLSource.Location = new System.Drawing.Point(0, 0);
            btnSQLSource.Margin = new System.Windows.Forms.Padding(0);
            btnSQLSource.Name = "btnSQLSource";
            btnSQLSource.Size = new System.Drawing.Size(240, 32);
            btnSQLSource.TabIndex = 0;
            btnSQLSource.Text = "SQL Database Source";
            btnSQLSource.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            btnSQLSource.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // btnSQLDestination
            // 
            btnSQLDestination.Dock = System.Windows.Forms.DockStyle.Fill;
            btnSQLDestination.Enabled = false;
            btnSQLDestination.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            btnSQLDestination.Image = SELVETIA.My.Resources.Resources.Database;
            btnSQLDestination.Location = new System.Drawing.Point(250, 0);
            btnSQLDestination.Margin = new System.Windows.Forms.Padding(0);
            btnSQLDestination.Name = "btnSQLDestination";
            btnSQLDestination.Size = new System.Drawing.Size(240, 32);
            btnSQLDestination.TabIndex = 1;
            btnSQLDestination.Text = "SQL Database Destination";
            btnSQLDestination.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            btnSQLDestination.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // btnPrint
            // 
            btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            btnPrint.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            btnPrint.Image = SELVETIA.My.Resources.Resources.Print24;
            btnPrint.Location = new System.Drawing.Point(873, 0);
            btnPrint.Margin = new System.Windows.Forms.Padding(0);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new System.Drawing.Size(100, 32);
            btnPrint.TabIndex = 45;
            btnPrint.Text = "Print";
            btnPrint.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // btnExport
            // 
            btnExport.Dock = System.Windows.Forms.DockStyle.Fill;
            btnExport.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            btnExport.Image = SELVETIA.My.Resources.Resources.Database_Refresh_2;
            btnExport.Location = new System.Drawing.Point(1223, 0);
            btnExport.Margin = new System.Windows.Forms.Padding(0);
            btnExport.Name = "btnExport";
            btnExport.Size = new System.Drawing.Size(200, 32);
            btnExport.TabIndex = 4;
            btnExport.Text = "Export Data";
            btnExport.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            btnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnExport.Visible = false;
            // 
            // ucSQLExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(TableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucSQLExport";
            this.Size = new System.Drawing.Size(1423, 790);
            TableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)lblHeader).EndInit();
            TableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)lblSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblDestination).EndInit();
            TableLayoutPanel3.ResumeLayout(false);
            TableLayoutPanel4.ResumeLayout(false);
            TableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)lblInstructions).EndInit();
            ((System.ComponentModel.ISupportInitialize)RadPanel1).EndInit();
            this.RadPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)RadProgressBar1).EndInit();
            TableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)lblTableHeader).EndInit();
            ((System.ComponentModel.ISupportInitialize)lvTables).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkCheckUnCheck).EndInit();
            ((System.ComponentModel.ISupportInitialize)RadListView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)RadSeparator1).EndInit();
            TableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)btnSQLSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnSQLDestination).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnPrint).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnExport).EndInit();
            ResumeLayout(false);
        }

        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;

        internal Telerik.WinControls.UI.RadLabel lblHeader;
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel2;
        internal Telerik.WinControls.UI.RadDropDownButton btnSQLSource;
        internal Telerik.WinControls.UI.RadDropDownButton btnSQLDestination;
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel3;
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel4;
        internal Telerik.WinControls.UI.RadPanel RadPanel1;
        internal myRichTextBoxEx MyRichTextBoxEx1;
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel6;
        internal Telerik.WinControls.UI.RadLabel lblInstructions;
        internal Telerik.WinControls.UI.RadButton btnPrint;
        internal Telerik.WinControls.UI.RadLabel lblSource;
        internal Telerik.WinControls.UI.RadLabel lblDestination;
        internal Telerik.WinControls.UI.RadProgressBar RadProgressBar1;
        internal Telerik.WinControls.UI.RadButton btnExport;
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel5;
        internal Telerik.WinControls.UI.RadLabel lblTableHeader;
        internal Telerik.WinControls.UI.RadCheckedListBox lvTables;
        internal Telerik.WinControls.UI.RadCheckBox chkCheckUnCheck;
        internal Telerik.WinControls.UI.RadListView RadListView1;
        internal Telerik.WinControls.UI.RadSeparator RadSeparator1;
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel7;

        private void ucSQLExport_Load(object sender, EventArgs e)
        {
            lblHeader.BackColor = modUI.FormHeaderRGB();
            lblHeader.Text = "<html><span><font=Arial><Color=White><size=18>SQL Server Database Export</span><span></html>";

            lblInstructions.BackColor = modUI.FormHeaderRGB();
            lblInstructions.Text = "<html><span><font=Arial><Color=White><size=16>Instructions</span><span></html>";

            lblTableHeader.BackColor = modUI.FormHeaderRGB();
            lblTableHeader.Text = "<html><span><font=Arial><Color=White><size=16>SQL Server Database Export</span><span></html>";

            chkCheckUnCheck.Visible = false;
            btnExport.Visible = false;
        }

        private Telerik.WinControls.UI.RadDropDownButtonElement ButtonElementSourceDatabase = new Telerik.WinControls.UI.RadDropDownButtonElement();
        private Telerik.WinControls.UI.RadDropDownButtonElement ButtonElementTargetDatabase = new Telerik.WinControls.UI.RadDropDownButtonElement();

        public ucSQLExport() : base()
        {
            Load += ucSQLExport_Load;
            InitializeComponent();
        }

        string _CurrentTable;
        string CurrentTable
        {
            get
            {
                return _CurrentTable;
            }

            set

            {
                _CurrentTable = value;
            }
        }

        string _sourceCNFile;
        string SourceCNFile
        {
            get
            {
                return _sourceCNFile;
            }

            set

            {
                _sourceCNFile = value;
            }
        }

        string _sourceSQLCN;
        string SourceSQLCN
        {
            get
            {
                return _sourceSQLCN;
            }

            set
            {
                _sourceSQLCN = value;
                btnSQLDestination.Enabled = true;

            }
        }

        string _sourceDBName;
        string SourceDBName
        {
            get
            {
                return _sourceDBName;
            }

            set

            {
                _sourceDBName = value;
            }
        }

        string _targetCNFile;
        string TargetCNFile
        {
            get
            {
                return _targetCNFile;
            }

            set

            {
                _targetCNFile = value;
            }
        }

        string _targetSQLCN;
        string TargetSQLCN
        {
            get
            {
                return _targetSQLCN;
            }

            set
            {
                _targetSQLCN = value;
                if (_targetSQLCN.Length > 0 == true)
                {
                    chkCheckUnCheck.Visible = true;
                    btnExport.Visible = true;
                }
            }
        }

        string _targetDBName;
        string TargetDBName
        {
            get
            {
                return _targetDBName;
            }

            set

            {
                _targetDBName = value;
            }
        }

        internal void ScrollToCurrentTable(string TableName)
        {
            modTelerikHelper.ScrollListViewToItem(lvTables, TableName);
            Application.DoEvents();
        }

        private string ReadTextFile(string pstrFilePath, int pintMaxLength)
        {
            System.IO.StreamReader objStreamReader = null;
            System.IO.FileStream objStream = null;
            try
            {
                objStream = new System.IO.FileStream(pstrFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                if (pintMaxLength > 0)
                    objStreamReader = new System.IO.StreamReader(objStream, System.Text.Encoding.ASCII, false, pintMaxLength);
                else
                    objStreamReader = new System.IO.StreamReader(objStream, System.Text.Encoding.ASCII, false);
                return objStreamReader.ReadToEnd();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (objStreamReader != null)
                    objStreamReader.Close();
                if (objStream != null)
                    objStream.Close();
            }
        }

        private string ExtractInitialCatalogName(string SQLConnectionString)
        {
            string argresult = "";
            int intStart;
            string strvalue = "";
            string strReplyValue = "";
            try
            {
                intStart = Strings.InStr(SQLConnectionString, "Initial Catalog=", Constants.vbBinaryCompare);
                strvalue = Strings.Mid(SQLConnectionString, intStart, SQLConnectionString.Length);
                strvalue = Strings.Replace(strvalue, "Initial Catalog=", "", 1, -1, Constants.vbBinaryCompare);
                intStart = Strings.InStr(strvalue, ";", Constants.vbBinaryCompare);
                if (intStart == 0)
                    intStart = strvalue.Length + 1;
                strReplyValue = Strings.Mid(strvalue, 1, intStart - 1);
            }
            catch (Exception)
            {
            }

            argresult = strReplyValue;
            return argresult;
        }

        internal void DecryptSourceConnectionFile()
        {
            SourceSQLCN = "";
            string strConnection = ReadTextFile(Application.StartupPath + @"\" + _sourceCNFile, 1500);
            if ((Strings.Mid(strConnection, 1, 3) ?? "") == "???")
            {
                strConnection = Strings.Mid(strConnection, 4, strConnection.Length);
            }

            if (strConnection.Length > 0 == true)
            {
                SourceSQLCN = modLicenseCommon.DecryptConnectionString(strConnection);
            }

            _sourceDBName = ExtractInitialCatalogName(SourceSQLCN);
            lblSource.Text = string.Format("<html><span><font=Arial><Color=Black><size=11>Source Database: </span><span><font=Arial><Color=Black><size=14><b>{0}</b></span><span></html>", _sourceDBName);
        }

        internal void DecryptTargetConnectionFile()
        {
            TargetSQLCN = "";
            string strConnection = ReadTextFile(Application.StartupPath + @"\" + _targetCNFile, 1500);
            if ((Strings.Mid(strConnection, 1, 3) ?? "") == "???")
            {
                strConnection = Strings.Mid(strConnection, 4, strConnection.Length);
            }

            if (strConnection.Length > 0 == true)
            {
                TargetSQLCN = modLicenseCommon.DecryptConnectionString(strConnection);
            }

            _targetDBName = ExtractInitialCatalogName(TargetSQLCN);
            lblDestination.Text = string.Format("<html><span><font=Arial><Color=Black><size=11>Destination Database: </span><span><font=Arial><Color=Black><size=14><b>{0}</b></span><span></html>", _targetDBName);
        }

        internal void LoadSourceCompaniesDropDown()
        {
            string strSQL;
            System.Data.DataTable dt;
            strSQL = "SELECT id, CompanyName, ConnectionFileName, CompanyFileName FROM LastUsedConnection ORDER BY CompanyName";
            modClassInitization.InitializeVistaDB();
            dt = modDatabase.oVDB.GetDataTable(strSQL);
            ButtonElementSourceDatabase.Items.Clear();
            btnSQLSource.Items.Clear();
            Application.DoEvents();
            try
            {
                foreach (DataRow dr in dt.Rows)
                {
                    var mnu = new Telerik.WinControls.UI.RadMenuItem();
                    mnu.Font = modTelerikHelper.FontSegio11;
                    mnu.ImageIndex = Conversions.ToInteger(dr["id"]);
                    mnu.Text = dr["CompanyName"].ToString();
                    mnu.DescriptionText = dr["ConnectionFileName"].ToString();
                    mnu.Tag = dr["CompanyFileName"].ToString();
                    mnu.Image = SELVETIA.My.Resources.Resources.company16;
                    ButtonElementSourceDatabase.Items.Add(mnu);
                    mnu.Click += SourceCompany_Clicked;
                }
            }
            catch (Exception)
            {
            }
        }

        private void SourceCompany_Clicked(object sender, EventArgs e)
        {
            Telerik.WinControls.UI.RadMenuItem MyItem = (Telerik.WinControls.UI.RadMenuItem)sender;
            _sourceCNFile = Strings.Trim(MyItem.DescriptionText);
            DecryptSourceConnectionFile();
            LoadSourceTables();
        }

        private void btnSQLSource_Click(object sender, EventArgs e)
        {
            LoadSourceCompaniesDropDown();
            ButtonElementSourceDatabase.ShowDropDown();
        }

        internal void LoadTargetCompaniesDropDown()
        {
            string strSQL;
            System.Data.DataTable dt;
            strSQL = string.Format("SELECT id, CompanyName, ConnectionFileName, CompanyFileName FROM LastUsedConnection WHERE ConnectionFileName <> {0} ORDER BY CompanyName", modDatabase.SQLText(SourceCNFile));
            modClassInitization.InitializeVistaDB();
            dt = modDatabase.oVDB.GetDataTable(strSQL);
            ButtonElementTargetDatabase.Items.Clear();
            btnSQLDestination.Items.Clear();
            Application.DoEvents();
            try
            {
                foreach (DataRow dr in dt.Rows)
                {
                    var mnu = new Telerik.WinControls.UI.RadMenuItem();
                    mnu.Font = modTelerikHelper.FontSegio11;
                    mnu.ImageIndex = Conversions.ToInteger(dr["id"]);
                    mnu.Text = dr["CompanyName"].ToString();
                    mnu.DescriptionText = dr["ConnectionFileName"].ToString();
                    mnu.Tag = dr["CompanyFileName"].ToString();
                    mnu.Image = SELVETIA.My.Resources.Resources.company16;
                    ButtonElementTargetDatabase.Items.Add(mnu);
                    mnu.Click += TargetCompany_Clicked;
                }
            }
            catch (Exception)
            {
            }
        }

        private void TargetCompany_Clicked(object sender, EventArgs e)
        {
            Telerik.WinControls.UI.RadMenuItem MyItem = (Telerik.WinControls.UI.RadMenuItem)sender;
            TargetCNFile = Strings.Trim(MyItem.DescriptionText);
            DecryptTargetConnectionFile();
        }

        private void btnSQLDestination_Click(object sender, EventArgs e)
        {
            LoadTargetCompaniesDropDown();
            ButtonElementTargetDatabase.ShowDropDown();
        }

        private void LoadSourceTables()
        {
            string strSQL = string.Format("SELECT TABLE_NAME FROM [{0}].INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = 'BASE TABLE' ORDER BY TABLE_NAME", (_sourceDBName ?? "").Replace("]", "]]"));
            var DALSource = new SQLServer();
            DALSource.ConnectionString = _sourceSQLCN;
            DataTable tblRecords;
            tblRecords = DALSource.GetDataTable(strSQL);
            var withBlock = lvTables;
            withBlock.DisplayMember = "TABLE_NAME";
            withBlock.ValueMember = "TABLE_NAME";
            withBlock.DataSource = tblRecords;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {

            // Export Data from source to target
            // uses sqlBulkCopy to copy the tables
            // compares row counts after each table is copied
            if (lvTables.CheckedItems.Count == 0)
            {
                return;
            }
            
            SaveBackupDB();
            int intRecordsCopied = 0;
            string strSQL = "";
            string strTable2Copy = "";
            string strAlias = "";
            string strMsg = "0";
            int intNotifyAfter = 3000;
            var DALSource = new SQLServer();
            DALSource.ConnectionString = _sourceSQLCN;
            var DALTarget = new SQLServer();
            DALTarget.ConnectionString = _targetSQLCN;
            DALSource.BulkCopyFinishedSuccessfully += BulkCopyFinishedSuccessfully;
            DALSource.BulkCopyFinishedWithErrors += BulkCopyFinishedWithErrors;
            DALSource.BulkCopySqlRowsCopied += BulkCopySqlRowsCopied;
            SELVETIA.My.MyProject.Forms.MainForm.TotalCompletedProgressBar.Maximum = lvTables.CheckedItems.Count * 2;

            // begin processing
            foreach (var vdi in lvTables.CheckedItems)
            {
                _CurrentTable = vdi.Text;
                ScrollToCurrentTable(_CurrentTable);
                // increment total progress
                SELVETIA.My.MyProject.Forms.MainForm.TotalCompletedProgressBar.Value1 += 1;
                Application.DoEvents();
                string strTableName = vdi.Text;
                if ((strTableName ?? "") == (@"Class" ?? ""))
                    strTableName = "[Class]";
                if ((strTableName ?? "") == (@"Check" ?? ""))
                    strTableName = "[Check]";
                if ((strTableName ?? "") == (@"Transaction" ?? ""))
                    strTableName = "[Transaction]";
                strTable2Copy = strTableName.StartsWith("[") ? strTableName : "[" + strTableName.Replace("]", "]]") + "]";
                strAlias = strTable2Copy;
                strSQL = "TRUNCATE TABLE " + strAlias;
                DALTarget.ExecuteNonQuery(strSQL);
                strSQL = "SELECT * FROM " + strTable2Copy;
                DALSource.GetRecordCountForTables(strTable2Copy);
                RadProgressBar1.Maximum = DALSource.RecordCount;
                RadListView1.Items.Add(string.Format("Copying {0} records from table {1}", RadProgressBar1.Maximum, strTableName));
                modTelerikHelper.ScrollListViewToBottom(RadListView1);
                Application.DoEvents();
                DALSource.BulkCopy(strSQL, _sourceSQLCN, _targetSQLCN, strAlias, false, intNotifyAfter);

                // compare record counts
                CompareTableRecordCounts(DALSource, DALTarget, strTable2Copy, strAlias);

                // increment total progress
                SELVETIA.My.MyProject.Forms.MainForm.TotalCompletedProgressBar.Value1 += 1;
                Application.DoEvents();
            }

            SELVETIA.My.MyProject.Forms.MainForm.TotalCompletedProgressBar.Value1 = 0;
            RadProgressBar1.Value1 = 0;
            Application.DoEvents();
            DALSource = null;
            DALTarget = null;
        }

        private void CompareTableRecordCounts(DAL.SQLServer DALSource, SQLServer DALTarget, string sourceTableName, string targetTableName)
        {
            // get record counts
            string RecordCountSource;
            string RecordCountTarget;
            RecordCountSource = DALSource.DBLookup("Count(*)", sourceTableName, "", "", true);
            RecordCountTarget = DALTarget.DBLookup("Count(*)", targetTableName, "", "", true);
            if ((RecordCountSource ?? "") == "")
                RecordCountSource = "0";
            if ((RecordCountTarget ?? "") == "")
                RecordCountTarget = "0";
            if (Conversions.ToInteger(RecordCountSource) == Conversions.ToInteger(RecordCountTarget))
            {
            }
            else
            {
            }

            Application.DoEvents();
        }

        private void SaveBackupDB()
        {
            modClassInitization.InitializeVistaDB();
            string strSQL = "";
            string strRecordID = modDatabase.oVDB.DBLookup("id", "BackupDB", "ConnectionFileName = " + modDatabase.SQLText(_sourceCNFile), "");
            if ((strRecordID ?? "") == "")
            {
                strSQL = "INSERT INTO BackupDB (ConnectionFileName, TargetConnectionFileName) VALUES ";
                strSQL = strSQL + "(";
                strSQL = strSQL + modDatabase.SQLText(_sourceCNFile);
                strSQL = strSQL + "," + modDatabase.SQLText(_targetCNFile);
                strSQL = strSQL + ")";
            }
            else
            {
                strSQL = "UPDATE BackupDB SET ";
                strSQL = strSQL + "TargetConnectionFileName = " + modDatabase.SQLText(_targetCNFile);
                strSQL = strSQL + " WHERE id = " + strRecordID;
            }

            modDatabase.oVDB.ExecuteNonQuery(strSQL);
        }

        private void BulkCopySqlRowsCopied(object sender, int e)
        {
            RadListView1.Items.Add(CurrentTable + ":" + Conversions.ToString(e) + " Rows Copied");
            RadProgressBar1.Value1 = e;
            modTelerikHelper.ScrollListViewToBottom(RadListView1);
            Application.DoEvents();
        }

        private void BulkCopyFinishedSuccessfully(object sender, string msg)
        {
            RadListView1.Items.Add(msg);
            RadProgressBar1.Value1 = 0;
            modTelerikHelper.ScrollListViewToBottom(RadListView1);
            Application.DoEvents();
        }

        private void BulkCopyFinishedWithErrors(object sender, ArrayList args)
        {
            int i;
            for (i = 0; i <= args.Count - 1; i++)
            {
                RadListView1.Items.Add(args[i]);
            }

            modTelerikHelper.ScrollListViewToBottom(RadListView1);
            Application.DoEvents();
        }

        int lvInstanceInfoListViewRow = -1;
        private void lvTables_VisualItemCreating(object sender, Telerik.WinControls.UI.ListViewVisualItemCreatingEventArgs e)
        {
            e.VisualItem.Tag = lvInstanceInfoListViewRow;
            lvInstanceInfoListViewRow += 1;
        }

        private void lvTables_VisualItemFormatting(object sender, Telerik.WinControls.UI.ListViewVisualItemEventArgs e)
        {
            e.VisualItem.Font = modTelerikHelper.FontSegio11;
        }

        int lvInstanceInfoListViewRow2 = -1;
        private void RadListView1_VisualItemCreating(object sender, Telerik.WinControls.UI.ListViewVisualItemCreatingEventArgs e)
        {
            e.VisualItem.Tag = lvInstanceInfoListViewRow2;
            lvInstanceInfoListViewRow2 += 1;
        }

        private void RadListView1_VisualItemFormatting(object sender, Telerik.WinControls.UI.ListViewVisualItemEventArgs e)
        {
            e.VisualItem.Font = modTelerikHelper.FontSegio11;
            modTelerikHelper.SetListViewAlternatingColor(e);
        }

        private void chkCheckUnCheck_CheckStateChanged(object sender, EventArgs e)
        {
            if (chkCheckUnCheck.Checked == true)
            {
                lvTables.CheckAllItems();
            }
            else
            {
                lvTables.UncheckAllItems();
            }
        }
    }
}
