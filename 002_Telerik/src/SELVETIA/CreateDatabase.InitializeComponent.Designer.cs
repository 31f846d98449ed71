using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace SELVETIA
{
    public partial class CreateDatabase : UserControl
    {

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.TableLayoutPanel1 = new TableLayoutPanel();
            this.lblHeader = new RadLabel();
            this.TableLayoutPanel2 = new TableLayoutPanel();
            this.rbConnectAzure = new RadRadioButton();
            this.RadLabel1 = new RadLabel();
            this.rbCreate = new RadRadioButton();
            this.rbConnect = new RadRadioButton();
            this.rbCreateAzure = new RadRadioButton();
            this.TableLayoutPanel3 = new TableLayoutPanel();
            this.cboDatabases = new RadDropDownList();
            this.btnAuthhorize = new RadButton();
            this.txtDatabaseNameNew = new RadTextBox();
            this.txtPassword = new RadTextBox();
            this.TrackBarAuthPauseTime = new RadTrackBar();
            this.txtLogin = new RadTextBox();
            this.txtServerName = new RadTextBox();
            this.lblSelectDatabase = new RadLabel();
            this.lblNameOfNewDatabase = new RadLabel();
            this.RadLabel19 = new RadLabel();
            this.RadLabel18 = new RadLabel();
            this.RadLabel17 = new RadLabel();
            this.chkUseWindowsAuthentication = new RadCheckBox();
            this.lblActionHelp = new RadLabel();
            this.RadSeparator1 = new Telerik.WinControls.UI.RadSeparator();
            this.RadSeparator2 = new RadSeparator();
            this.TableLayoutPanel4 = new TableLayoutPanel();
            this.lblSELVETIADatabaseCreated = new RadLabel();
            this.lbUserDatabaseCreated = new RadLabel();
            this.lbSELVETIADb = new RadLabel();
            this.lbCompanyDB = new RadLabel();
            this.RadSeparator3 = new RadSeparator();
            this.lvTables = new RadListView();
            this.lvMessages = new RadListView();
            this.TableLayoutPanel5 = new TableLayoutPanel();
            this.RadPanel1 = new RadPanel();
            this.MyRichTextBoxEx1 = new myRichTextBoxEx();
            this.TableLayoutPanel6 = new TableLayoutPanel();
            this.lblInstructions = new RadLabel();
            this.btnPrint = new RadButton();
            this.btnCreateNewDatabase = new RadButton();
            this.lblOpeningCompanyFile = new RadLabel();
            this.txtDFQ = new RadTextBox();
            this.LblPauseTime = new RadLabel();
            this.PrintDialog1 = new PrintDialog();
            this.TableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.lblHeader).BeginInit();
            this.TableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.rbConnectAzure).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RadLabel1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.rbCreate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.rbConnect).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.rbCreateAzure).BeginInit();
            this.TableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.cboDatabases).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnAuthhorize).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtDatabaseNameNew).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtPassword).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.TrackBarAuthPauseTime).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtLogin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtServerName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lblSelectDatabase).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lblNameOfNewDatabase).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RadLabel19).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RadLabel18).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RadLabel17).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.chkUseWindowsAuthentication).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lblActionHelp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RadSeparator1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RadSeparator2).BeginInit();
            this.TableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.lblSELVETIADatabaseCreated).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lbUserDatabaseCreated).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lbSELVETIADb).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lbCompanyDB).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RadSeparator3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lvTables).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lvMessages).BeginInit();
            this.TableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.RadPanel1).BeginInit();
            this.RadPanel1.SuspendLayout();
            this.TableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.lblInstructions).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnPrint).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnCreateNewDatabase).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lblOpeningCompanyFile).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtDFQ).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.LblPauseTime).BeginInit();
            this.SuspendLayout();
            // 
            // TableLayoutPanel1
            // 
            this.TableLayoutPanel1.ColumnCount = 1;
            this.TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.TableLayoutPanel1.Controls.Add(this.lblHeader, 0, 0);
            this.TableLayoutPanel1.Controls.Add(this.TableLayoutPanel2, 0, 1);
            this.TableLayoutPanel1.Controls.Add(this.TableLayoutPanel3, 0, 2);
            this.TableLayoutPanel1.Dock = DockStyle.Fill;
            this.TableLayoutPanel1.Location = new Point(0, 0);
            this.TableLayoutPanel1.Margin = new Padding(0);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 4;
            this.TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
            this.TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.TableLayoutPanel1.Size = new Size(1636, 815);
            this.TableLayoutPanel1.TabIndex = 0;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = false;
            this.lblHeader.BackColor = SystemColors.ControlLightLight;
            this.lblHeader.Dock = DockStyle.Fill;
            this.lblHeader.Location = new Point(0, 0);
            this.lblHeader.Margin = new Padding(0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Padding = new Padding(4, 0, 0, 0);
            this.lblHeader.RootElement.ControlBounds = new Rectangle(0, 0, 100, 18);
            this.lblHeader.Size = new Size(1636, 40);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "lblHeader";
            // 
            // TableLayoutPanel2
            // 
            this.TableLayoutPanel2.BackColor = Color.PaleGreen;
            this.TableLayoutPanel2.ColumnCount = 9;
            this.TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120f));
            this.TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300f));
            this.TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            this.TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300f));
            this.TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            this.TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 320f));
            this.TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
            this.TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 340f));
            this.TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.TableLayoutPanel2.Controls.Add(this.rbConnectAzure, 7, 0);
            this.TableLayoutPanel2.Controls.Add(this.RadLabel1, 0, 0);
            this.TableLayoutPanel2.Controls.Add(this.rbCreate, 1, 0);
            this.TableLayoutPanel2.Controls.Add(this.rbConnect, 3, 0);
            this.TableLayoutPanel2.Controls.Add(this.rbCreateAzure, 5, 0);
            this.TableLayoutPanel2.Dock = DockStyle.Fill;
            this.TableLayoutPanel2.Location = new Point(0, 40);
            this.TableLayoutPanel2.Margin = new Padding(0);
            this.TableLayoutPanel2.Name = "TableLayoutPanel2";
            this.TableLayoutPanel2.RowCount = 1;
            this.TableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.TableLayoutPanel2.Size = new Size(1636, 28);
            this.TableLayoutPanel2.TabIndex = 2;
            // 
            // rbConnectAzure
            // 
            this.rbConnectAzure.AutoSize = false;
            this.rbConnectAzure.BackColor = SystemColors.ControlLightLight;
            this.rbConnectAzure.Dock = DockStyle.Fill;
            this.rbConnectAzure.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbConnectAzure.Location = new Point(1103, 3);
            this.rbConnectAzure.Name = "rbConnectAzure";
            this.rbConnectAzure.RootElement.ControlBounds = new Rectangle(1103, 3, 110, 18);
            this.rbConnectAzure.Size = new Size(334, 22);
            this.rbConnectAzure.TabIndex = 32;
            this.rbConnectAzure.Text = "Connect To Existing Database On Azure";
            this.rbConnectAzure.Visible = false;
            // 
            // RadLabel1
            // 
            this.RadLabel1.AutoSize = false;
            this.RadLabel1.BackColor = SystemColors.ControlLightLight;
            this.RadLabel1.Dock = DockStyle.Fill;
            this.RadLabel1.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RadLabel1.Location = new Point(0, 0);
            this.RadLabel1.Margin = new Padding(0);
            this.RadLabel1.Name = "RadLabel1";
            this.RadLabel1.RootElement.ControlBounds = new Rectangle(0, 0, 100, 18);
            this.RadLabel1.Size = new Size(120, 28);
            this.RadLabel1.TabIndex = 0;
            this.RadLabel1.Text = "Indicate Action";
            // 
            // rbCreate
            // 
            this.rbCreate.AutoSize = false;
            this.rbCreate.BackColor = SystemColors.ControlLightLight;
            this.rbCreate.CheckState = CheckState.Checked;
            this.rbCreate.Dock = DockStyle.Fill;
            this.rbCreate.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbCreate.Location = new Point(120, 0);
            this.rbCreate.Margin = new Padding(0);
            this.rbCreate.Name = "rbCreate";
            this.rbCreate.RootElement.ControlBounds = new Rectangle(120, 0, 110, 18);
            this.rbCreate.Size = new Size(300, 28);
            this.rbCreate.TabIndex = 0;
            this.rbCreate.Text = "Create New Company Database (Local)";
            this.rbCreate.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // rbConnect
            // 
            this.rbConnect.AutoSize = false;
            this.rbConnect.BackColor = SystemColors.ControlLightLight;
            this.rbConnect.Dock = DockStyle.Fill;
            this.rbConnect.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbConnect.Location = new Point(440, 0);
            this.rbConnect.Margin = new Padding(0);
            this.rbConnect.Name = "rbConnect";
            this.rbConnect.RootElement.ControlBounds = new Rectangle(440, 0, 110, 18);
            this.rbConnect.Size = new Size(300, 28);
            this.rbConnect.TabIndex = 2;
            this.rbConnect.TabStop = false;
            this.rbConnect.Text = "Connect To Existing Database (Local)";
            // 
            // rbCreateAzure
            // 
            this.rbCreateAzure.AutoSize = false;
            this.rbCreateAzure.BackColor = SystemColors.ControlLightLight;
            this.rbCreateAzure.Dock = DockStyle.Fill;
            this.rbCreateAzure.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbCreateAzure.Location = new Point(763, 3);
            this.rbCreateAzure.Name = "rbCreateAzure";
            this.rbCreateAzure.RootElement.ControlBounds = new Rectangle(763, 3, 110, 18);
            this.rbCreateAzure.Size = new Size(314, 22);
            this.rbCreateAzure.TabIndex = 1;
            this.rbCreateAzure.Text = "Create New Company Database On Azure";
            this.rbCreateAzure.Visible = false;
            // 
            // TableLayoutPanel3
            // 
            this.TableLayoutPanel3.ColumnCount = 3;
            this.TableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 320f));
            this.TableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 600f));
            this.TableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.TableLayoutPanel3.Controls.Add(this.cboDatabases, 1, 8);
            this.TableLayoutPanel3.Controls.Add(this.btnAuthhorize, 1, 9);
            this.TableLayoutPanel3.Controls.Add(this.txtDatabaseNameNew, 1, 7);
            this.TableLayoutPanel3.Controls.Add(this.txtPassword, 1, 6);
            this.TableLayoutPanel3.Controls.Add(this.TrackBarAuthPauseTime, 1, 13);
            this.TableLayoutPanel3.Controls.Add(this.txtLogin, 1, 5);
            this.TableLayoutPanel3.Controls.Add(this.txtServerName, 1, 4);
            this.TableLayoutPanel3.Controls.Add(this.lblSelectDatabase, 0, 8);
            this.TableLayoutPanel3.Controls.Add(this.lblNameOfNewDatabase, 0, 7);
            this.TableLayoutPanel3.Controls.Add(this.RadLabel19, 0, 6);
            this.TableLayoutPanel3.Controls.Add(this.RadLabel18, 0, 5);
            this.TableLayoutPanel3.Controls.Add(this.RadLabel17, 0, 4);
            this.TableLayoutPanel3.Controls.Add(this.chkUseWindowsAuthentication, 1, 3);
            this.TableLayoutPanel3.Controls.Add(this.lblActionHelp, 0, 1);
            this.TableLayoutPanel3.Controls.Add(this.RadSeparator1, 0, 0);
            this.TableLayoutPanel3.Controls.Add(this.RadSeparator2, 0, 2);
            this.TableLayoutPanel3.Controls.Add(this.TableLayoutPanel4, 1, 11);
            this.TableLayoutPanel3.Controls.Add(this.RadSeparator3, 1, 10);
            this.TableLayoutPanel3.Controls.Add(this.lvTables, 0, 14);
            this.TableLayoutPanel3.Controls.Add(this.lvMessages, 1, 14);
            this.TableLayoutPanel3.Controls.Add(this.TableLayoutPanel5, 2, 4);
            this.TableLayoutPanel3.Controls.Add(this.TableLayoutPanel6, 2, 3);
            this.TableLayoutPanel3.Controls.Add(this.btnCreateNewDatabase, 0, 11);
            this.TableLayoutPanel3.Controls.Add(this.lblOpeningCompanyFile, 0, 9);
            this.TableLayoutPanel3.Controls.Add(this.txtDFQ, 0, 10);
            this.TableLayoutPanel3.Controls.Add(this.LblPauseTime, 0, 13);
            this.TableLayoutPanel3.Dock = DockStyle.Fill;
            this.TableLayoutPanel3.Location = new Point(0, 68);
            this.TableLayoutPanel3.Margin = new Padding(0);
            this.TableLayoutPanel3.Name = "TableLayoutPanel3";
            this.TableLayoutPanel3.RowCount = 15;
            this.TableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 8f));
            this.TableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f));
            this.TableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 8f));
            this.TableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
            this.TableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
            this.TableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
            this.TableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
            this.TableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
            this.TableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
            this.TableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
            this.TableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
            this.TableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
            this.TableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
            this.TableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
            this.TableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.TableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.TableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.TableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.TableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.TableLayoutPanel3.Size = new Size(1636, 727);
            this.TableLayoutPanel3.TabIndex = 3;
            // 
            // cboDatabases
            // 
            this.cboDatabases.AutoSize = false;
            this.cboDatabases.BackColor = SystemColors.ControlLightLight;
            this.cboDatabases.DefaultItemsCountInDropDown = 20;
            this.cboDatabases.DropDownAnimationEnabled = true;
            this.cboDatabases.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboDatabases.Location = new Point(320, 216);
            this.cboDatabases.Margin = new Padding(0);
            this.cboDatabases.Name = "cboDatabases";
            this.cboDatabases.RootElement.ControlBounds = new Rectangle(320, 216, 125, 20);
            this.cboDatabases.Size = new Size(276, 28);
            this.cboDatabases.TabIndex = 30;
            this.cboDatabases.Visible = false;
            // 
            // btnAuthhorize
            // 
            this.btnAuthhorize.BackColor = SystemColors.ControlLightLight;
            this.btnAuthhorize.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAuthhorize.Image = My.Resources.Resources.AuthorizeCompanyFile;
            this.btnAuthhorize.Location = new Point(320, 244);
            this.btnAuthhorize.Margin = new Padding(0);
            this.btnAuthhorize.Name = "btnAuthhorize";
            this.btnAuthhorize.RootElement.ControlBounds = new Rectangle(320, 244, 110, 24);
            this.btnAuthhorize.Size = new Size(276, 32);
            this.btnAuthhorize.TabIndex = 45;
            this.btnAuthhorize.Text = "Authorize";
            this.btnAuthhorize.TextAlignment = ContentAlignment.MiddleLeft;
            this.btnAuthhorize.TextImageRelation = TextImageRelation.ImageBeforeText;
            // 
            // txtDatabaseNameNew
            // 
            this.txtDatabaseNameNew.AutoSize = false;
            this.txtDatabaseNameNew.BackColor = SystemColors.ControlLightLight;
            this.txtDatabaseNameNew.EnableAnalytics = false;
            this.txtDatabaseNameNew.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDatabaseNameNew.Location = new Point(320, 188);
            this.txtDatabaseNameNew.Margin = new Padding(0);
            this.txtDatabaseNameNew.Name = "txtDatabaseNameNew";
            this.txtDatabaseNameNew.NullText = "Name Of New SELVETIA Database";
            this.txtDatabaseNameNew.RootElement.ControlBounds = new Rectangle(320, 188, 100, 20);
            this.txtDatabaseNameNew.Size = new Size(276, 28);
            this.txtDatabaseNameNew.TabIndex = 28;
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
            this.txtPassword.AutoSize = false;
            this.txtPassword.BackColor = SystemColors.ControlLightLight;
            this.txtPassword.EnableAnalytics = false;
            this.txtPassword.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new Point(320, 160);
            this.txtPassword.Margin = new Padding(0);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.NullText = "Password";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.RootElement.ControlBounds = new Rectangle(320, 160, 100, 20);
            this.txtPassword.Size = new Size(191, 28);
            this.txtPassword.TabIndex = 26;
            // 
            // TrackBarAuthPauseTime
            // 
            this.TrackBarAuthPauseTime.Location = new Point(323, 375);
            this.TrackBarAuthPauseTime.Maximum = 120;
            this.TrackBarAuthPauseTime.Name = "TrackBarAuthPauseTime";
            this.TrackBarAuthPauseTime.Size = new Size(594, 22);
            this.TrackBarAuthPauseTime.TabIndex = 48;
            this.TrackBarAuthPauseTime.Value = 25;
            // 
            // txtLogin
            // 
            this.txtLogin.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
            this.txtLogin.AutoSize = false;
            this.txtLogin.BackColor = SystemColors.ControlLightLight;
            this.txtLogin.EnableAnalytics = false;
            this.txtLogin.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtLogin.Location = new Point(320, 132);
            this.txtLogin.Margin = new Padding(0);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.NullText = "SQL Server Login";
            this.txtLogin.RootElement.ControlBounds = new Rectangle(320, 132, 100, 20);
            this.txtLogin.Size = new Size(191, 28);
            this.txtLogin.TabIndex = 25;
            // 
            // txtServerName
            // 
            this.txtServerName.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
            this.txtServerName.AutoSize = false;
            this.txtServerName.BackColor = SystemColors.ControlLightLight;
            this.txtServerName.EnableAnalytics = false;
            this.txtServerName.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtServerName.Location = new Point(320, 104);
            this.txtServerName.Margin = new Padding(0);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.NullText = "192.168.1.100 or Instance Name";
            this.txtServerName.RootElement.ControlBounds = new Rectangle(320, 104, 100, 20);
            this.txtServerName.Size = new Size(417, 28);
            this.txtServerName.TabIndex = 24;
            // 
            // lblSelectDatabase
            // 
            this.lblSelectDatabase.AutoSize = false;
            this.lblSelectDatabase.BackColor = SystemColors.ControlLightLight;
            this.lblSelectDatabase.Dock = DockStyle.Fill;
            this.lblSelectDatabase.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectDatabase.Location = new Point(0, 216);
            this.lblSelectDatabase.Margin = new Padding(0);
            this.lblSelectDatabase.Name = "lblSelectDatabase";
            this.lblSelectDatabase.RootElement.ControlBounds = new Rectangle(0, 216, 100, 18);
            this.lblSelectDatabase.Size = new Size(320, 28);
            this.lblSelectDatabase.TabIndex = 29;
            this.lblSelectDatabase.Text = "Select Existing Database";
            this.lblSelectDatabase.Visible = false;
            // 
            // lblNameOfNewDatabase
            // 
            this.lblNameOfNewDatabase.AutoSize = false;
            this.lblNameOfNewDatabase.BackColor = SystemColors.ControlLightLight;
            this.lblNameOfNewDatabase.Dock = DockStyle.Fill;
            this.lblNameOfNewDatabase.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNameOfNewDatabase.Location = new Point(0, 188);
            this.lblNameOfNewDatabase.Margin = new Padding(0);
            this.lblNameOfNewDatabase.Name = "lblNameOfNewDatabase";
            this.lblNameOfNewDatabase.RootElement.ControlBounds = new Rectangle(0, 188, 100, 18);
            this.lblNameOfNewDatabase.Size = new Size(320, 28);
            this.lblNameOfNewDatabase.TabIndex = 27;
            this.lblNameOfNewDatabase.Text = "Name For New Database";
            // 
            // RadLabel19
            // 
            this.RadLabel19.AutoSize = false;
            this.RadLabel19.BackColor = SystemColors.ControlLightLight;
            this.RadLabel19.Dock = DockStyle.Fill;
            this.RadLabel19.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RadLabel19.Location = new Point(0, 160);
            this.RadLabel19.Margin = new Padding(0);
            this.RadLabel19.Name = "RadLabel19";
            this.RadLabel19.RootElement.ControlBounds = new Rectangle(0, 160, 100, 18);
            this.RadLabel19.Size = new Size(320, 28);
            this.RadLabel19.TabIndex = 23;
            this.RadLabel19.Text = "Password";
            // 
            // RadLabel18
            // 
            this.RadLabel18.AutoSize = false;
            this.RadLabel18.BackColor = SystemColors.ControlLightLight;
            this.RadLabel18.Dock = DockStyle.Fill;
            this.RadLabel18.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RadLabel18.Location = new Point(0, 132);
            this.RadLabel18.Margin = new Padding(0);
            this.RadLabel18.Name = "RadLabel18";
            this.RadLabel18.RootElement.ControlBounds = new Rectangle(0, 132, 100, 18);
            this.RadLabel18.Size = new Size(320, 28);
            this.RadLabel18.TabIndex = 22;
            this.RadLabel18.Text = "Login";
            // 
            // RadLabel17
            // 
            this.RadLabel17.AutoSize = false;
            this.RadLabel17.BackColor = SystemColors.ControlLightLight;
            this.RadLabel17.Dock = DockStyle.Fill;
            this.RadLabel17.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RadLabel17.Location = new Point(0, 104);
            this.RadLabel17.Margin = new Padding(0);
            this.RadLabel17.Name = "RadLabel17";
            this.RadLabel17.RootElement.ControlBounds = new Rectangle(0, 104, 100, 18);
            this.RadLabel17.Size = new Size(320, 28);
            this.RadLabel17.TabIndex = 21;
            this.RadLabel17.Text = "Name or IP Address To SQL Server Instance";
            // 
            // chkUseWindowsAuthentication
            // 
            this.chkUseWindowsAuthentication.AutoSize = false;
            this.chkUseWindowsAuthentication.BackColor = SystemColors.ControlLightLight;
            this.chkUseWindowsAuthentication.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkUseWindowsAuthentication.Location = new Point(323, 79);
            this.chkUseWindowsAuthentication.Name = "chkUseWindowsAuthentication";
            this.chkUseWindowsAuthentication.RootElement.ControlBounds = new Rectangle(323, 79, 100, 18);
            this.chkUseWindowsAuthentication.Size = new Size(218, 22);
            this.chkUseWindowsAuthentication.TabIndex = 0;
            this.chkUseWindowsAuthentication.Text = "Use Windows Authentication";
            // 
            // lblActionHelp
            // 
            this.lblActionHelp.AutoSize = false;
            this.lblActionHelp.BackColor = Color.WhiteSmoke;
            this.TableLayoutPanel3.SetColumnSpan(this.lblActionHelp, 3);
            this.lblActionHelp.Dock = DockStyle.Fill;
            this.lblActionHelp.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblActionHelp.Location = new Point(0, 8);
            this.lblActionHelp.Margin = new Padding(0);
            this.lblActionHelp.Name = "lblActionHelp";
            this.lblActionHelp.RootElement.ControlBounds = new Rectangle(0, 8, 100, 18);
            this.lblActionHelp.Size = new Size(1636, 60);
            this.lblActionHelp.TabIndex = 32;
            this.lblActionHelp.Text = "lblActionHelp";
            this.lblActionHelp.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // RadSeparator1
            // 
            this.RadSeparator1.BackColor = SystemColors.ControlLightLight;
            this.TableLayoutPanel3.SetColumnSpan(this.RadSeparator1, 2);
            this.RadSeparator1.Dock = DockStyle.Fill;
            this.RadSeparator1.Location = new Point(3, 3);
            this.RadSeparator1.Name = "RadSeparator1";
            this.RadSeparator1.RootElement.ControlBounds = new Rectangle(3, 3, 200, 4);
            this.RadSeparator1.Size = new Size(914, 2);
            this.RadSeparator1.TabIndex = 33;
            // 
            // RadSeparator2
            // 
            this.RadSeparator2.BackColor = SystemColors.ControlLightLight;
            this.TableLayoutPanel3.SetColumnSpan(this.RadSeparator2, 2);
            this.RadSeparator2.Dock = DockStyle.Fill;
            this.RadSeparator2.Location = new Point(3, 71);
            this.RadSeparator2.Name = "RadSeparator2";
            this.RadSeparator2.RootElement.ControlBounds = new Rectangle(3, 71, 200, 4);
            this.RadSeparator2.Size = new Size(914, 2);
            this.RadSeparator2.TabIndex = 34;
            // 
            // TableLayoutPanel4
            // 
            this.TableLayoutPanel4.ColumnCount = 2;
            this.TableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.TableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32f));
            this.TableLayoutPanel4.Controls.Add(this.lblSELVETIADatabaseCreated, 0, 0);
            this.TableLayoutPanel4.Controls.Add(this.lbUserDatabaseCreated, 0, 1);
            this.TableLayoutPanel4.Controls.Add(this.lbSELVETIADb, 1, 0);
            this.TableLayoutPanel4.Controls.Add(this.lbCompanyDB, 1, 1);
            this.TableLayoutPanel4.Location = new Point(320, 308);
            this.TableLayoutPanel4.Margin = new Padding(0);
            this.TableLayoutPanel4.Name = "TableLayoutPanel4";
            this.TableLayoutPanel4.RowCount = 2;
            this.TableLayoutPanel3.SetRowSpan(this.TableLayoutPanel4, 2);
            this.TableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
            this.TableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
            this.TableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.TableLayoutPanel4.Size = new Size(273, 64);
            this.TableLayoutPanel4.TabIndex = 39;
            // 
            // lblSELVETIADatabaseCreated
            // 
            this.lblSELVETIADatabaseCreated.AutoSize = false;
            this.lblSELVETIADatabaseCreated.BackColor = SystemColors.ControlLightLight;
            this.lblSELVETIADatabaseCreated.Dock = DockStyle.Fill;
            this.lblSELVETIADatabaseCreated.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSELVETIADatabaseCreated.Location = new Point(0, 0);
            this.lblSELVETIADatabaseCreated.Margin = new Padding(0);
            this.lblSELVETIADatabaseCreated.Name = "lblSELVETIADatabaseCreated";
            this.lblSELVETIADatabaseCreated.RootElement.ControlBounds = new Rectangle(0, 0, 100, 18);
            this.lblSELVETIADatabaseCreated.Size = new Size(241, 32);
            this.lblSELVETIADatabaseCreated.TabIndex = 35;
            this.lblSELVETIADatabaseCreated.Text = "SELVETIA Database - Creating";
            this.lblSELVETIADatabaseCreated.Visible = false;
            // 
            // lbUserDatabaseCreated
            // 
            this.lbUserDatabaseCreated.AutoSize = false;
            this.lbUserDatabaseCreated.BackColor = SystemColors.ControlLightLight;
            this.lbUserDatabaseCreated.Dock = DockStyle.Fill;
            this.lbUserDatabaseCreated.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbUserDatabaseCreated.Location = new Point(0, 32);
            this.lbUserDatabaseCreated.Margin = new Padding(0);
            this.lbUserDatabaseCreated.Name = "lbUserDatabaseCreated";
            this.lbUserDatabaseCreated.RootElement.ControlBounds = new Rectangle(0, 32, 100, 18);
            this.lbUserDatabaseCreated.Size = new Size(241, 32);
            this.lbUserDatabaseCreated.TabIndex = 36;
            this.lbUserDatabaseCreated.Text = "SELVETIA Database - Creating";
            this.lbUserDatabaseCreated.Visible = false;
            // 
            // lbSELVETIADb
            // 
            this.lbSELVETIADb.AutoSize = false;
            this.lbSELVETIADb.BackColor = SystemColors.ControlLightLight;
            this.lbSELVETIADb.Dock = DockStyle.Fill;
            this.lbSELVETIADb.Image = My.Resources.Resources.Database_Schema;
            this.lbSELVETIADb.ImageAlignment = ContentAlignment.MiddleCenter;
            this.lbSELVETIADb.Location = new Point(241, 0);
            this.lbSELVETIADb.Margin = new Padding(0);
            this.lbSELVETIADb.Name = "lbSELVETIADb";
            this.lbSELVETIADb.RootElement.ControlBounds = new Rectangle(241, 0, 100, 18);
            this.lbSELVETIADb.Size = new Size(32, 32);
            this.lbSELVETIADb.TabIndex = 37;
            this.lbSELVETIADb.Visible = false;
            // 
            // lbCompanyDB
            // 
            this.lbCompanyDB.AutoSize = false;
            this.lbCompanyDB.BackColor = SystemColors.ControlLightLight;
            this.lbCompanyDB.Dock = DockStyle.Fill;
            this.lbCompanyDB.Image = My.Resources.Resources.Database_Schema;
            this.lbCompanyDB.ImageAlignment = ContentAlignment.MiddleCenter;
            this.lbCompanyDB.Location = new Point(241, 32);
            this.lbCompanyDB.Margin = new Padding(0);
            this.lbCompanyDB.Name = "lbCompanyDB";
            this.lbCompanyDB.RootElement.ControlBounds = new Rectangle(241, 32, 100, 18);
            this.lbCompanyDB.Size = new Size(32, 32);
            this.lbCompanyDB.TabIndex = 38;
            this.lbCompanyDB.Visible = false;
            // 
            // RadSeparator3
            // 
            this.RadSeparator3.BackColor = SystemColors.ControlLightLight;
            this.RadSeparator3.Location = new Point(323, 279);
            this.RadSeparator3.Name = "RadSeparator3";
            this.RadSeparator3.RootElement.ControlBounds = new Rectangle(323, 279, 200, 4);
            this.RadSeparator3.Size = new Size(273, 26);
            this.RadSeparator3.TabIndex = 40;
            // 
            // lvTables
            // 
            this.lvTables.BackColor = SystemColors.ControlLightLight;
            this.lvTables.Dock = DockStyle.Fill;
            this.lvTables.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lvTables.GroupItemSize = new Size(200, 36);
            this.lvTables.ItemSize = new Size(200, 36);
            this.lvTables.Location = new Point(0, 400);
            this.lvTables.Margin = new Padding(0);
            this.lvTables.Name = "lvTables";
            this.lvTables.RootElement.ControlBounds = new Rectangle(0, 400, 120, 95);
            this.lvTables.ShowCheckBoxes = true;
            this.lvTables.Size = new Size(320, 327);
            this.lvTables.TabIndex = 41;
            this.lvTables.ThemeName = "MaterialTeal";
            // 
            // lvMessages
            // 
            this.lvMessages.BackColor = SystemColors.ControlLightLight;
            this.lvMessages.Dock = DockStyle.Fill;
            this.lvMessages.Location = new Point(320, 400);
            this.lvMessages.Margin = new Padding(0);
            this.lvMessages.Name = "lvMessages";
            this.lvMessages.RootElement.ControlBounds = new Rectangle(320, 400, 120, 95);
            this.lvMessages.Size = new Size(600, 327);
            this.lvMessages.TabIndex = 42;
            // 
            // TableLayoutPanel5
            // 
            this.TableLayoutPanel5.ColumnCount = 1;
            this.TableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.TableLayoutPanel5.Controls.Add(this.RadPanel1, 0, 0);
            this.TableLayoutPanel5.Dock = DockStyle.Fill;
            this.TableLayoutPanel5.Location = new Point(920, 104);
            this.TableLayoutPanel5.Margin = new Padding(0);
            this.TableLayoutPanel5.Name = "TableLayoutPanel5";
            this.TableLayoutPanel5.RowCount = 1;
            this.TableLayoutPanel3.SetRowSpan(this.TableLayoutPanel5, 11);
            this.TableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.TableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 623f));
            this.TableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 623f));
            this.TableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 623f));
            this.TableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 623f));
            this.TableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 623f));
            this.TableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 623f));
            this.TableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 623f));
            this.TableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 623f));
            this.TableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 623f));
            this.TableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 623f));
            this.TableLayoutPanel5.Size = new Size(716, 623);
            this.TableLayoutPanel5.TabIndex = 43;
            // 
            // RadPanel1
            // 
            this.RadPanel1.BackColor = Color.White;
            this.RadPanel1.Controls.Add(this.MyRichTextBoxEx1);
            this.RadPanel1.Dock = DockStyle.Fill;
            this.RadPanel1.Location = new Point(3, 3);
            this.RadPanel1.Name = "RadPanel1";
            this.RadPanel1.Padding = new Padding(12);
            this.RadPanel1.RootElement.ControlBounds = new Rectangle(3, 3, 200, 100);
            this.RadPanel1.Size = new Size(710, 617);
            this.RadPanel1.TabIndex = 0;
            // 
            // MyRichTextBoxEx1
            // 
            this.MyRichTextBoxEx1.BorderStyle = BorderStyle.None;
            this.MyRichTextBoxEx1.Dock = DockStyle.Fill;
            this.MyRichTextBoxEx1.Location = new Point(12, 12);
            this.MyRichTextBoxEx1.Margin = new Padding(0);
            this.MyRichTextBoxEx1.Name = "MyRichTextBoxEx1";
            this.MyRichTextBoxEx1.Size = new Size(686, 593);
            this.MyRichTextBoxEx1.TabIndex = 46;
            this.MyRichTextBoxEx1.Text = "";
            // 
            // TableLayoutPanel6
            // 
            this.TableLayoutPanel6.ColumnCount = 2;
            this.TableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.TableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
            this.TableLayoutPanel6.Controls.Add(this.lblInstructions, 0, 0);
            this.TableLayoutPanel6.Controls.Add(this.btnPrint, 1, 0);
            this.TableLayoutPanel6.Dock = DockStyle.Fill;
            this.TableLayoutPanel6.Location = new Point(920, 76);
            this.TableLayoutPanel6.Margin = new Padding(0);
            this.TableLayoutPanel6.Name = "TableLayoutPanel6";
            this.TableLayoutPanel6.RowCount = 1;
            this.TableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.TableLayoutPanel6.Size = new Size(716, 28);
            this.TableLayoutPanel6.TabIndex = 45;
            // 
            // lblInstructions
            // 
            this.lblInstructions.AutoSize = false;
            this.lblInstructions.BackColor = SystemColors.ControlLightLight;
            this.lblInstructions.Dock = DockStyle.Fill;
            this.lblInstructions.Location = new Point(0, 0);
            this.lblInstructions.Margin = new Padding(0);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Padding = new Padding(4, 0, 0, 0);
            this.lblInstructions.RootElement.ControlBounds = new Rectangle(0, 0, 100, 18);
            this.lblInstructions.Size = new Size(616, 28);
            this.lblInstructions.TabIndex = 44;
            this.lblInstructions.Text = "lblInstructions";
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = SystemColors.ControlLightLight;
            this.btnPrint.Dock = DockStyle.Fill;
            this.btnPrint.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Image = My.Resources.Resources.Print24;
            this.btnPrint.Location = new Point(616, 0);
            this.btnPrint.Margin = new Padding(0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.RootElement.ControlBounds = new Rectangle(616, 0, 110, 24);
            this.btnPrint.Size = new Size(100, 28);
            this.btnPrint.TabIndex = 45;
            this.btnPrint.Text = "Print";
            this.btnPrint.TextAlignment = ContentAlignment.MiddleLeft;
            this.btnPrint.TextImageRelation = TextImageRelation.ImageBeforeText;
            // 
            // btnCreateNewDatabase
            // 
            this.btnCreateNewDatabase.BackColor = SystemColors.ControlLightLight;
            this.btnCreateNewDatabase.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCreateNewDatabase.Image = My.Resources.Resources.Database_Add;
            this.btnCreateNewDatabase.Location = new Point(0, 308);
            this.btnCreateNewDatabase.Margin = new Padding(0);
            this.btnCreateNewDatabase.Name = "btnCreateNewDatabase";
            this.btnCreateNewDatabase.RootElement.ControlBounds = new Rectangle(0, 308, 110, 24);
            this.btnCreateNewDatabase.Size = new Size(276, 32);
            this.btnCreateNewDatabase.TabIndex = 31;
            this.btnCreateNewDatabase.Text = "SQL Authentication";
            this.btnCreateNewDatabase.TextAlignment = ContentAlignment.MiddleLeft;
            this.btnCreateNewDatabase.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCreateNewDatabase.Visible = false;
            // 
            // lblOpeningCompanyFile
            // 
            this.lblOpeningCompanyFile.AutoSize = false;
            this.lblOpeningCompanyFile.BackColor = Color.LightYellow;
            this.lblOpeningCompanyFile.Dock = DockStyle.Fill;
            this.lblOpeningCompanyFile.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblOpeningCompanyFile.Location = new Point(0, 244);
            this.lblOpeningCompanyFile.Margin = new Padding(0);
            this.lblOpeningCompanyFile.Name = "lblOpeningCompanyFile";
            this.lblOpeningCompanyFile.RootElement.ControlBounds = new Rectangle(0, 244, 100, 18);
            this.lblOpeningCompanyFile.Size = new Size(320, 32);
            this.lblOpeningCompanyFile.TabIndex = 46;
            this.lblOpeningCompanyFile.Text = "Opening Company FIle...";
            this.lblOpeningCompanyFile.Visible = false;
            // 
            // txtDFQ
            // 
            this.txtDFQ.BackColor = SystemColors.ControlLightLight;
            this.txtDFQ.Dock = DockStyle.Fill;
            this.txtDFQ.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDFQ.Location = new Point(0, 276);
            this.txtDFQ.Margin = new Padding(0);
            this.txtDFQ.Name = "txtDFQ";
            this.txtDFQ.RootElement.ControlBounds = new Rectangle(0, 276, 100, 20);
            this.txtDFQ.RootElement.StretchVertically = true;
            this.txtDFQ.Size = new Size(320, 32);
            this.txtDFQ.TabIndex = 47;
            this.txtDFQ.Visible = false;
            // 
            // LblPauseTime
            // 
            this.LblPauseTime.AutoSize = false;
            this.LblPauseTime.Dock = DockStyle.Fill;
            this.LblPauseTime.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LblPauseTime.Location = new Point(0, 372);
            this.LblPauseTime.Margin = new Padding(0);
            this.LblPauseTime.Name = "LblPauseTime";
            this.LblPauseTime.Size = new Size(320, 28);
            this.LblPauseTime.TabIndex = 49;
            this.LblPauseTime.Text = "Wait for QuickBooks to Open Pause Time";
            // 
            // PrintDialog1
            // 
            this.PrintDialog1.UseEXDialog = true;
            // 
            // CreateDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.TableLayoutPanel1);
            this.Margin = new Padding(0);
            this.Name = "CreateDatabase";
            this.Size = new Size(1636, 815);
            this.TableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.lblHeader).EndInit();
            this.TableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.rbConnectAzure).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.RadLabel1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.rbCreate).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.rbConnect).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.rbCreateAzure).EndInit();
            this.TableLayoutPanel3.ResumeLayout(false);
            this.TableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.cboDatabases).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnAuthhorize).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtDatabaseNameNew).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtPassword).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.TrackBarAuthPauseTime).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtLogin).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtServerName).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lblSelectDatabase).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lblNameOfNewDatabase).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.RadLabel19).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.RadLabel18).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.RadLabel17).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.chkUseWindowsAuthentication).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lblActionHelp).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.RadSeparator1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.RadSeparator2).EndInit();
            this.TableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.lblSELVETIADatabaseCreated).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lbUserDatabaseCreated).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lbSELVETIADb).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lbCompanyDB).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.RadSeparator3).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lvTables).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lvMessages).EndInit();
            this.TableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.RadPanel1).EndInit();
            this.RadPanel1.ResumeLayout(false);
            this.TableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.lblInstructions).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnPrint).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnCreateNewDatabase).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lblOpeningCompanyFile).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtDFQ).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.LblPauseTime).EndInit();
            this.ResumeLayout(false);
        }
    }
}
