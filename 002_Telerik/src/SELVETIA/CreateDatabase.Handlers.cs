using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
    public partial class CreateDatabase : global::System.Windows.Forms.UserControl
    {
        private void rbConnect_CheckStateChanged(object sender, EventArgs e)
        {
            if (rbConnect.IsChecked)
            {
                HideCompanyCreatingIndicators();
                this.UsingAzure = false;
                this.lblNameOfNewDatabase.Visible = false;
                this.lblSelectDatabase.Visible = true;
                this.txtDatabaseNameNew.Visible = false;
                this.cboDatabases.Visible = true;
                this.btnCreateNewDatabase.Text = "Authenticate && Connect To Database";
                this.btnCreateNewDatabase.Image = My.Resources.Resources.Database_Edit;
                this.lblActionHelp.Text = this.GetActionHelp();
                this.MyRichTextBoxEx1.Rtf = modEmbeddedResources.GetEmbeddedResource("SELVETIA.dbConnectInstructions.rtf");
            }
        }


        private void rbCreateAzure_CheckStateChanged(object sender, EventArgs e)
        {
            if (rbCreateAzure.IsChecked)
            {
                this.UsingAzure = true;
                this.lblNameOfNewDatabase.Visible = false;
                this.lblSelectDatabase.Visible = true;
                this.txtDatabaseNameNew.Visible = false;
                this.cboDatabases.Visible = true;
                this.btnCreateNewDatabase.Text = "Authenticate && Update Database";
                this.btnCreateNewDatabase.Image = My.Resources.Resources.Database_Add;
                this.lblActionHelp.Text = this.GetActionHelp();
            }
        }


        private void rbConnectAzure_CheckStateChanged(object sender, EventArgs e)
        {
            if (rbConnectAzure.IsChecked)
            {
                this.UsingAzure = true;
                this.lblNameOfNewDatabase.Visible = false;
                this.lblSelectDatabase.Visible = true;
                this.txtDatabaseNameNew.Visible = false;
                this.cboDatabases.Visible = true;
                this.btnCreateNewDatabase.Text = "Authenticate && Connect To Database";
                this.btnCreateNewDatabase.Image = My.Resources.Resources.Database_Edit;
                this.lblActionHelp.Text = this.GetActionHelp();
            }
        }


        private string GetActionHelp()
        {
            string GetActionHelpRet = default;
            string stActionHelp;
            stActionHelp = "";
            stActionHelp = "<html>";
            stActionHelp = stActionHelp + "<color=Black><font=Arial><size=12>";

            if (rbCreate.IsChecked)
            {
                stActionHelp = stActionHelp + "Creates a NEW Local SQL Server database for your company file.<br>Creates Table Schema and Table Indexes.<br>Creates New  [Encrypted] Connection String File.";
            }
            else if (rbConnect.IsChecked)
            {
                stActionHelp = stActionHelp + "Connect to an EXISTING Local SQL Server database for your company file.<br><span><b>Creates New  [Encrypted] Connection String File To An Existing Database Only.</b></span>";
            }
            else if (rbCreateAzure.IsChecked)
            {
                stActionHelp = stActionHelp + "Create a New Azure SQL Server database for your company file BEFORE you attempt to authenticate.<br>Creates Table Schema and Table Indexes.<br>Creates New  [Encrypted] Connection String File.";
            }
            else if (rbConnectAzure.IsChecked)
            {
                stActionHelp = stActionHelp + "Connect to an EXISTING Azure SQL Server database for your company file.<br><span><b>Creates New  [Encrypted] Connection String File To An Existing Azure Database Only.</b></span>";
            }

            stActionHelp = stActionHelp + "</html>";
            GetActionHelpRet = stActionHelp;
            return GetActionHelpRet;
        }

        internal int CompanyID
        {
            get
            {
                return _CompanyID;
            }

            set
            {
                _CompanyID = value;
            }
        }

        public string ConnectionFileName
        {
            get
            {
                return _ConnectionFileName;
            }

            set
            {
                _ConnectionFileName = value;
            }
        }

        public DAL.BELNELIX BELNELIX
        {
            get
            {
                return _BELNELIX;
            }

            set
            {
                _BELNELIX = value;
            }
        }

        public string ErrorLogFilePath
        {
            get
            {
                return _ErrorLogFilePath;
            }

            set
            {
                _ErrorLogFilePath = value;
            }
        }

        public string UnencryptedSQLCN
        {
            get
            {
                return _UnencryptedSQLCN;
            }

            set
            {
                _UnencryptedSQLCN = value;
            }
        }

        private void cboDatabases_VisualListItemFormatting(object sender, Telerik.WinControls.UI.VisualItemFormattingEventArgs args)
        {
            args.VisualItem.Font = modTelerikHelper.FontSegio11;
        }

        private void ToggleCreateDatabaseButton()
        {
            if (chkUseWindowsAuthentication.Checked)
            {
                btnCreateNewDatabase.Enabled = txtServerName.Text.Length > 0 && (rbCreate.IsChecked || rbCreateAzure.IsChecked ? txtDatabaseNameNew.Text : cboDatabases.Text).Length > 0;
            }

            if (!chkUseWindowsAuthentication.Checked)
            {
                if (rbCreate.IsChecked)
                {
                    if (txtServerName.Text.Length == 0)
                    {
                        btnCreateNewDatabase.Enabled = false;
                        return;
                    }

                    if (txtLogin.Text.Length > 0 && txtPassword.Text.Length > 0 && txtDatabaseNameNew.Text.Length > 0)
                    {
                        btnCreateNewDatabase.Enabled = true;
                    }
                    else
                    {
                        btnCreateNewDatabase.Enabled = false;
                    }
                }
                else if (rbConnect.IsChecked)
                {
                    if (txtServerName.Text.Length == 0)
                    {
                        btnCreateNewDatabase.Enabled = false;
                        return;
                    }

                    if (txtLogin.Text.Length > 0 && txtPassword.Text.Length > 0 && cboDatabases.Text.Length > 0)
                    {
                        btnCreateNewDatabase.Enabled = true;
                    }
                    else
                    {
                        btnCreateNewDatabase.Enabled = false;
                    }
                }
                else if (rbCreateAzure.IsChecked)
                {
                    if (txtServerName.Text.Length == 0)
                    {
                        btnCreateNewDatabase.Enabled = false;
                        return;
                    }

                    if (txtLogin.Text.Length > 0 && txtPassword.Text.Length > 0 && txtDatabaseNameNew.Text.Length > 0)
                    {
                        btnCreateNewDatabase.Enabled = true;
                    }
                    else
                    {
                        btnCreateNewDatabase.Enabled = false;
                    }
                }
                else if (rbConnectAzure.IsChecked)
                {
                    if (txtServerName.Text.Length == 0)
                    {
                        btnCreateNewDatabase.Enabled = false;
                        return;
                    }

                    if (txtLogin.Text.Length > 0 && txtPassword.Text.Length > 0 && cboDatabases.Text.Length > 0)
                    {
                        btnCreateNewDatabase.Enabled = true;
                    }
                    else
                    {
                        btnCreateNewDatabase.Enabled = false;
                    }
                }

            }
        }

        private void chkUseWindowsAuthentication_CheckStateChanged(object sender, EventArgs e)
        {
            if (chkUseWindowsAuthentication.Checked)
            {
                txtLogin.Enabled = false;
                txtPassword.Enabled = false;
            }
            else
            {
                txtLogin.Enabled = true;
                txtPassword.Enabled = true;
            }
        }

        private void cboDatabases_Click(object sender, EventArgs e)
        {
            PopulateSQLDatabases();
        }

        private void cboDatabases_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (cboDatabases.SelectedItem != null)
            {
                cboDatabases.Text = cboDatabases.SelectedItem.Text;
            }
            ToggleCreateDatabaseButton();
        }

        private void PopulateSQLDatabases()
        {
            string ST;
            ST = "";

            if ((!chkUseWindowsAuthentication.Checked & (rbConnect.IsChecked | rbConnectAzure.IsChecked)))
            {
                if (rbConnect.IsChecked)
                {
                    ConnectionStringToMaster = "Data Source=" + txtServerName.Text + ";Initial Catalog=Master;User ID=" + txtLogin.Text + ";Password=" + txtPassword.Text + ";";
                    ST = "SELECT [name] FROM master.dbo.sysdatabases Where [name] <> 'master' and [name] <> 'tempdb' and [name] <> 'model' and  [name] <> 'msdb' ORDER BY [NAME]";
                }
                else if (rbConnectAzure.IsChecked)
                {
                    ConnectionStringToMaster = "Data Source=" + txtServerName.Text + ";Initial Catalog=Master;User ID=" + txtLogin.Text + ";Password=" + txtPassword.Text + ";";
                    ST = "SELECT [name] FROM sys.databases Where [name] <> 'master' and [name] <> 'tempdb' and [name] <> 'model' and  [name] <> 'msdb' ORDER BY [NAME]";
                }

                BuildConnectionString();
                this.oSQLMaster = new DAL.SQLServer();
                this.oSQLMaster.ConnectionString = ConnectionStringToMaster;
                System.Data.DataTable oDataTable;
                oDataTable = oSQLMaster.GetDataTable(ST);
                cboDatabases.Items.Clear();
                foreach (System.Data.DataRow oRow in oDataTable.Rows)
                {
                    string DBName;
                    DBName = oRow["Name"].ToString();
                    cboDatabases.Items.Add(DBName);
                }
            }

            if ((chkUseWindowsAuthentication.Checked & (rbConnect.IsChecked | rbConnectAzure.IsChecked)))
            {
                if (rbConnect.IsChecked)
                {
                    ConnectionStringToMaster = "Data Source=" + txtServerName.Text + ";Initial Catalog=Master;Integrated Security=True;";
                    ST = "SELECT [name] FROM master.dbo.sysdatabases Where [name] <> 'master' and [name] <> 'tempdb' and [name] <> 'model' and  [name] <> 'msdb' ORDER BY [NAME]";
                }
                else if (rbConnectAzure.IsChecked)
                {
                    ConnectionStringToMaster = "Data Source=" + txtServerName.Text + ";Initial Catalog=Master;Integrated Security=True;";
                    ST = "SELECT [name] FROM sys.databases Where [name] <> 'master' and [name] <> 'tempdb' and [name] <> 'model' and  [name] <> 'msdb' ORDER BY [NAME]";
                }

                BuildConnectionString();
                this.oSQLMaster = new DAL.SQLServer();
                this.oSQLMaster.ConnectionString = ConnectionStringToMaster;
                System.Data.DataTable oDataTable;
                oDataTable = oSQLMaster.GetDataTable(ST);
                cboDatabases.Items.Clear();
                foreach (System.Data.DataRow oRow in oDataTable.Rows)
                {
                    string DBName;
                    DBName = oRow["Name"].ToString();
                    cboDatabases.Items.Add(DBName);
                }
            }
        }

        private void txtDatabaseNameNew_Leave(object sender, EventArgs e)
        {
            if (Operators.CompareString(txtDatabaseNameNew.Text, "SELVETIA", true) == 0)
            {
                modTelerikHelper.ShowMessageBox(My.MyProject.Forms.MainForm, "Database Name SELVETIA Is Not Valid", "<html><span style=color:#0000FF;font-family:Arial;><size=10>SELVETIA creats it's own database using the name SELVETIA.<br>You cannot use SELVETIA as the name for your company database.<br>Please use a different database name such as CompanyNameDB.</span></html>", 400, 16, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                txtDatabaseNameNew.Text = "";
            }
        }

        private void txtServerName_TextChanged(object sender, EventArgs e)
        {
            ToggleCreateDatabaseButton();
        }

        private void txtLogin_TextChanged(object sender, EventArgs e)
        {
            ToggleCreateDatabaseButton();
        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            ToggleCreateDatabaseButton();
        }

        private void txtDatabaseNameNew_TextChanged(object sender, EventArgs e)
        {
            ToggleCreateDatabaseButton();
            lbUserDatabaseCreated.Text = string.Format("{0} Database Created", txtDatabaseNameNew.Text);
        }

        private void txtDatabaseNameNew_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                e.Handled = true;
            }
        }

        private void BuildConnectionString()
        {
            if (!chkUseWindowsAuthentication.Checked)
            {
                if (rbCreate.IsChecked)
                {
                    ConnectionStringToMaster = "Data Source=" + txtServerName.Text + ";Initial Catalog=Master;User ID=" + txtLogin.Text + ";Password=" + txtPassword.Text + ";";
                }
                else if (rbCreateAzure.IsChecked)
                {
                    ConnectionStringToMaster = "Data Source=" + txtServerName.Text + ";Initial Catalog=sys.databases;User ID=" + txtLogin.Text + ";Password=" + txtPassword.Text + ";";
                }
            }

            if (chkUseWindowsAuthentication.Checked)
            {
                if (rbCreate.IsChecked)
                {
                    ConnectionStringToMaster = "Data Source=" + txtServerName.Text + ";Initial Catalog=Master;Integrated Security=True;";
                }
                else if (rbCreateAzure.IsChecked)
                {
                    ConnectionStringToMaster = "Data Source=" + txtServerName.Text + ";Initial Catalog=Master;Integrated Security=True;";
                }
            }
        }

        private void btnCreateNewDatabase_Click(object sender, EventArgs e)
        {
            this.bmd();
            SetUserControlProperties();
        }

        internal void bmd()
        {
            string ST;
            ST = "";
            BuildConnectionString();
            try
            {
                this.oSQLMaster = new DAL.SQLServer();
                this.oSQLMaster.ConnectionString = ConnectionStringToMaster;
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly);
                return;
            }

            var QBSQLDBExists = oSQLMaster.DatabaseExists(QBSQLDBName);
            SetQBSQLDBCreating();
            if (!QBSQLDBExists)
            {
                CreateSELVETIADatabase();
                BuildConnectionString();
                this.oSQLMaster = new DAL.SQLServer();
                this.oSQLMaster.ConnectionString = ConnectionStringToMaster;
                QBSQLDBExists = oSQLMaster.DatabaseExists(QBSQLDBName);
                if (QBSQLDBExists)
                {
                    SetQBSQLDBCreated();
                }
                else
                {
                    modTelerikHelper.ShowMessageBox(My.MyProject.Forms.MainForm, "SELVETIA Database Could Not Be Created", "<html><span style=color:#0000FF;font-family:Arial;><size=10>The SELVETIA Database could not be created.<br>Ensure you have sufficient permissions on your SQL Server instance to create a database.</span></html>", 400, 16, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                }
            }
            else
            {
                EncryptedSELVETIADatabaseConnectionString = Strings.Replace(ConnectionStringToMaster, "Initial Catalog=Master", "Initial Catalog=" + QBSQLDBName, 1, -1, CompareMethod.Binary);
                EncryptedSELVETIADatabaseConnectionString = Strings.Replace(EncryptedSELVETIADatabaseConnectionString, "Initial Catalog=sys.databases", "Initial Catalog=" + QBSQLDBName, 1, -1, CompareMethod.Binary);
                SetQBSQLDBCreated();
            }

            SetCompanyDBCreating();
            lblInstructions.Text = "<html><span><font=Arial><Color=White><size=16>Creating Database.  Please Wait...</span><span></html>";
            System.Windows.Forms.Application.DoEvents();

            string CompanyDBName = rbCreate.IsChecked ? txtDatabaseNameNew.Text : cboDatabases.Text;
            var CoDBExists = rbCreate.IsChecked && oSQLMaster.DatabaseExists(CompanyDBName);
            if (!CoDBExists)
            {
                if (rbCreate.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    if (!CreateCompanyDatabase())
                    {
                        modTelerikHelper.ShowMessageBox(My.MyProject.Forms.MainForm, "Company Database Could Not Be Created", "<html><span style=color:#0000FF;font-family:Arial;><size=10>The database could not be created.<br>Ensure you have sufficient SQL Server permissions.</span></html>", 400, 16, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Info);
                        return;
                    }
                }

                ConnectionStringToMaster = Strings.Replace(ConnectionStringToMaster, "Initial Catalog=Master", "Initial Catalog=" + CompanyDBName, 1, -1, CompareMethod.Binary);
                ConnectionStringToMaster = Strings.Replace(ConnectionStringToMaster, "Initial Catalog=sys.databases", "Initial Catalog=" + CompanyDBName, 1, -1, CompareMethod.Binary);
                this.oSQLMaster = new DAL.SQLServer();
                this.oSQLMaster.ConnectionString = ConnectionStringToMaster;
                System.Windows.Forms.Application.DoEvents();
                modTelerikHelper.SetFocusToPageViewTab(My.MyProject.Forms.MainForm.pageViewGlobal, "pageSchema");
                System.Windows.Forms.Application.DoEvents();
                modActivity.SetCurrentActivity("Preparing Schema... Please Wait");
                PopulateTables();
                if (modClassInitization.oBELNELIXHelper.oBELNELIX.Errors.Count > 0)
                {
                    modActivity.KillActivityForm();
                    modTelerikHelper.ShowMessageBox(My.MyProject.Forms.MainForm, "Company File Tables Could Not Be Read", "<html><span style=color:#0000FF;font-family:Arial;><size=10>The tables of the QuickBooks company file could not be read.<br>Ensure the company file is available and authorized.</span></html>", 400, 16, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
                    return;
                }
                this.oSQLMaster = new DAL.SQLServer();
                this.oSQLMaster.ConnectionString = ConnectionStringToMaster;

                ST = "CREATE TABLE [SELVETIA_BackOrders](";
                ST = ST + "	[id] [int] IDENTITY(1,1) NOT NULL,";
                ST = ST + "	[SaleOrderRefNumber] [varchar] (150) NOT NULL,";
                ST = ST + "	[InvoiceRefNumber] [varchar] (150) NOT NULL,";
                ST = ST + "	[TxnDate] [date] NULL,";
                ST = ST + "	[CustomerRefFullName] [nvarchar](150) NULL,";
                ST = ST + "	[AmountOutstanding] [decimal](18, 2) NULL,";
                ST = ST + " CONSTRAINT [PK_SELVETIA_BackOrders] PRIMARY KEY CLUSTERED";
                ST = ST + "(";
                ST = ST + "	[id] ASC ";
                ST = ST + ")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, OPTIMIZE_FOR_SEQUENTIAL_KEY = OFF) ON [PRIMARY]";
                ST = ST + ") ON [PRIMARY]";
                oSQLMaster.ExecuteNonQuery(ST);
                ST = "ALTER TABLE [dbo].[SELVETIA_BackOrders] ADD  CONSTRAINT [DF_SELVETIA_BackOrders_AmountOutstanding]  DEFAULT ((0)) FOR [AmountOutstanding]";
                oSQLMaster.ExecuteNonQuery(ST);
                oSQLMaster.Errors.Clear();

                ST = "CREATE TABLE [SELVETIA_BackOrderItems](";
                ST = ST + "	[id] [int] IDENTITY(1,1) NOT NULL,";
                ST = ST + "	[SaleOrderRefNumber] [varchar] (150) NOT NULL,";
                ST = ST + "	[RepInitials] [varchar](10) NULL,";
                ST = ST + "	[CustomerRefFullName] [varchar](209) NULL,";
                ST = ST + "	[SalesOrderSeqNo] [int] NULL,";
                ST = ST + "	[SalesOrderLineItemRefFullName] [nvarchar](159) NULL,";
                ST = ST + "	[SalesOrderLineDesc] [nvarchar](255) NULL,";
                ST = ST + "	[SalesOrderLineQuantity] [int] NULL,";
                ST = ST + "	[InvoiceLineQuantity] [int] NULL,";
                ST = ST + "	[SalesOrderLineAmount] [decimal](18, 2) NULL,";
                ST = ST + "	[InvoiceLineAmount] [decimal](18, 2) NULL,";
                ST = ST + "	[QuantityVariation] [int] NULL,";
                ST = ST + "	[AmountVariation] [decimal](18, 2) NULL,";
                ST = ST + " CONSTRAINT [PK_SELVETIA_BackOrderItems] PRIMARY KEY CLUSTERED ";
                ST = ST + "(";
                ST = ST + "	[id] ASC";
                ST = ST + ")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, OPTIMIZE_FOR_SEQUENTIAL_KEY = OFF) ON [PRIMARY]";
                ST = ST + ") ON [PRIMARY]";
                oSQLMaster.ExecuteNonQuery(ST);
                oSQLMaster.Errors.Clear();

                ST = "CREATE TABLE [SELVETIA_BackOrdersLastRunTime](";
                ST = ST + "	[id] [int] IDENTITY(1,1) NOT NULL,";
                ST = ST + "	[LastStartTime] [datetime] NULL,";
                ST = ST + "	[LastRunDateTime] [datetime] NULL,";
                ST = ST + "	[RunDuration] [varchar](50) NULL,";
                ST = ST + " CONSTRAINT [PK_SELVETIA_BackOrdersLastRunTime] PRIMARY KEY CLUSTERED ";
                ST = ST + "(";
                ST = ST + "	[id] ASC";
                ST = ST + ")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, OPTIMIZE_FOR_SEQUENTIAL_KEY = OFF) ON [PRIMARY]";
                ST = ST + ") ON [PRIMARY]";
                oSQLMaster.ExecuteNonQuery(ST);
                oSQLMaster.Errors.Clear();

                ST = "CREATE TABLE [SELVETIA_Status](";
                ST = ST + "	[id] [int] IDENTITY(1,1) NOT NULL,";
                ST = ST + "	[Running] [bit] NULL,";
                ST = ST + "	[LastStartTime] [datetime] NULL,";
                ST = ST + "	[LastRunTime] [datetime] NULL,";
                ST = ST + "	[RunDuration] [varchar](50) NULL,";
                ST = ST + "	[CurrentTable] [varchar](50) NULL,";
                ST = ST + " CONSTRAINT [PK_SELVETIA_Status] PRIMARY KEY CLUSTERED ";
                ST = ST + "(";
                ST = ST + "	[id] ASC";
                ST = ST + ")WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, OPTIMIZE_FOR_SEQUENTIAL_KEY = OFF) ON [PRIMARY]";
                ST = ST + ") ON [PRIMARY]";
                oSQLMaster.ExecuteNonQuery(ST);
                oSQLMaster.Errors.Clear();
                ST = "ALTER TABLE [SELVETIA_Status] ADD  CONSTRAINT [DF_SELVETIA_Status_Running]  DEFAULT ((0)) FOR [Running]";
                oSQLMaster.ExecuteNonQuery(ST);
                oSQLMaster.Errors.Clear();

                My.MyProject.Forms.MainForm.TotalCompletedProgressBar.Value1 = 0;
                My.MyProject.Forms.MainForm.TotalCompletedProgressBar.Maximum = lvTables.Items.Count * 2;
                Application.DoEvents();
                My.MyProject.Forms.MainForm.UpdateSchema1.Scan(true);
                modActivity.KillActivityForm();
                SetCompanyDBCreated();
                modTelerikHelper.ScrollListViewToTop(lvTables);
                My.MyProject.Forms.MainForm.TotalCompletedProgressBar.Value1 = 0;
                lblInstructions.Text = "<html><span><font=Arial><Color=White><size=16>Instructions</span><span></html>";
                System.Windows.Forms.Application.DoEvents();
                My.MyProject.Forms.MainForm.lblCNFileName.Text = "CN File: " + modClassInitization.oBELNELIXHelper.ConnectionFileName;
                My.MyProject.Forms.MainForm.RadRibbonBar1.RibbonBarElement.TabStripElement.SelectedItem = (Telerik.WinControls.UI.RadPageViewItem)My.MyProject.Forms.MainForm.RadRibbonBar1.CommandTabs[0];

                modTelerikHelper.SetFocusToPageViewTab(My.MyProject.Forms.MainForm.pageViewGlobal, "pageCompanySync");
                System.Windows.Forms.Application.DoEvents();
            }
            else
            {
                modTelerikHelper.ShowMessageBox(My.MyProject.Forms.MainForm, string.Format("{0} Database Could Not Be Created", txtDatabaseNameNew.Text), $"<html><span style=color:#0000FF;font-family:Arial;><size=10>The {txtDatabaseNameNew.Text} Database could not be created or already exists.<br>Ensure you have sufficient permissions on your SQL Server instance to create a database.</span></html>", 400, 16, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Error);
            }
        }

        private void SetUserControlProperties()
        {
            modClassInitization.oBELNELIXHelper.ConnectionFileName = Strings.Trim(modInstanceInfo.CnFileName);
            modClassInitization.oBELNELIXHelper.ActiveCompanyDFQ = Strings.Trim(modInstanceInfo.CompanyFileDFQ);
            modClassInitization.oBELNELIXHelper.CompanyFileDFQ = Strings.Trim(modInstanceInfo.CompanyFileDFQ);
            modClassInitization.oBELNELIXHelper.VDBCNFileName = Strings.Trim(modInstanceInfo.CnFileName);
            My.MyProject.Forms.MainForm.Text = "SELVETIA: " + modInstanceInfo.CompanyDisplayName;
            System.Windows.Forms.Application.DoEvents();
            modDatabase._cnSQL = _UnencryptedSQLCN;
        }

        internal void PopulateTables()
        {
            TableNamesArrayList = new ArrayList();
            modClassInitization.oBELNELIXHelper.BELNELIXConnectionString = modInstanceInfo.CompanyBELNELIXConnectionString;
            this.BELNELIX = new DAL.BELNELIX();
            this.BELNELIX.ConnectionString = modInstanceInfo.CompanyBELNELIXConnectionString;
            modClassInitization.oBELNELIXHelper.oBELNELIX = this.BELNELIX;
            modClassInitization.oBELNELIXHelper.CompanyFileDFQ = modInstanceInfo.CompanyFileDFQ;
            try
            {
                modClassInitization.oBELNELIXHelper.GetTables();
                TableNamesArrayList = modClassInitization.oBELNELIXHelper.TableNamesArrayList;
                TableCount = TableNamesArrayList.Count + TableNamesArrayList.Count;
                int iTableCount = TableNamesArrayList.Count - 1;
                int I;
                lvTables.Items.Clear();
                for (I = 0; I <= iTableCount; I++)
                {
                    lvTables.Items.Add(RuntimeHelpers.GetObjectValue(TableNamesArrayList[I]));
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception se = ex;
                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, System.Reflection.MethodBase.GetCurrentMethod() + "\r\n" + se.ToString());
                ProjectData.ClearProjectError();
            }

            System.Windows.Forms.Application.DoEvents();
        }

        private void lvTables_VisualItemFormatting(object sender, Telerik.WinControls.UI.ListViewVisualItemEventArgs e)
        {
            e.VisualItem.Font = modTelerikHelper.FontSegio11;
        }

        internal void ScrollToCurrentTable(string TableName)
        {
            modTelerikHelper.ScrollListViewToItem(lvTables, TableName);
            System.Windows.Forms.Application.DoEvents();
        }

        private void SetQBSQLDBCreating()
        {
            System.Windows.Forms.Application.DoEvents();
            lblSELVETIADatabaseCreated.Text = "SELVETIA Database - Creating";
            lbSELVETIADb.Image = My.Resources.Resources.Database_Schema;
            lblSELVETIADatabaseCreated.Visible = true;
            lbSELVETIADb.Visible = true;
            System.Windows.Forms.Application.DoEvents();
        }

        private void SetQBSQLDBCreated()
        {
            lblSELVETIADatabaseCreated.Text = "SELVETIA Database - Created";
            lbSELVETIADb.Image = My.Resources.Resources.SELVETIA;
            lblSELVETIADatabaseCreated.Visible = true;
            lbSELVETIADb.Visible = true;
            System.Windows.Forms.Application.DoEvents();
        }
    }
}
