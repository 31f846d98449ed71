using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class AddEdit_LastUsedConnection : Telerik.WinControls.UI.RadForm
    {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private System.ComponentModel.IContainer components;
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            btnSave = new Telerik.WinControls.UI.RadButton();
            btnCancel = new Telerik.WinControls.UI.RadButton();
            tlpMain = new System.Windows.Forms.TableLayoutPanel();
            tlpFooter = new System.Windows.Forms.TableLayoutPanel();
            tlpFields = new System.Windows.Forms.TableLayoutPanel();
            lblCompanyName = new Telerik.WinControls.UI.RadLabel();
            txtCompanyName = new Telerik.WinControls.UI.RadTextBox();
            lblSQLServerName = new Telerik.WinControls.UI.RadLabel();
            txtSQLServerName = new Telerik.WinControls.UI.RadTextBox();
            lblDatabaseName = new Telerik.WinControls.UI.RadLabel();
            txtDatabaseName = new Telerik.WinControls.UI.RadTextBox();
            lblConnectionFileName = new Telerik.WinControls.UI.RadLabel();
            txtConnectionFileName = new Telerik.WinControls.UI.RadTextBox();
            lblCompanyFileName = new Telerik.WinControls.UI.RadLabel();
            TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            txtCompanyFileName = new Telerik.WinControls.UI.RadTextBox();
            btnSelectFile = new Telerik.WinControls.UI.RadButton();
            lblHeader = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)btnSave).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnCancel).BeginInit();
            tlpMain.SuspendLayout();
            tlpFooter.SuspendLayout();
            tlpFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)lblCompanyName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCompanyName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblSQLServerName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSQLServerName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblDatabaseName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDatabaseName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblConnectionFileName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtConnectionFileName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblCompanyFileName).BeginInit();
            TableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtCompanyFileName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnSelectFile).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblHeader).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // btnSave
            // 
            btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            btnSave.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnSave.Image = My.Resources.Resources.Accept;
            btnSave.Location = new System.Drawing.Point(296, 0);
            btnSave.Margin = new System.Windows.Forms.Padding(0);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(140, 34);
            btnSave.TabIndex = 0;
            btnSave.Text = "Save";
            btnSave.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // btnCancel
            // 
            btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            btnCancel.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnCancel.Image = My.Resources.Resources.Cancel;
            btnCancel.Location = new System.Drawing.Point(436, 0);
            btnCancel.Margin = new System.Windows.Forms.Padding(0);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(140, 34);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "Cancel";
            btnCancel.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            tlpMain.Controls.Add(tlpFooter, 0, 2);
            tlpMain.Controls.Add(tlpFields, 0, 1);
            tlpMain.Controls.Add(lblHeader, 0, 0);
            tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(0, 0);
            tlpMain.Margin = new System.Windows.Forms.Padding(0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 3;
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50f));
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34f));
            tlpMain.Size = new System.Drawing.Size(576, 267);
            tlpMain.TabIndex = 2;
            // 
            // tlpFooter
            // 
            tlpFooter.ColumnCount = 3;
            tlpFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            tlpFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140f));
            tlpFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140f));
            tlpFooter.Controls.Add(btnSave, 1, 0);
            tlpFooter.Controls.Add(btnCancel, 2, 0);
            tlpFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpFooter.Location = new System.Drawing.Point(0, 233);
            tlpFooter.Margin = new System.Windows.Forms.Padding(0);
            tlpFooter.Name = "tlpFooter";
            tlpFooter.RowCount = 1;
            tlpFooter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            tlpFooter.Size = new System.Drawing.Size(576, 34);
            tlpFooter.TabIndex = 0;
            // 
            // tlpFields
            // 
            tlpFields.ColumnCount = 2;
            tlpFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160f));
            tlpFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            tlpFields.Controls.Add(lblCompanyName, 0, 0);
            tlpFields.Controls.Add(txtCompanyName, 1, 0);
            tlpFields.Controls.Add(lblSQLServerName, 0, 1);
            tlpFields.Controls.Add(txtSQLServerName, 1, 1);
            tlpFields.Controls.Add(lblDatabaseName, 0, 2);
            tlpFields.Controls.Add(txtDatabaseName, 1, 2);
            tlpFields.Controls.Add(lblConnectionFileName, 0, 3);
            tlpFields.Controls.Add(txtConnectionFileName, 1, 3);
            tlpFields.Controls.Add(lblCompanyFileName, 0, 4);
            tlpFields.Controls.Add(TableLayoutPanel1, 1, 4);
            tlpFields.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpFields.Location = new System.Drawing.Point(0, 50);
            tlpFields.Margin = new System.Windows.Forms.Padding(0);
            tlpFields.Name = "tlpFields";
            tlpFields.RowCount = 6;
            tlpFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28f));
            tlpFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28f));
            tlpFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28f));
            tlpFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28f));
            tlpFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28f));
            tlpFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28f));
            tlpFields.Size = new System.Drawing.Size(576, 183);
            tlpFields.TabIndex = 1;
            // 
            // lblCompanyName
            // 
            lblCompanyName.AutoSize = false;
            lblCompanyName.Dock = System.Windows.Forms.DockStyle.Fill;
            lblCompanyName.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblCompanyName.Location = new System.Drawing.Point(0, 0);
            lblCompanyName.Margin = new System.Windows.Forms.Padding(0);
            lblCompanyName.Name = "lblCompanyName";
            lblCompanyName.Size = new System.Drawing.Size(160, 28);
            lblCompanyName.TabIndex = 101;
            lblCompanyName.Text = "Company Name";
            // 
            // txtCompanyName
            // 
            txtCompanyName.Dock = System.Windows.Forms.DockStyle.Fill;
            txtCompanyName.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtCompanyName.Location = new System.Drawing.Point(160, 0);
            txtCompanyName.Margin = new System.Windows.Forms.Padding(0);
            txtCompanyName.Name = "txtCompanyName";
            txtCompanyName.Size = new System.Drawing.Size(416, 28);
            txtCompanyName.TabIndex = 0;
            // 
            // lblSQLServerName
            // 
            lblSQLServerName.AutoSize = false;
            lblSQLServerName.Dock = System.Windows.Forms.DockStyle.Fill;
            lblSQLServerName.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSQLServerName.Location = new System.Drawing.Point(0, 28);
            lblSQLServerName.Margin = new System.Windows.Forms.Padding(0);
            lblSQLServerName.Name = "lblSQLServerName";
            lblSQLServerName.Size = new System.Drawing.Size(160, 28);
            lblSQLServerName.TabIndex = 102;
            lblSQLServerName.Text = "SQL Server Name";
            // 
            // txtSQLServerName
            // 
            txtSQLServerName.Dock = System.Windows.Forms.DockStyle.Fill;
            txtSQLServerName.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtSQLServerName.Location = new System.Drawing.Point(160, 28);
            txtSQLServerName.Margin = new System.Windows.Forms.Padding(0);
            txtSQLServerName.Name = "txtSQLServerName";
            txtSQLServerName.ReadOnly = true;
            txtSQLServerName.Size = new System.Drawing.Size(416, 28);
            txtSQLServerName.TabIndex = 1;
            // 
            // lblDatabaseName
            // 
            lblDatabaseName.AutoSize = false;
            lblDatabaseName.Dock = System.Windows.Forms.DockStyle.Fill;
            lblDatabaseName.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblDatabaseName.Location = new System.Drawing.Point(0, 56);
            lblDatabaseName.Margin = new System.Windows.Forms.Padding(0);
            lblDatabaseName.Name = "lblDatabaseName";
            lblDatabaseName.Size = new System.Drawing.Size(160, 28);
            lblDatabaseName.TabIndex = 103;
            lblDatabaseName.Text = "Database Name";
            // 
            // txtDatabaseName
            // 
            txtDatabaseName.Dock = System.Windows.Forms.DockStyle.Fill;
            txtDatabaseName.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtDatabaseName.Location = new System.Drawing.Point(160, 56);
            txtDatabaseName.Margin = new System.Windows.Forms.Padding(0);
            txtDatabaseName.Name = "txtDatabaseName";
            txtDatabaseName.ReadOnly = true;
            txtDatabaseName.Size = new System.Drawing.Size(416, 28);
            txtDatabaseName.TabIndex = 2;
            // 
            // lblConnectionFileName
            // 
            lblConnectionFileName.AutoSize = false;
            lblConnectionFileName.Dock = System.Windows.Forms.DockStyle.Fill;
            lblConnectionFileName.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblConnectionFileName.Location = new System.Drawing.Point(0, 84);
            lblConnectionFileName.Margin = new System.Windows.Forms.Padding(0);
            lblConnectionFileName.Name = "lblConnectionFileName";
            lblConnectionFileName.Size = new System.Drawing.Size(160, 28);
            lblConnectionFileName.TabIndex = 104;
            lblConnectionFileName.Text = "Connection File Name";
            // 
            // txtConnectionFileName
            // 
            txtConnectionFileName.BackColor = System.Drawing.Color.LemonChiffon;
            txtConnectionFileName.Dock = System.Windows.Forms.DockStyle.Fill;
            txtConnectionFileName.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtConnectionFileName.Location = new System.Drawing.Point(160, 84);
            txtConnectionFileName.Margin = new System.Windows.Forms.Padding(0);
            txtConnectionFileName.Name = "txtConnectionFileName";
            txtConnectionFileName.Size = new System.Drawing.Size(416, 28);
            txtConnectionFileName.TabIndex = 3;
            // 
            // lblCompanyFileName
            // 
            lblCompanyFileName.AutoSize = false;
            lblCompanyFileName.Dock = System.Windows.Forms.DockStyle.Fill;
            lblCompanyFileName.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblCompanyFileName.Location = new System.Drawing.Point(0, 112);
            lblCompanyFileName.Margin = new System.Windows.Forms.Padding(0);
            lblCompanyFileName.Name = "lblCompanyFileName";
            lblCompanyFileName.Size = new System.Drawing.Size(160, 28);
            lblCompanyFileName.TabIndex = 105;
            lblCompanyFileName.Text = "Company File";
            // 
            // TableLayoutPanel1
            // 
            TableLayoutPanel1.ColumnCount = 2;
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32f));
            TableLayoutPanel1.Controls.Add(txtCompanyFileName, 0, 0);
            TableLayoutPanel1.Controls.Add(btnSelectFile, 1, 0);
            TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanel1.Location = new System.Drawing.Point(160, 112);
            TableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            TableLayoutPanel1.Name = "TableLayoutPanel1";
            TableLayoutPanel1.RowCount = 1;
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            TableLayoutPanel1.Size = new System.Drawing.Size(416, 28);
            TableLayoutPanel1.TabIndex = 106;
            // 
            // txtCompanyFileName
            // 
            txtCompanyFileName.BackColor = System.Drawing.Color.LemonChiffon;
            txtCompanyFileName.Dock = System.Windows.Forms.DockStyle.Fill;
            txtCompanyFileName.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtCompanyFileName.Location = new System.Drawing.Point(0, 0);
            txtCompanyFileName.Margin = new System.Windows.Forms.Padding(0);
            txtCompanyFileName.Name = "txtCompanyFileName";
            txtCompanyFileName.Size = new System.Drawing.Size(384, 28);
            txtCompanyFileName.TabIndex = 4;
            // 
            // btnSelectFile
            // 
            btnSelectFile.Dock = System.Windows.Forms.DockStyle.Fill;
            btnSelectFile.Location = new System.Drawing.Point(384, 0);
            btnSelectFile.Margin = new System.Windows.Forms.Padding(0);
            btnSelectFile.Name = "btnSelectFile";
            btnSelectFile.Size = new System.Drawing.Size(32, 28);
            btnSelectFile.TabIndex = 5;
            btnSelectFile.Text = ". . .";
            // 
            // lblHeader
            // 
            lblHeader.AutoSize = false;
            lblHeader.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            lblHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            lblHeader.Font = new System.Drawing.Font("Arial", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblHeader.Location = new System.Drawing.Point(0, 0);
            lblHeader.Margin = new System.Windows.Forms.Padding(0);
            lblHeader.Name = "lblHeader";
            lblHeader.Size = new System.Drawing.Size(576, 50);
            lblHeader.TabIndex = 2;
            lblHeader.Text = "Header";
            // 
            // AddEdit_LastUsedConnection
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(576, 267);
            Controls.Add(tlpMain);
            Name = "AddEdit_LastUsedConnection";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Edit Connection";
            ((System.ComponentModel.ISupportInitialize)btnSave).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnCancel).EndInit();
            tlpMain.ResumeLayout(false);
            tlpFooter.ResumeLayout(false);
            tlpFields.ResumeLayout(false);
            tlpFields.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)lblCompanyName).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCompanyName).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblSQLServerName).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSQLServerName).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblDatabaseName).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDatabaseName).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblConnectionFileName).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtConnectionFileName).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblCompanyFileName).EndInit();
            TableLayoutPanel1.ResumeLayout(false);
            TableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtCompanyFileName).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnSelectFile).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblHeader).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadButton _btnSave;

        internal virtual Telerik.WinControls.UI.RadButton btnSave
        {
            get
            {
                return _btnSave;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__btnSave = _btnSave;
                if (withEventsField__btnSave is not null)
                {
                    withEventsField__btnSave.Click -= BtnSave_Click;
                    withEventsField__btnSave.ScreenTipNeeded -= btnSave_ScreenTipNeeded;
                }

                _btnSave = value;
                withEventsField__btnSave = _btnSave;
                if (withEventsField__btnSave is not null)
                {
                    withEventsField__btnSave.Click += BtnSave_Click;
                    withEventsField__btnSave.ScreenTipNeeded += btnSave_ScreenTipNeeded;
                }
            }
        }

        private Telerik.WinControls.UI.RadButton _btnCancel;

        internal virtual Telerik.WinControls.UI.RadButton btnCancel
        {
            get
            {
                return _btnCancel;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__btnCancel = _btnCancel;
                if (withEventsField__btnCancel is not null)
                {
                    withEventsField__btnCancel.Click -= BtnCancel_Click;
                    withEventsField__btnCancel.ScreenTipNeeded -= btnCancel_ScreenTipNeeded;
                }

                _btnCancel = value;
                withEventsField__btnCancel = _btnCancel;
                if (withEventsField__btnCancel is not null)
                {
                    withEventsField__btnCancel.Click += BtnCancel_Click;
                    withEventsField__btnCancel.ScreenTipNeeded += btnCancel_ScreenTipNeeded;
                }
            }
        }

        private System.Windows.Forms.TableLayoutPanel _tlpMain;

        internal virtual System.Windows.Forms.TableLayoutPanel tlpMain
        {
            get
            {
                return _tlpMain;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _tlpMain = value;
            }
        }

        private System.Windows.Forms.TableLayoutPanel _tlpFooter;

        internal virtual System.Windows.Forms.TableLayoutPanel tlpFooter
        {
            get
            {
                return _tlpFooter;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _tlpFooter = value;
            }
        }

        private System.Windows.Forms.TableLayoutPanel _tlpFields;

        internal virtual System.Windows.Forms.TableLayoutPanel tlpFields
        {
            get
            {
                return _tlpFields;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _tlpFields = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblHeader;

        internal virtual Telerik.WinControls.UI.RadLabel lblHeader
        {
            get
            {
                return _lblHeader;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblHeader = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblCompanyName;

        internal virtual Telerik.WinControls.UI.RadLabel lblCompanyName
        {
            get
            {
                return _lblCompanyName;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblCompanyName = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtCompanyName;

        internal virtual Telerik.WinControls.UI.RadTextBox txtCompanyName
        {
            get
            {
                return _txtCompanyName;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtCompanyName = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblSQLServerName;

        internal virtual Telerik.WinControls.UI.RadLabel lblSQLServerName
        {
            get
            {
                return _lblSQLServerName;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblSQLServerName = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtSQLServerName;

        internal virtual Telerik.WinControls.UI.RadTextBox txtSQLServerName
        {
            get
            {
                return _txtSQLServerName;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtSQLServerName = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblDatabaseName;

        internal virtual Telerik.WinControls.UI.RadLabel lblDatabaseName
        {
            get
            {
                return _lblDatabaseName;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblDatabaseName = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtDatabaseName;

        internal virtual Telerik.WinControls.UI.RadTextBox txtDatabaseName
        {
            get
            {
                return _txtDatabaseName;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtDatabaseName = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblConnectionFileName;

        internal virtual Telerik.WinControls.UI.RadLabel lblConnectionFileName
        {
            get
            {
                return _lblConnectionFileName;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblConnectionFileName = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtConnectionFileName;

        internal virtual Telerik.WinControls.UI.RadTextBox txtConnectionFileName
        {
            get
            {
                return _txtConnectionFileName;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtConnectionFileName = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblCompanyFileName;

        internal virtual Telerik.WinControls.UI.RadLabel lblCompanyFileName
        {
            get
            {
                return _lblCompanyFileName;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblCompanyFileName = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtCompanyFileName;

        internal virtual Telerik.WinControls.UI.RadTextBox txtCompanyFileName
        {
            get
            {
                return _txtCompanyFileName;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtCompanyFileName = value;
            }
        }

        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel1;

        internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel1
        {
            get
            {
                return _TableLayoutPanel1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel1 = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnSelectFile;

        internal virtual Telerik.WinControls.UI.RadButton btnSelectFile
        {
            get
            {
                return _btnSelectFile;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__btnSelectFile = _btnSelectFile;
                if (withEventsField__btnSelectFile is not null)
                {
                    withEventsField__btnSelectFile.Click -= btnSelectFile_Click;
                }

                _btnSelectFile = value;
                withEventsField__btnSelectFile = _btnSelectFile;
                if (withEventsField__btnSelectFile is not null)
                {
                    withEventsField__btnSelectFile.Click += btnSelectFile_Click;
                }
            }
        }
    }
}
