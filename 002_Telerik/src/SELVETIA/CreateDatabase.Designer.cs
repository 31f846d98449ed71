namespace SELVETIA
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class CreateDatabase : global::System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel1;
        private Telerik.WinControls.UI.RadLabel _lblHeader;
        private Telerik.WinControls.UI.RadLabel _RadLabel1;
        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel2;
        private Telerik.WinControls.UI.RadRadioButton _rbCreate;
        private Telerik.WinControls.UI.RadRadioButton _rbConnect;
        private Telerik.WinControls.UI.RadRadioButton _rbCreateAzure;
        private Telerik.WinControls.UI.RadRadioButton _rbConnectAzure;
        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel3;
        private Telerik.WinControls.UI.RadCheckBox _chkUseWindowsAuthentication;
        private Telerik.WinControls.UI.RadLabel _RadLabel17;
        private Telerik.WinControls.UI.RadLabel _RadLabel19;
        private Telerik.WinControls.UI.RadLabel _RadLabel18;
        private Telerik.WinControls.UI.RadTextBox _txtLogin;
        private Telerik.WinControls.UI.RadTextBox _txtServerName;
        private Telerik.WinControls.UI.RadTextBox _txtPassword;
        private Telerik.WinControls.UI.RadLabel _lblNameOfNewDatabase;
        private Telerik.WinControls.UI.RadTextBox _txtDatabaseNameNew;
        private Telerik.WinControls.UI.RadLabel _lblSelectDatabase;
        private Telerik.WinControls.UI.RadDropDownList _cboDatabases;
        private Telerik.WinControls.UI.RadButton _btnCreateNewDatabase;
        private Telerik.WinControls.UI.RadLabel _lblActionHelp;
        private Telerik.WinControls.UI.RadSeparator _RadSeparator1;
        private Telerik.WinControls.UI.RadSeparator _RadSeparator2;
        private Telerik.WinControls.UI.RadLabel _lblSELVETIADatabaseCreated;
        private Telerik.WinControls.UI.RadLabel _lbUserDatabaseCreated;
        private Telerik.WinControls.UI.RadLabel _lbSELVETIADb;
        private Telerik.WinControls.UI.RadLabel _lbCompanyDB;
        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel4;
        private Telerik.WinControls.UI.RadSeparator _RadSeparator3;
        private Telerik.WinControls.UI.RadListView _lvTables;
        private Telerik.WinControls.UI.RadListView _lvMessages;
        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel5;
        private Telerik.WinControls.UI.RadLabel _lblInstructions;
        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel6;
        private Telerik.WinControls.UI.RadButton _btnAuthhorize;
        private Telerik.WinControls.UI.RadButton _btnPrint;
        private System.Windows.Forms.PrintDialog _PrintDialog1;
        private myRichTextBoxEx _MyRichTextBoxEx1;
        private Telerik.WinControls.UI.RadPanel _RadPanel1;
        private Telerik.WinControls.UI.RadLabel _lblOpeningCompanyFile;
        private Telerik.WinControls.UI.RadTextBox _txtDFQ;
        private Telerik.WinControls.UI.RadTrackBar _TrackBarAuthPauseTime;
        private Telerik.WinControls.UI.RadLabel _LblPauseTime;

        private string activeCompanyName;
        private bool isAuthorized = true;
        private bool UsingAzure = false;
        private int _CompanyID;
        private string _ConnectionFileName;
        private DAL.BELNELIX _BELNELIX;
        private string _ErrorLogFilePath = "";
        private string _UnencryptedSQLCN = "";
        private string ConnectionStringToMaster = "";
        internal DAL.SQLServer oSQLMaster;
        private string QBSQLDBName = "SELVETIA";
        internal System.Collections.ArrayList TableNamesArrayList;
        internal int TableCount = 0;
        private string EncryptedSELVETIADatabaseConnectionString = "";
        private int iListViewRow = 0;
        private DAL.VistaDB oVDB;
        private object _VDBConnectionstring = string.Concat(System.Windows.Forms.Application.StartupPath, "\\Settings\\Settings.db");

        public CreateDatabase()
        {
            Load += new System.EventHandler(CreateDatabase_Load);
            InitializeComponent();
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
