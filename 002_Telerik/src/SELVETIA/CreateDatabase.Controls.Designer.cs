using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace SELVETIA {
    public partial class CreateDatabase : System.Windows.Forms.UserControl {

        internal virtual TableLayoutPanel TableLayoutPanel1 {
            get {
                return _TableLayoutPanel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _TableLayoutPanel1 = value;
            }
        }

        internal virtual RadLabel lblHeader {
            get {
                return _lblHeader;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _lblHeader = value;
            }
        }

        internal virtual RadLabel RadLabel1 {
            get {
                return _RadLabel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _RadLabel1 = value;
            }
        }

        internal virtual TableLayoutPanel TableLayoutPanel2 {
            get {
                return _TableLayoutPanel2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _TableLayoutPanel2 = value;
            }
        }

        internal virtual RadRadioButton rbCreate {
            get {
                return _rbCreate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler value0 = new EventHandler(rbCreate_CheckStateChanged);
                if (_rbCreate is object) {
                    _rbCreate.CheckStateChanged -= value0;
                }

                _rbCreate = value;
                if (_rbCreate is object) {
                    _rbCreate.CheckStateChanged += value0;
                }
            }
        }

        internal virtual RadRadioButton rbConnect {
            get {
                return _rbConnect;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler value0 = new EventHandler(rbConnect_CheckStateChanged);
                if (_rbConnect is object) {
                    _rbConnect.CheckStateChanged -= value0;
                }

                _rbConnect = value;
                if (_rbConnect is object) {
                    _rbConnect.CheckStateChanged += value0;
                }
            }
        }

        internal virtual RadRadioButton rbCreateAzure {
            get {
                return _rbCreateAzure;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler value0 = new EventHandler(rbCreateAzure_CheckStateChanged);
                if (_rbCreateAzure is object) {
                    _rbCreateAzure.CheckStateChanged -= value0;
                }

                _rbCreateAzure = value;
                if (_rbCreateAzure is object) {
                    _rbCreateAzure.CheckStateChanged += value0;
                }
            }
        }

        internal virtual RadRadioButton rbConnectAzure {
            get {
                return _rbConnectAzure;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler value0 = new EventHandler(rbConnectAzure_CheckStateChanged);
                if (_rbConnectAzure is object) {
                    _rbConnectAzure.CheckStateChanged -= value0;
                }

                _rbConnectAzure = value;
                if (_rbConnectAzure is object) {
                    _rbConnectAzure.CheckStateChanged += value0;
                }
            }
        }

        internal virtual TableLayoutPanel TableLayoutPanel3 {
            get {
                return _TableLayoutPanel3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _TableLayoutPanel3 = value;
            }
        }

        internal virtual RadCheckBox chkUseWindowsAuthentication {
            get {
                return _chkUseWindowsAuthentication;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                var value0 = new EventHandler(chkUseWindowsAuthentication_CheckStateChanged);
                if (_chkUseWindowsAuthentication is object) {
                    _chkUseWindowsAuthentication.CheckStateChanged -= value0;
                }

                _chkUseWindowsAuthentication = value;
                if (_chkUseWindowsAuthentication is object) {
                    _chkUseWindowsAuthentication.CheckStateChanged += value0;
                }
            }
        }

        internal virtual RadLabel RadLabel17 {
            get {
                return _RadLabel17;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _RadLabel17 = value;
            }
        }

        internal virtual RadLabel RadLabel19 {
            get {
                return _RadLabel19;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _RadLabel19 = value;
            }
        }

        internal virtual RadLabel RadLabel18 {
            get {
                return _RadLabel18;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _RadLabel18 = value;
            }
        }

        internal virtual RadTextBox txtLogin {
            get {
                return _txtLogin;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                var value0 = new EventHandler(txtLogin_TextChanged);
                if (_txtLogin is object) {
                    _txtLogin.TextChanged -= value0;
                }

                _txtLogin = value;
                if (_txtLogin is object) {
                    _txtLogin.TextChanged += value0;
                }
            }
        }

        internal virtual RadTextBox txtServerName {
            get {
                return _txtServerName;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                var value0 = new EventHandler(txtServerName_TextChanged);
                if (_txtServerName is object) {
                    _txtServerName.TextChanged -= value0;
                }

                _txtServerName = value;
                if (_txtServerName is object) {
                    _txtServerName.TextChanged += value0;
                }
            }
        }

        internal virtual RadTextBox txtPassword {
            get {
                return _txtPassword;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                var value0 = new EventHandler(txtPassword_TextChanged);
                if (_txtPassword is object) {
                    _txtPassword.TextChanged -= value0;
                }

                _txtPassword = value;
                if (_txtPassword is object) {
                    _txtPassword.TextChanged += value0;
                }
            }
        }

        internal virtual RadLabel lblNameOfNewDatabase {
            get {
                return _lblNameOfNewDatabase;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _lblNameOfNewDatabase = value;
            }
        }

        internal virtual RadTextBox txtDatabaseNameNew {
            get {
                return _txtDatabaseNameNew;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                var value0 = new EventHandler(txtDatabaseNameNew_Leave);
                var value1 = new EventHandler(txtDatabaseNameNew_TextChanged);
                var value2 = new KeyPressEventHandler(txtDatabaseNameNew_KeyPress);
                if (_txtDatabaseNameNew is object) {
                    _txtDatabaseNameNew.Leave -= value0;
                    _txtDatabaseNameNew.TextChanged -= value1;
                    _txtDatabaseNameNew.KeyPress -= value2;
                }

                _txtDatabaseNameNew = value;
                if (_txtDatabaseNameNew is object) {
                    _txtDatabaseNameNew.Leave += value0;
                    _txtDatabaseNameNew.TextChanged += value1;
                    _txtDatabaseNameNew.KeyPress += value2;
                }
            }
        }

        internal virtual RadLabel lblSelectDatabase {
            get {
                return _lblSelectDatabase;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _lblSelectDatabase = value;
            }
        }

        internal virtual RadDropDownList cboDatabases {
            get {
                return _cboDatabases;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                var value0 = new VisualListItemFormattingEventHandler(cboDatabases_VisualListItemFormatting);
                var value1 = new EventHandler(cboDatabases_Click);
                var value2 = new PositionChangedEventHandler(cboDatabases_SelectedIndexChanged);
                if (_cboDatabases is object) {
                    _cboDatabases.VisualListItemFormatting -= value0;
                    _cboDatabases.Click -= value1;
                    _cboDatabases.SelectedIndexChanged -= value2;
                }

                _cboDatabases = value;
                if (_cboDatabases is object) {
                    _cboDatabases.VisualListItemFormatting += value0;
                    _cboDatabases.Click += value1;
                    _cboDatabases.SelectedIndexChanged += value2;
                }
            }
        }

        internal virtual RadButton btnCreateNewDatabase {
            get {
                return _btnCreateNewDatabase;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                var value0 = new EventHandler(btnCreateNewDatabase_Click);
                if (_btnCreateNewDatabase is object) {
                    _btnCreateNewDatabase.Click -= value0;
                }

                _btnCreateNewDatabase = value;
                if (_btnCreateNewDatabase is object) {
                    _btnCreateNewDatabase.Click += value0;
                }
            }
        }

        internal virtual RadLabel lblActionHelp {
            get {
                return _lblActionHelp;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _lblActionHelp = value;
            }
        }

        internal virtual RadSeparator RadSeparator1 {
            get {
                return _RadSeparator1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _RadSeparator1 = value;
            }
        }

        internal virtual RadSeparator RadSeparator2 {
            get {
                return _RadSeparator2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _RadSeparator2 = value;
            }
        }

        internal virtual RadLabel lblSELVETIADatabaseCreated {
            get {
                return _lblSELVETIADatabaseCreated;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _lblSELVETIADatabaseCreated = value;
            }
        }

        internal virtual RadLabel lbUserDatabaseCreated {
            get {
                return _lbUserDatabaseCreated;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _lbUserDatabaseCreated = value;
            }
        }

        internal virtual RadLabel lbSELVETIADb {
            get {
                return _lbSELVETIADb;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _lbSELVETIADb = value;
            }
        }

        internal virtual RadLabel lbCompanyDB {
            get {
                return _lbCompanyDB;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _lbCompanyDB = value;
            }
        }

        internal virtual TableLayoutPanel TableLayoutPanel4 {
            get {
                return _TableLayoutPanel4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _TableLayoutPanel4 = value;
            }
        }

        internal virtual RadSeparator RadSeparator3 {
            get {
                return _RadSeparator3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _RadSeparator3 = value;
            }
        }

        internal virtual RadListView lvTables {
            get {
                return _lvTables;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                var value0 = new ListViewVisualItemEventHandler(lvTables_VisualItemFormatting);
                if (_lvTables is object) {
                    _lvTables.VisualItemFormatting -= value0;
                }

                _lvTables = value;
                if (_lvTables is object) {
                    _lvTables.VisualItemFormatting += value0;
                }
            }
        }

        internal virtual RadListView lvMessages {
            get {
                return _lvMessages;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                var value0 = new ListViewVisualItemCreatingEventHandler(lvMessages_VisualItemCreating);
                var value1 = new ListViewVisualItemEventHandler(lvMessages_VisualItemFormatting);
                if (_lvMessages is object) {
                    _lvMessages.VisualItemCreating -= value0;
                    _lvMessages.VisualItemFormatting -= value1;
                }

                _lvMessages = value;
                if (_lvMessages is object) {
                    _lvMessages.VisualItemCreating += value0;
                    _lvMessages.VisualItemFormatting += value1;
                }
            }
        }

        internal virtual TableLayoutPanel TableLayoutPanel5 {
            get {
                return _TableLayoutPanel5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _TableLayoutPanel5 = value;
            }
        }

        internal virtual RadLabel lblInstructions {
            get {
                return _lblInstructions;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _lblInstructions = value;
            }
        }

        internal virtual TableLayoutPanel TableLayoutPanel6 {
            get {
                return _TableLayoutPanel6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _TableLayoutPanel6 = value;
            }
        }

        internal virtual RadButton btnAuthhorize {
            get {
                return _btnAuthhorize;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                var value0 = new EventHandler(btnAuthhorize_Click);
                if (_btnAuthhorize is object) {
                    _btnAuthhorize.Click -= value0;
                }

                _btnAuthhorize = value;
                if (_btnAuthhorize is object) {
                    _btnAuthhorize.Click += value0;
                }
            }
        }

        internal virtual RadButton btnPrint {
            get {
                return _btnPrint;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                var value0 = new EventHandler(btnPrint_Click);
                if (_btnPrint is object) {
                    _btnPrint.Click -= value0;
                }

                _btnPrint = value;
                if (_btnPrint is object) {
                    _btnPrint.Click += value0;
                }
            }
        }

        internal virtual PrintDialog PrintDialog1 {
            get {
                return _PrintDialog1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _PrintDialog1 = value;
            }
        }

        internal virtual myRichTextBoxEx MyRichTextBoxEx1 {
            get {
                return _MyRichTextBoxEx1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _MyRichTextBoxEx1 = value;
            }
        }

        internal virtual RadPanel RadPanel1 {
            get {
                return _RadPanel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _RadPanel1 = value;
            }
        }

        internal virtual RadLabel lblOpeningCompanyFile {
            get {
                return _lblOpeningCompanyFile;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _lblOpeningCompanyFile = value;
            }
        }

        internal virtual RadTextBox txtDFQ {
            get {
                return _txtDFQ;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                var value0 = new EventHandler(txtDFQ_TextChanged);
                if (_txtDFQ is object) {
                    _txtDFQ.TextChanged -= value0;
                }

                _txtDFQ = value;
                if (_txtDFQ is object) {
                    _txtDFQ.TextChanged += value0;
                }
            }
        }

        internal virtual RadTrackBar TrackBarAuthPauseTime {
            get {
                return _TrackBarAuthPauseTime;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler value0 = new EventHandler(TrackBarAuthPauseTime_ValueChanged);
                if (_TrackBarAuthPauseTime is object) {
                    _TrackBarAuthPauseTime.ValueChanged -= value0;
                }

                _TrackBarAuthPauseTime = value;
                if (_TrackBarAuthPauseTime is object) {
                    _TrackBarAuthPauseTime.ValueChanged += value0;
                }
            }
        }

        internal virtual RadLabel LblPauseTime {
            get {
                return _LblPauseTime;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _LblPauseTime = value;
            }
        }


        private void CreateDatabase_Load(object sender, EventArgs e) {
            lblHeader.BackColor = modUI.FormHeaderRGB();
            lblHeader.Text = "<html><span><font=Arial><Color=White><size=18>SQL Server - Create New Database Or Connect To Existing</span><span></html>";
            lblInstructions.BackColor = modUI.FormHeaderRGB();
            lblInstructions.Text = "<html><span><font=Arial><Color=White><size=16>Instructions</span><span></html>";
            rbCreate.CheckState = CheckState.Checked;
            lblActionHelp.Text = GetActionHelp();
            btnCreateNewDatabase.Enabled = false;
            SetConnectionForDev();
            MyRichTextBoxEx1.Rtf = modEmbeddedResources.GetEmbeddedResource("SELVETIA.dbSetupInstructions2.rtf");
            MyRichTextBoxEx1.ZoomFactor = 2.0f;
            LblPauseTime.Text = $"QuickBooks Opening Pause Time {TrackBarAuthPauseTime.Value} Seconds";
            bool attached = Debugger.IsAttached;
            if (attached) {
                txtServerName.Text = "devsql2.example";
            }
        }

        private void SetConnectionForDev() {
            bool attached = Debugger.IsAttached;
            if (attached) {
                var devComputer = Operators.CompareString(modCommon._ComputerName, "devpc2.example", false) == 0 | Operators.CompareString(modCommon._ComputerName, "devsql1.example", false) == 0;
                if (devComputer) {
                    txtServerName.Text = "devsql1.example";
                    txtLogin.Text = "sa";
                    txtPassword.Text = "<password>";
                }
                else {
                    txtServerName.Text = "";
                    txtLogin.Text = "";
                    txtPassword.Text = "";
                }
            }
        }

        private void rbCreate_CheckStateChanged(object sender, EventArgs e) {
            bool check = rbCreate.IsChecked;
            if (check) {
                UsingAzure = false;
                lblNameOfNewDatabase.Visible = true;
                lblSelectDatabase.Visible = false;
                txtDatabaseNameNew.Visible = true;
                cboDatabases.Visible = false;
                btnCreateNewDatabase.Text = "Authenticate && Create New Database";
                btnCreateNewDatabase.Image = My.Resources.Resources.Database_Add;
                lblActionHelp.Text = GetActionHelp();
                MyRichTextBoxEx1.Rtf = modEmbeddedResources.GetEmbeddedResource("SELVETIA.dbSetupInstructions2.rtf");
            }
        }
    }
}
