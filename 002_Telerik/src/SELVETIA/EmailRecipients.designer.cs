namespace SELVETIA {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using global::Microsoft.VisualBasic.CompilerServices;
    
    
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class EmailRecipients : global::Telerik.WinControls.UI.RadForm {
        private global::System.ComponentModel.IContainer components;

        public EmailRecipients() : 
                base() {
            this.Load += new System.EventHandler(this.EmailRecipients_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EmailRecipients_FormClosing);
            ID = 0;
            this.InitializeComponent();

        }
        
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && (this.components != null)) {
                    this.components.Dispose();
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }
        
        // NOTE: The following procedure is required by the Telerik Designer
        // It can be modified using the Telerik Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent() {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(EmailRecipients));
            this.btnCancel = new global::Telerik.WinControls.UI.RadButton();
            this.btnSave = new global::Telerik.WinControls.UI.RadButton();
            this.txtEmail = new global::Telerik.WinControls.UI.RadTextBox();
            this.txtLastName = new global::Telerik.WinControls.UI.RadTextBox();
            this.txtFirstName = new global::Telerik.WinControls.UI.RadTextBox();
            this.chkEmailRecipient = new global::Telerik.WinControls.UI.RadCheckBox();
            this.RadLabel3 = new global::Telerik.WinControls.UI.RadLabel();
            this.RadLabel2 = new global::Telerik.WinControls.UI.RadLabel();
            this.RadLabel1 = new global::Telerik.WinControls.UI.RadLabel();
            this.TableLayoutPanel2 = new global::System.Windows.Forms.TableLayoutPanel();
            this.TableLayoutPanel3 = new global::System.Windows.Forms.TableLayoutPanel();
            this.TableLayoutPanel4 = new global::System.Windows.Forms.TableLayoutPanel();
            this.lblHeader = new global::Telerik.WinControls.UI.RadLabel();
            ((global::System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtEmail)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtLastName)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtFirstName)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chkEmailRecipient)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadLabel3)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadLabel2)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadLabel1)).BeginInit();
            this.TableLayoutPanel2.SuspendLayout();
            this.TableLayoutPanel3.SuspendLayout();
            this.TableLayoutPanel4.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.lblHeader)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new global::System.Drawing.Font("Arial", 11.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Image = global::SELVETIA.My.Resources.Resources.Cancel;
            this.btnCancel.Location = new global::System.Drawing.Point(407, 0);
            this.btnCancel.Margin = new global::System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new global::System.Drawing.Size(120, 32);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.TextAlignment = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;

            // btnSave
            // 
            this.btnSave.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Font = new global::System.Drawing.Font("Arial", 11.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = global::SELVETIA.My.Resources.Resources.Accept;
            this.btnSave.Location = new global::System.Drawing.Point(287, 0);
            this.btnSave.Margin = new global::System.Windows.Forms.Padding(0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new global::System.Drawing.Size(120, 32);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "&Save";
            this.btnSave.TextAlignment = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;

            // txtEmail
            // 
            this.txtEmail.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.txtEmail.Font = new global::System.Drawing.Font("Arial", 11.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmail.Location = new global::System.Drawing.Point(143, 59);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new global::System.Drawing.Size(381, 23);
            this.txtEmail.TabIndex = 2;
            // 
            // txtLastName
            // 
            this.txtLastName.Font = new global::System.Drawing.Font("Arial", 11.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLastName.Location = new global::System.Drawing.Point(143, 31);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new global::System.Drawing.Size(192, 22);
            this.txtLastName.TabIndex = 1;
            // 
            // txtFirstName
            // 
            this.txtFirstName.Font = new global::System.Drawing.Font("Arial", 11.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFirstName.Location = new global::System.Drawing.Point(143, 3);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new global::System.Drawing.Size(116, 22);
            this.txtFirstName.TabIndex = 0;
            // 
            // chkEmailRecipient
            // 
            this.chkEmailRecipient.Font = new global::System.Drawing.Font("Arial", 11.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEmailRecipient.Location = new global::System.Drawing.Point(143, 87);
            this.chkEmailRecipient.Name = "chkEmailRecipient";
            this.chkEmailRecipient.Size = new global::System.Drawing.Size(125, 24);
            this.chkEmailRecipient.TabIndex = 3;

            this.chkEmailRecipient.Text = "Email Recipient";
            
            
            // RadLabel3
            // 
            this.RadLabel3.AutoSize = false;
            this.RadLabel3.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.RadLabel3.Font = new global::System.Drawing.Font("Arial", 11.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadLabel3.Location = new global::System.Drawing.Point(3, 59);
            this.RadLabel3.Name = "RadLabel3";
            this.RadLabel3.Size = new global::System.Drawing.Size(134, 22);
            this.RadLabel3.TabIndex = 2;
            this.RadLabel3.Text = "Email Address";
            // 
            // RadLabel2
            // 
            this.RadLabel2.AutoSize = false;
            this.RadLabel2.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.RadLabel2.Font = new global::System.Drawing.Font("Arial", 11.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadLabel2.Location = new global::System.Drawing.Point(3, 31);
            this.RadLabel2.Name = "RadLabel2";
            this.RadLabel2.Size = new global::System.Drawing.Size(134, 22);
            this.RadLabel2.TabIndex = 1;
            this.RadLabel2.Text = "Last Name";
            // 
            // RadLabel1
            // 
            this.RadLabel1.AutoSize = false;
            this.RadLabel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.RadLabel1.Font = new global::System.Drawing.Font("Arial", 11.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadLabel1.Location = new global::System.Drawing.Point(3, 3);
            this.RadLabel1.Name = "RadLabel1";
            this.RadLabel1.Size = new global::System.Drawing.Size(134, 22);
            this.RadLabel1.TabIndex = 0;
            this.RadLabel1.Text = "First Name";
            // 
            // TableLayoutPanel2
            // 
            this.TableLayoutPanel2.ColumnCount = 1;
            this.TableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel2.Controls.Add(this.TableLayoutPanel3, 0, 1);
            this.TableLayoutPanel2.Controls.Add(this.TableLayoutPanel4, 0, 2);
            this.TableLayoutPanel2.Controls.Add(this.lblHeader, 0, 0);
            this.TableLayoutPanel2.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel2.Location = new global::System.Drawing.Point(0, 0);
            this.TableLayoutPanel2.Margin = new global::System.Windows.Forms.Padding(0);
            this.TableLayoutPanel2.Name = "TableLayoutPanel2";
            this.TableLayoutPanel2.RowCount = 3;
            this.TableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 32F));
            this.TableLayoutPanel2.Size = new global::System.Drawing.Size(527, 237);
            this.TableLayoutPanel2.TabIndex = 4;
            // 
            // TableLayoutPanel3
            // 
            this.TableLayoutPanel3.ColumnCount = 2;
            this.TableLayoutPanel3.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 140F));
            this.TableLayoutPanel3.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel3.Controls.Add(this.chkEmailRecipient, 1, 3);
            this.TableLayoutPanel3.Controls.Add(this.txtEmail, 1, 2);
            this.TableLayoutPanel3.Controls.Add(this.RadLabel1, 0, 0);
            this.TableLayoutPanel3.Controls.Add(this.txtLastName, 1, 1);
            this.TableLayoutPanel3.Controls.Add(this.RadLabel2, 0, 1);
            this.TableLayoutPanel3.Controls.Add(this.txtFirstName, 1, 0);
            this.TableLayoutPanel3.Controls.Add(this.RadLabel3, 0, 2);
            this.TableLayoutPanel3.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel3.Location = new global::System.Drawing.Point(0, 40);
            this.TableLayoutPanel3.Margin = new global::System.Windows.Forms.Padding(0);
            this.TableLayoutPanel3.Name = "TableLayoutPanel3";
            this.TableLayoutPanel3.RowCount = 4;
            this.TableLayoutPanel3.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 28F));
            this.TableLayoutPanel3.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 28F));
            this.TableLayoutPanel3.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 28F));
            this.TableLayoutPanel3.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel3.Size = new global::System.Drawing.Size(527, 165);
            this.TableLayoutPanel3.TabIndex = 0;
            // 
            // TableLayoutPanel4
            // 
            this.TableLayoutPanel4.ColumnCount = 3;
            this.TableLayoutPanel4.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel4.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 120F));
            this.TableLayoutPanel4.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 120F));
            this.TableLayoutPanel4.Controls.Add(this.btnCancel, 2, 0);
            this.TableLayoutPanel4.Controls.Add(this.btnSave, 1, 0);
            this.TableLayoutPanel4.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel4.Location = new global::System.Drawing.Point(0, 205);
            this.TableLayoutPanel4.Margin = new global::System.Windows.Forms.Padding(0);
            this.TableLayoutPanel4.Name = "TableLayoutPanel4";
            this.TableLayoutPanel4.RowCount = 1;
            this.TableLayoutPanel4.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel4.Size = new global::System.Drawing.Size(527, 32);
            this.TableLayoutPanel4.TabIndex = 1;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = false;
            this.lblHeader.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lblHeader.Location = new global::System.Drawing.Point(0, 0);
            this.lblHeader.Margin = new global::System.Windows.Forms.Padding(0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Padding = new global::System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lblHeader.Size = new global::System.Drawing.Size(527, 40);
            this.lblHeader.TabIndex = 2;
            this.lblHeader.Text = "RadLabel4";
            // 
            // EmailRecipients
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(527, 237);
            this.ControlBox = false;
            this.Controls.Add(this.TableLayoutPanel2);
            this.Font = new global::System.Drawing.Font("Arial", 11.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new global::System.Drawing.Size(455, 202);
            this.Name = "EmailRecipients";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Email Recipients";
            ((global::System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtEmail)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtLastName)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtFirstName)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chkEmailRecipient)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadLabel3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadLabel2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.RadLabel1)).EndInit();
            this.TableLayoutPanel2.ResumeLayout(false);
            this.TableLayoutPanel3.ResumeLayout(false);
            this.TableLayoutPanel3.PerformLayout();
            this.TableLayoutPanel4.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.lblHeader)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        private global::Telerik.WinControls.UI.RadButton _btnSave;
        
        internal virtual global::Telerik.WinControls.UI.RadButton btnSave {
            get {
                return this._btnSave;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value1 = new System.EventHandler(this.btnSave_Click);
                if ((this._btnSave != null)) {
                    this._btnSave.Click -= value1;
                }
                this._btnSave = value;
                if ((this._btnSave != null)) {
                    this._btnSave.Click += value1;
                }
            }
        }
        private global::Telerik.WinControls.UI.RadButton _btnCancel;
        
        internal virtual global::Telerik.WinControls.UI.RadButton btnCancel {
            get {
                return this._btnCancel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value1 = new System.EventHandler(this.btnCancel_Click);
                if ((this._btnCancel != null)) {
                    this._btnCancel.Click -= value1;
                }
                this._btnCancel = value;
                if ((this._btnCancel != null)) {
                    this._btnCancel.Click += value1;
                }
            }
        }
        private global::Telerik.WinControls.UI.RadCheckBox _chkEmailRecipient;
        
        internal virtual global::Telerik.WinControls.UI.RadCheckBox chkEmailRecipient {
            get {
                return this._chkEmailRecipient;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._chkEmailRecipient = value;
            }
        }
        private global::Telerik.WinControls.UI.RadLabel _RadLabel3;
        
        internal virtual global::Telerik.WinControls.UI.RadLabel RadLabel3 {
            get {
                return this._RadLabel3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._RadLabel3 = value;
            }
        }
        private global::Telerik.WinControls.UI.RadLabel _RadLabel2;
        
        internal virtual global::Telerik.WinControls.UI.RadLabel RadLabel2 {
            get {
                return this._RadLabel2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._RadLabel2 = value;
            }
        }
        private global::Telerik.WinControls.UI.RadLabel _RadLabel1;
        
        internal virtual global::Telerik.WinControls.UI.RadLabel RadLabel1 {
            get {
                return this._RadLabel1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._RadLabel1 = value;
            }
        }
        private global::Telerik.WinControls.UI.RadTextBox _txtEmail;
        
        internal virtual global::Telerik.WinControls.UI.RadTextBox txtEmail {
            get {
                return this._txtEmail;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._txtEmail = value;
            }
        }
        private global::Telerik.WinControls.UI.RadTextBox _txtLastName;
        
        internal virtual global::Telerik.WinControls.UI.RadTextBox txtLastName {
            get {
                return this._txtLastName;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._txtLastName = value;
            }
        }
        private global::Telerik.WinControls.UI.RadTextBox _txtFirstName;
        
        internal virtual global::Telerik.WinControls.UI.RadTextBox txtFirstName {
            get {
                return this._txtFirstName;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._txtFirstName = value;
            }
        }
        private global::System.Windows.Forms.TableLayoutPanel _TableLayoutPanel2;
        
        internal virtual global::System.Windows.Forms.TableLayoutPanel TableLayoutPanel2 {
            get {
                return this._TableLayoutPanel2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._TableLayoutPanel2 = value;
            }
        }
        private global::System.Windows.Forms.TableLayoutPanel _TableLayoutPanel3;
        
        internal virtual global::System.Windows.Forms.TableLayoutPanel TableLayoutPanel3 {
            get {
                return this._TableLayoutPanel3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._TableLayoutPanel3 = value;
            }
        }
        private global::System.Windows.Forms.TableLayoutPanel _TableLayoutPanel4;
        
        internal virtual global::System.Windows.Forms.TableLayoutPanel TableLayoutPanel4 {
            get {
                return this._TableLayoutPanel4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                this._TableLayoutPanel4 = value;
            }
        }
        private global::Telerik.WinControls.UI.RadLabel _lblHeader;
        
        internal virtual global::Telerik.WinControls.UI.RadLabel lblHeader {
            get {
                return this._lblHeader;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                System.Windows.Forms.MouseEventHandler value1 = new System.Windows.Forms.MouseEventHandler(this.lblHeader_MouseDown);
                if ((this._lblHeader != null)) {
                    this._lblHeader.MouseDown -= value1;
                }
                this._lblHeader = value;
                if ((this._lblHeader != null)) {
                    this._lblHeader.MouseDown += value1;
                }
            }
        }
        
        private void lblHeader_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            if ((e.Button == System.Windows.Forms.MouseButtons.Left)) {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        //Needed to move the form without borders and without using the Caption
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        protected override CreateParams CreateParams {
            // THIS IS FOR SHADOW
            get {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= CS_DROPSHADOW;
                return cp;
            }
        }

        private const int CS_DROPSHADOW = 0x20000;
        
        public event CloseClickedEventHandler CloseClicked {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.CloseClickedEvent = ((CloseClickedEventHandler)(global::System.Delegate.Combine(CloseClickedEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.CloseClickedEvent = ((CloseClickedEventHandler)(global::System.Delegate.Remove(CloseClickedEvent, value)));
            }
        }
        
        public event SaveClickedEventHandler SaveClicked {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.SaveClickedEvent = ((SaveClickedEventHandler)(global::System.Delegate.Combine(SaveClickedEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.SaveClickedEvent = ((SaveClickedEventHandler)(global::System.Delegate.Remove(SaveClickedEvent, value)));
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CloseClickedEventHandler CloseClickedEvent;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SaveClickedEventHandler SaveClickedEvent;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _cnVDB;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private eEditMode _EditMode;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _ID;
        
        internal string cnVDB {
            get {
                return this._cnVDB;
            }
            set {
                this._cnVDB = value;
            }
        }
        
        internal eEditMode EditMode {
            get {
                return this._EditMode;
            }
            set {
                this._EditMode = value;
            }
        }
        
        internal int ID {
            get {
                return this._ID;
            }
            set {
                this._ID = value;
            }
        }
        
        private void EmailRecipients_Load(object sender, EventArgs e) {
            lblHeader.BackColor = modUI.FormHeaderRGB();
            lblHeader.Text =
                "<html>" +
                  "<span>" +
                    "<font=Arial>" +
                      "<Color=White>" +
                        "<size=18>" +
                          "Email Recipient" +
                        "</span>" +
                      "<span>" +
                    "</html>";
            try {
                txtFirstName.Focus();
                if (EditMode == eEditMode.Add) {
                    txtFirstName.Text = "";
                    txtLastName.Text = "";
                    txtEmail.Text = "";
                    chkEmailRecipient.Checked = false;
                }
                else {
                    DAL.VistaDB oDBA = new DAL.VistaDB();
                    oDBA.ConnectionString = cnVDB;
                    oDBA.InitializeLogging(modLogging.ErrorLogFilePath);
                    string strsql = "Select * From EmailAddresses Where ConnectionFileName = " +
                                    modDatabase.SQLText(modClassInitization.oBELNELIXHelper.VDBCNFileName) +
                                    " and id = " + ID;

                    System.Data.DataTable oDR = oDBA.GetDataTable(strsql);
                    oDBA = null;
                    if (oDR != null) {
                        foreach (System.Data.DataRow rw in oDR.Rows) {
                            txtFirstName.Text = rw["firstname"].ToString();
                            txtLastName.Text = rw["lastname"].ToString();
                            txtEmail.Text = rw["emailaddress"].ToString();
                            string strEmail = rw["EmailReports"].ToString();
                            if (strEmail == "True") {
                                chkEmailRecipient.Checked = true;
                            }
                            else {
                                chkEmailRecipient.Checked = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, System.Reflection.MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
            }
            finally {
            }
        }

        private void EmailRecipients_FormClosing(object sender, FormClosingEventArgs e) {
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            Close();
            if ((CloseClickedEvent != null)) {
                CloseClickedEvent();
            }
        }

        private void btnSave_Click(object sender, EventArgs e) {
            try {
                if (ValidateRecipientInfo()) {
                    DAL.VistaDB oDBA = new DAL.VistaDB();
                    oDBA.ConnectionString = cnVDB;
                    oDBA.InitializeLogging(modLogging.ErrorLogFilePath);
                    string strSQL = "";
                    int iChecked = 0;
                    if (chkEmailRecipient.Checked) {
                        iChecked = 1;
                    }
                    if (EditMode == eEditMode.Add) {
                        strSQL = "INSERT INTO EmailAddresses (FirstName, LastName, EmailAddress, EmailReports, SMTP, ConnectionFileName) VALUES ";
                        strSQL = strSQL + "(";
                        strSQL = strSQL + modDatabase.SQLText(txtFirstName.Text);
                        strSQL = strSQL + "," + modDatabase.SQLText(txtLastName.Text);
                        strSQL = strSQL + "," + modDatabase.SQLText(txtEmail.Text);
                        strSQL = strSQL + "," + iChecked;
                        strSQL = strSQL + ", 1 ";
                        strSQL = strSQL + "," + modDatabase.SQLText(modClassInitization.oBELNELIXHelper.VDBCNFileName);
                        strSQL = strSQL + ")";
                    }
                    else {
                        strSQL = "UPDATE EmailAddresses ";
                        strSQL = strSQL + "Set ";
                        strSQL = strSQL + "FirstName = " + modDatabase.SQLText(txtFirstName.Text);
                        strSQL = strSQL + ",LastName = " + modDatabase.SQLText(txtLastName.Text);
                        strSQL = strSQL + ",EmailAddress = " + modDatabase.SQLText(txtEmail.Text);
                        strSQL = strSQL + ",EmailReports = " + iChecked + " ";
                        strSQL = strSQL + "WHERE ConnectionFileName = " +
                                 modDatabase.SQLText(modClassInitization.oBELNELIXHelper.VDBCNFileName) +
                                 " AND id = " + ID;
                    }
                    oDBA.ExecuteNonQuery(strSQL);
                    oDBA = null;
                    this.Cursor = Cursors.Default;
                    if ((SaveClickedEvent != null)) {
                        SaveClickedEvent();
                    }
                    Close();
                }
                else {
                    modTelerikHelper.ShowMessageBox(My.MyProject.Forms.MainForm,
                                    "Validation Failed",
                                    "<html><span style=color:#0000FF;font-family:Arial;>" +
                                      "<size=10>Validation Failed On One Or More Fields<br>" +
                                        "All Fields Are Required." +
                                      "</span></html>",
                                    320,
                                    4,
                                    MessageBoxButtons.OK,
                                    Telerik.WinControls.RadMessageIcon.Error);
                }
            }
            catch (Exception ex) {
                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, System.Reflection.MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
                modTelerikHelper.ShowMessageBox(My.MyProject.Forms.MainForm,
                                "Save Failed",
                                "<html><span style=color:#0000FF;font-family:Arial;>" +
                                  "<size=10>The Email Recipient Could Not Be Saved.<br>" +
                                    "Please Try Again." +
                                  "</span></html>",
                                320,
                                4,
                                MessageBoxButtons.OK,
                                Telerik.WinControls.RadMessageIcon.Error);
            }
            finally {
            }
        }

        private bool ValidateRecipientInfo() {
            bool bRecipientValidated = true;
            try {
                if ((txtFirstName.Text.Length == 0)) {
                    bRecipientValidated = false;
                }
                if ((txtLastName.Text.Length == 0)) {
                    bRecipientValidated = false;
                }
                if ((txtEmail.Text.Length == 0)) {
                    bRecipientValidated = false;
                }
                if ((EmailAddressChecker(txtEmail.Text) == false)) {
                    bRecipientValidated = false;
                }
            }
            catch (Exception ex) {
                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, System.Reflection.MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
            }
            finally {
            }
            return bRecipientValidated;
        }

        public bool EmailAddressChecker(string emailAddress) {
            bool bOK = true;
            return bOK;
        }

        public static bool IsEmailAddress(string pstrEmailAddr) {
            bool functionReturnValue;
            functionReturnValue = System.Text.RegularExpressions.Regex.IsMatch(pstrEmailAddr, "[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?");
            return functionReturnValue;
        }
        
        public delegate void CloseClickedEventHandler();
        
        public delegate void SaveClickedEventHandler();
        
        public enum eEditMode : int{
            
            Add = 0,
            
            Edit = 1,
        }
    }
}
