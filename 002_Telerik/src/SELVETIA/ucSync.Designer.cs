namespace SELVETIA
{
    public partial class ucSync : System.Windows.Forms.UserControl
    {
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition13 = new Telerik.WinControls.UI.TableViewDefinition();
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.TableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeader = new Telerik.WinControls.UI.RadLabel();
            this.gridData = new Telerik.WinControls.UI.RadGridView();
            this.TableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ElapsedTimeTableSync = new TimeElapsed.ElapsedTime();
            this.lblRecordCount = new Telerik.WinControls.UI.RadLabel();
            this.ElapsedTimeTotalSync = new TimeElapsed.ElapsedTime();
            this.ucTableProgressBar = new Telerik.WinControls.UI.RadProgressBar();
            this.TableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.txtSQLRecords = new System.Windows.Forms.TextBox();
            this.txtInserted = new System.Windows.Forms.TextBox();
            this.txtDeleted = new System.Windows.Forms.TextBox();
            this.txtErrors = new System.Windows.Forms.TextBox();
            this.txtRecordsScanned = new System.Windows.Forms.TextBox();
            this.rtbMessages = new System.Windows.Forms.RichTextBox();
            this.MaterialTealTheme1 = new Telerik.WinControls.Themes.MaterialTealTheme();
            this.Office2007BlackTheme1 = new Telerik.WinControls.Themes.Office2007BlackTheme();
            this.tmrCountdown = new System.Windows.Forms.Timer(this.components);
            this.TableLayoutPanel1.SuspendLayout();
            this.TableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridData.MasterTemplate)).BeginInit();
            this.TableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblRecordCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTableProgressBar)).BeginInit();
            this.TableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // TableLayoutPanel1
            // 
            this.TableLayoutPanel1.ColumnCount = 1;
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.TableLayoutPanel1.Controls.Add(this.TableLayoutPanel3, 0, 0);
            this.TableLayoutPanel1.Controls.Add(this.gridData, 0, 1);
            this.TableLayoutPanel1.Controls.Add(this.TableLayoutPanel2, 0, 2);
            this.TableLayoutPanel1.Controls.Add(this.ucTableProgressBar, 0, 3);
            this.TableLayoutPanel1.Controls.Add(this.TableLayoutPanel4, 0, 4);
            this.TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 5;
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50f));
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24f));
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0f));
            this.TableLayoutPanel1.Size = new System.Drawing.Size(600, 600);
            this.TableLayoutPanel1.TabIndex = 2;
            // 
            // TableLayoutPanel3
            // 
            this.TableLayoutPanel3.ColumnCount = 2;
            this.TableLayoutPanel1.SetColumnSpan(this.TableLayoutPanel3, 2);
            this.TableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.TableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36f));
            this.TableLayoutPanel3.Controls.Add(this.lblHeader, 0, 0);
            this.TableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.TableLayoutPanel3.Name = "TableLayoutPanel3";
            this.TableLayoutPanel3.RowCount = 1;
            this.TableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.TableLayoutPanel3.Size = new System.Drawing.Size(600, 50);
            this.TableLayoutPanel3.TabIndex = 5;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = false;
            this.TableLayoutPanel3.SetColumnSpan(this.lblHeader, 2);
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeader.Location = new System.Drawing.Point(0, 0);
            this.lblHeader.Margin = new System.Windows.Forms.Padding(0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lblHeader.Size = new System.Drawing.Size(600, 50);
            this.lblHeader.TabIndex = 1000;
            this.lblHeader.Text = "...";
            this.lblHeader.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // gridData
            // 
            this.gridData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridData.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridData.Location = new System.Drawing.Point(0, 50);
            this.gridData.Margin = new System.Windows.Forms.Padding(0);
            this.gridData.MasterTemplate.ViewDefinition = tableViewDefinition13;
            this.gridData.Name = "gridData";
            this.gridData.Size = new System.Drawing.Size(600, 506);
            this.gridData.TabIndex = 2;
            this.gridData.ThemeName = "MaterialTeal";
            // 
            // TableLayoutPanel2
            // 
            this.TableLayoutPanel2.ColumnCount = 3;
            this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140f));
            this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140f));
            this.TableLayoutPanel2.Controls.Add(this.ElapsedTimeTableSync, 1, 0);
            this.TableLayoutPanel2.Controls.Add(this.lblRecordCount, 0, 0);
            this.TableLayoutPanel2.Controls.Add(this.ElapsedTimeTotalSync, 2, 0);
            this.TableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel2.Location = new System.Drawing.Point(0, 556);
            this.TableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.TableLayoutPanel2.Name = "TableLayoutPanel2";
            this.TableLayoutPanel2.RowCount = 1;
            this.TableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.TableLayoutPanel2.Size = new System.Drawing.Size(600, 24);
            this.TableLayoutPanel2.TabIndex = 3;
            // 
            // ElapsedTimeTableSync
            // 
            this.ElapsedTimeTableSync.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ElapsedTimeTableSync.Location = new System.Drawing.Point(320, 0);
            this.ElapsedTimeTableSync.Margin = new System.Windows.Forms.Padding(0);
            this.ElapsedTimeTableSync.Name = "ElapsedTimeTableSync";
            this.ElapsedTimeTableSync.Size = new System.Drawing.Size(140, 24);
            this.ElapsedTimeTableSync.TabIndex = 19;
            this.ElapsedTimeTableSync.Visible = false;
            // 
            // lblRecordCount
            // 
            this.lblRecordCount.AutoSize = false;
            this.lblRecordCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRecordCount.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecordCount.Location = new System.Drawing.Point(3, 3);
            this.lblRecordCount.Name = "lblRecordCount";
            this.lblRecordCount.Size = new System.Drawing.Size(314, 18);
            this.lblRecordCount.TabIndex = 3;
            this.lblRecordCount.Text = "0 Records";
            // 
            // ElapsedTimeTotalSync
            // 
            this.ElapsedTimeTotalSync.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ElapsedTimeTotalSync.Location = new System.Drawing.Point(460, 0);
            this.ElapsedTimeTotalSync.Margin = new System.Windows.Forms.Padding(0);
            this.ElapsedTimeTotalSync.Name = "ElapsedTimeTotalSync";
            this.ElapsedTimeTotalSync.Size = new System.Drawing.Size(140, 24);
            this.ElapsedTimeTotalSync.TabIndex = 4;
            this.ElapsedTimeTotalSync.Visible = false;
            // 
            // ucTableProgressBar
            // 
            this.ucTableProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTableProgressBar.Location = new System.Drawing.Point(0, 580);
            this.ucTableProgressBar.Margin = new System.Windows.Forms.Padding(0);
            this.ucTableProgressBar.Name = "ucTableProgressBar";
            this.ucTableProgressBar.ShowProgressIndicators = true;
            this.ucTableProgressBar.Size = new System.Drawing.Size(600, 20);
            this.ucTableProgressBar.TabIndex = 6;
            this.ucTableProgressBar.Text = "0 %";
            this.ucTableProgressBar.ThemeName = "Office2007Black";
            // 
            // TableLayoutPanel4
            // 
            this.TableLayoutPanel4.ColumnCount = 6;
            this.TableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80f));
            this.TableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80f));
            this.TableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80f));
            this.TableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80f));
            this.TableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80f));
            this.TableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.TableLayoutPanel4.Controls.Add(this.txtSQLRecords, 0, 0);
            this.TableLayoutPanel4.Controls.Add(this.txtInserted, 1, 0);
            this.TableLayoutPanel4.Controls.Add(this.txtDeleted, 2, 0);
            this.TableLayoutPanel4.Controls.Add(this.txtErrors, 5, 0);
            this.TableLayoutPanel4.Controls.Add(this.txtRecordsScanned, 3, 0);
            this.TableLayoutPanel4.Controls.Add(this.rtbMessages, 4, 0);
            this.TableLayoutPanel4.Location = new System.Drawing.Point(3, 603);
            this.TableLayoutPanel4.Name = "TableLayoutPanel4";
            this.TableLayoutPanel4.RowCount = 1;
            this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            this.TableLayoutPanel4.Size = new System.Drawing.Size(200, 1);
            this.TableLayoutPanel4.TabIndex = 7;
            // 
            // txtSQLRecords
            // 
            this.txtSQLRecords.Location = new System.Drawing.Point(3, 3);
            this.txtSQLRecords.Name = "txtSQLRecords";
            this.txtSQLRecords.Size = new System.Drawing.Size(74, 20);
            this.txtSQLRecords.TabIndex = 0;
            this.txtSQLRecords.Text = "0";
            // 
            // txtInserted
            // 
            this.txtInserted.Location = new System.Drawing.Point(83, 3);
            this.txtInserted.Name = "txtInserted";
            this.txtInserted.Size = new System.Drawing.Size(74, 20);
            this.txtInserted.TabIndex = 1;
            this.txtInserted.Text = "0";
            // 
            // txtDeleted
            // 
            this.txtDeleted.Location = new System.Drawing.Point(163, 3);
            this.txtDeleted.Name = "txtDeleted";
            this.txtDeleted.Size = new System.Drawing.Size(74, 20);
            this.txtDeleted.TabIndex = 2;
            this.txtDeleted.Text = "0";
            // 
            // txtErrors
            // 
            this.txtErrors.Location = new System.Drawing.Point(403, 3);
            this.txtErrors.Name = "txtErrors";
            this.txtErrors.Size = new System.Drawing.Size(1, 20);
            this.txtErrors.TabIndex = 3;
            this.txtErrors.Text = "";
            // 
            // txtRecordsScanned
            // 
            this.txtRecordsScanned.Location = new System.Drawing.Point(243, 3);
            this.txtRecordsScanned.Name = "txtRecordsScanned";
            this.txtRecordsScanned.Size = new System.Drawing.Size(74, 20);
            this.txtRecordsScanned.TabIndex = 4;
            this.txtRecordsScanned.Text = "0";
            // 
            // rtbMessages
            // 
            this.rtbMessages.Location = new System.Drawing.Point(323, 3);
            this.rtbMessages.Name = "rtbMessages";
            this.rtbMessages.Size = new System.Drawing.Size(74, 1);
            this.rtbMessages.TabIndex = 5;
            this.rtbMessages.Text = "";
            // 
            // tmrCountdown
            // 
            this.tmrCountdown.Interval = 500;
            // 
            // ucSync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TableLayoutPanel1);
            this.Name = "ucSync";
            this.Size = new System.Drawing.Size(600, 600);
            this.TableLayoutPanel1.ResumeLayout(false);
            this.TableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridData.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
            this.TableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblRecordCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTableProgressBar)).EndInit();
            this.TableLayoutPanel4.ResumeLayout(false);
            this.TableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);

        }

        internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TableLayoutPanel1;
            }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel1 = value;
            }
        }
        internal virtual Telerik.WinControls.UI.RadGridView gridData
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _gridData;
            }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.GridViewCellEventHandler value0 = this.GridData_CellDoubleClick;
                System.EventHandler value1 = this.GridData_SelectionChanged;
                System.EventHandler value2 = this.GridData_SizeChanged;
                Telerik.WinControls.UI.CellValidatingEventHandler value3 = this.gridData_CellValidating;
                Telerik.WinControls.UI.GridViewCellEventHandler value4 = this.gridData_CellValueChanged;
                Telerik.WinControls.UI.CellFormattingEventHandler value5 = this.GridData_ViewCellFormatting;
                Telerik.WinControls.UI.RowFormattingEventHandler value6 = this.GridData_ViewRowFormatting;
                Telerik.WinControls.UI.GridViewCollectionChangedEventHandler value7 = this.GridData_FilterChanged;
                Telerik.WinControls.UI.ColumnChooserCreatedEventHandler value8 = this.gridData_ColumnChooserCreated;
                Telerik.WinControls.UI.ColumnChooserItemElementCreatingEventHandler value9 = this.gridData_ColumnChooserItemElementCreating;
                Telerik.WinControls.ToolTipTextNeededEventHandler value10 = this.gridData_ToolTipTextNeeded;
                if (_gridData != null)
                {
                    _gridData.CellDoubleClick -= value0;
                    _gridData.SelectionChanged -= value1;
                    _gridData.SizeChanged -= value2;
                    _gridData.CellValidating -= value3;
                    _gridData.CellValueChanged -= value4;
                    _gridData.ViewCellFormatting -= value5;
                    _gridData.ViewRowFormatting -= value6;
                    _gridData.FilterChanged -= value7;
                    _gridData.ColumnChooserCreated -= value8;
                    _gridData.ColumnChooserItemElementCreating -= value9;
                    _gridData.ToolTipTextNeeded -= value10;
                }

                _gridData = value;
                if (_gridData != null)
                {
                    _gridData.CellDoubleClick += value0;
                    _gridData.SelectionChanged += value1;
                    _gridData.SizeChanged += value2;
                    _gridData.CellValidating += value3;
                    _gridData.CellValueChanged += value4;
                    _gridData.ViewCellFormatting += value5;
                    _gridData.ViewRowFormatting += value6;
                    _gridData.FilterChanged += value7;
                    _gridData.ColumnChooserCreated += value8;
                    _gridData.ColumnChooserItemElementCreating += value9;
                    _gridData.ToolTipTextNeeded += value10;
                }
            }
        }
        internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TableLayoutPanel2;
            }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel2 = value;
            }
        }
        internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TableLayoutPanel3;
            }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel3 = value;
            }
        }
        internal virtual Telerik.WinControls.UI.RadLabel lblHeader
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblHeader;
            }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblHeader = value;
            }
        }
        internal virtual Telerik.WinControls.UI.RadLabel lblRecordCount
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblRecordCount;
            }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblRecordCount = value;
            }
        }
        internal virtual TimeElapsed.ElapsedTime ElapsedTimeTotalSync
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ElapsedTimeTotalSync;
            }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ElapsedTimeTotalSync = value;
            }
        }
        internal virtual Telerik.WinControls.UI.RadProgressBar ucTableProgressBar
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ucTableProgressBar;
            }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ucTableProgressBar = value;
            }
        }
        internal virtual TimeElapsed.ElapsedTime ElapsedTimeTableSync
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ElapsedTimeTableSync;
            }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ElapsedTimeTableSync = value;
            }
        }
        internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel4
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TableLayoutPanel4;
            }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel4 = value;
            }
        }
        internal virtual System.Windows.Forms.TextBox txtSQLRecords
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtSQLRecords;
            }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtSQLRecords = value;
            }
        }
        internal virtual System.Windows.Forms.TextBox txtInserted
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtInserted;
            }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtInserted = value;
            }
        }
        internal virtual System.Windows.Forms.TextBox txtDeleted
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtDeleted;
            }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtDeleted = value;
            }
        }
        internal virtual System.Windows.Forms.TextBox txtErrors
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtErrors;
            }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtErrors = value;
            }
        }
        internal virtual System.Windows.Forms.TextBox txtRecordsScanned
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtRecordsScanned;
            }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtRecordsScanned = value;
            }
        }
        internal virtual System.Windows.Forms.RichTextBox rtbMessages
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _rtbMessages;
            }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _rtbMessages = value;
            }
        }
        internal virtual Telerik.WinControls.Themes.MaterialTealTheme MaterialTealTheme1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _MaterialTealTheme1;
            }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _MaterialTealTheme1 = value;
            }
        }
        internal virtual Telerik.WinControls.Themes.Office2007BlackTheme Office2007BlackTheme1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Office2007BlackTheme1;
            }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Office2007BlackTheme1 = value;
            }
        }
        internal virtual System.Windows.Forms.Timer tmrCountdown
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _tmrCountdown;
            }
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value0 = this.tmrCountdown_Tick;
                if (_tmrCountdown != null)
                {
                    _tmrCountdown.Tick -= value0;
                }

                _tmrCountdown = value;
                if (_tmrCountdown != null)
                {
                    _tmrCountdown.Tick += value0;
                }
            }
        }

        private void InitializeHandlers()
        {
            modClassInitization.oBELNELIXHelper.ActiveCompanyNameChanged += this.ActiveCompanyNameChanged;
        }

        private void ActiveCompanyNameChanged(object Sender, QuickBooksEventArgs e)
        {
            if (string.IsNullOrEmpty(modClassInitization.oBELNELIXHelper.ActiveCompanyName))
            {
                this.lblHeader.Text = "<html><span><font=Arial><Color=White><size=18>SELVETIA Synchronization Pending</span><span></html>";
            }
            else
            {
                this.lblHeader.Text = "<html><span><font=Arial><Color=White><size=18>SELVETIA Sync: </span><span><font=Arial><Color=White><size=14>" + modClassInitization.oBELNELIXHelper.ActiveCompanyName + "</span></html>";
            }
        }

        public event ErrorEventEventHandler ErrorEvent { add { ErrorEventEvent += value; } remove { ErrorEventEvent -= value; } }
        public event PostSyncExecuteEventHandler PostSyncExecute { add { PostSyncExecuteEvent += value; } remove { PostSyncExecuteEvent -= value; } }
    }
}
