using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls.UI;

namespace SELVETIA
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class OptDateSync : System.Windows.Forms.UserControl
    {

        // UserControl overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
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
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(OptDateSync));
            RadContextMenuManager1 = new RadContextMenuManager();
            RadContextMenu1 = new RadContextMenu(components);
            RadMenuItemSelectAll = new RadMenuItem();
            RadMenuItemDeselectAll = new RadMenuItem();
            RadMenuItemReset = new RadMenuItem();
            lvTables = new RadListView();
            lblAbout = new RadLabel();
            chkOptimizeAll = new RadCheckBox();
            btnOptimize = new RadButton();
            TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            lblHeader = new RadLabel();
            ((System.ComponentModel.ISupportInitialize)lvTables).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblAbout).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkOptimizeAll).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnOptimize).BeginInit();
            TableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)lblHeader).BeginInit();
            SuspendLayout();
            // 
            // RadContextMenu1
            // 
            RadContextMenu1.EnableAnalytics = false;
            RadContextMenu1.Items.AddRange(new Telerik.WinControls.RadItem[] { RadMenuItemSelectAll, RadMenuItemDeselectAll, RadMenuItemReset });
            // 
            // RadMenuItemSelectAll
            // 
            RadMenuItemSelectAll.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            RadMenuItemSelectAll.Image = (System.Drawing.Image)resources.GetObject("RadMenuItemSelectAll.Image");
            RadMenuItemSelectAll.Name = "RadMenuItemSelectAll";
            RadMenuItemSelectAll.Text = "Select All";
            RadMenuItemSelectAll.UseCompatibleTextRendering = false;
            // 
            // RadMenuItemDeselectAll
            // 
            RadMenuItemDeselectAll.Font = new System.Drawing.Font("Arial", 9.75f);
            RadMenuItemDeselectAll.Image = (System.Drawing.Image)resources.GetObject("RadMenuItemDeselectAll.Image");
            RadMenuItemDeselectAll.Name = "RadMenuItemDeselectAll";
            RadMenuItemDeselectAll.Text = "Deselect All";
            RadMenuItemDeselectAll.UseCompatibleTextRendering = false;
            // 
            // RadMenuItemReset
            // 
            RadMenuItemReset.Name = "RadMenuItemReset";
            RadMenuItemReset.Text = "Reset Tables";
            // 
            // lvTables
            // 
            lvTables.AllowEdit = false;
            lvTables.AllowRemove = false;
            lvTables.CheckOnClickMode = CheckOnClickMode.FirstClick;
            lvTables.Dock = System.Windows.Forms.DockStyle.Fill;
            lvTables.EnableAnalytics = false;
            lvTables.EnableColumnSort = true;
            lvTables.EnableSorting = true;
            lvTables.GroupItemSize = new System.Drawing.Size(200, 36);
            lvTables.ItemSize = new System.Drawing.Size(200, 36);
            lvTables.Location = new System.Drawing.Point(0, 68);
            lvTables.Margin = new System.Windows.Forms.Padding(0);
            lvTables.Name = "lvTables";
            RadContextMenuManager1.SetRadContextMenu(lvTables, RadContextMenu1);
            lvTables.SelectLastAddedItem = false;
            lvTables.ShowCheckBoxes = true;
            lvTables.Size = new System.Drawing.Size(415, 98);
            lvTables.TabIndex = 4;
            lvTables.ThemeName = "MaterialTeal";
            // 
            // lblAbout
            // 
            lblAbout.AutoSize = false;
            lblAbout.Dock = System.Windows.Forms.DockStyle.Fill;
            lblAbout.Location = new System.Drawing.Point(3, 201);
            lblAbout.Name = "lblAbout";
            lblAbout.Size = new System.Drawing.Size(409, 114);
            lblAbout.TabIndex = 11;
            lblAbout.Text = "...";
            lblAbout.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // chkOptimizeAll
            // 
            chkOptimizeAll.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkOptimizeAll.Location = new System.Drawing.Point(3, 43);
            chkOptimizeAll.Name = "chkOptimizeAll";
            chkOptimizeAll.Size = new System.Drawing.Size(105, 24);
            chkOptimizeAll.TabIndex = 5;
            chkOptimizeAll.Text = "Optimize All";
            // 
            // btnOptimize
            // 
            btnOptimize.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnOptimize.Image = My.Resources.Resources.OptFileBuild;
            btnOptimize.Location = new System.Drawing.Point(3, 169);
            btnOptimize.Name = "btnOptimize";
            btnOptimize.Size = new System.Drawing.Size(250, 26);
            btnOptimize.TabIndex = 3;
            btnOptimize.Text = "Optimize On Selected Tables";
            btnOptimize.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            btnOptimize.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnOptimize.ThemeName = "Crystal";
            // 
            // TableLayoutPanel1
            // 
            TableLayoutPanel1.ColumnCount = 1;
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
            TableLayoutPanel1.Controls.Add(btnOptimize, 0, 3);
            TableLayoutPanel1.Controls.Add(chkOptimizeAll, 0, 1);
            TableLayoutPanel1.Controls.Add(lblAbout, 0, 4);
            TableLayoutPanel1.Controls.Add(lvTables, 0, 2);
            TableLayoutPanel1.Controls.Add(lblHeader, 0, 0);
            TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            TableLayoutPanel1.Name = "TableLayoutPanel1";
            TableLayoutPanel1.RowCount = 5;
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40.0f));
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28.0f));
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32.0f));
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120.0f));
            TableLayoutPanel1.Size = new System.Drawing.Size(415, 318);
            TableLayoutPanel1.TabIndex = 12;
            // 
            // lblHeader
            // 
            lblHeader.AutoSize = false;
            lblHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            lblHeader.Location = new System.Drawing.Point(0, 0);
            lblHeader.Margin = new System.Windows.Forms.Padding(0);
            lblHeader.Name = "lblHeader";
            lblHeader.Size = new System.Drawing.Size(415, 40);
            lblHeader.TabIndex = 12;
            lblHeader.Text = "lblHeader";
            // 
            // OptDateSync
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8.0f, 20.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(TableLayoutPanel1);
            Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Margin = new System.Windows.Forms.Padding(0);
            Name = "OptDateSync";
            Size = new System.Drawing.Size(415, 318);
            ((System.ComponentModel.ISupportInitialize)lvTables).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblAbout).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkOptimizeAll).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnOptimize).EndInit();
            TableLayoutPanel1.ResumeLayout(false);
            TableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)lblHeader).EndInit();
            ResumeLayout(false);
        }

        internal virtual RadContextMenuManager RadContextMenuManager1
        {
            get
            {
                return _RadContextMenuManager1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadContextMenuManager1 = value;
            }
        }

        private RadContextMenuManager _RadContextMenuManager1;
        internal virtual RadContextMenu RadContextMenu1
        {
            get
            {
                return _RadContextMenu1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadContextMenu1 = value;
            }
        }

        private RadContextMenu _RadContextMenu1;
        internal virtual RadMenuItem RadMenuItemSelectAll
        {
            get
            {
                return _RadMenuItemSelectAll;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = RadMenuItemSelectAll_Click;
                if (_RadMenuItemSelectAll is not null)
                {
                    _RadMenuItemSelectAll.Click -= EventHandler;
                }

                _RadMenuItemSelectAll = value;
                if (_RadMenuItemSelectAll is not null)
                {
                    _RadMenuItemSelectAll.Click += EventHandler;
                }
            }
        }

        private RadMenuItem _RadMenuItemSelectAll;
        internal virtual RadMenuItem RadMenuItemDeselectAll
        {
            get
            {
                return _RadMenuItemDeselectAll;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = RadMenuItemDeselectAll_Click;
                if (_RadMenuItemDeselectAll is not null)
                {
                    _RadMenuItemDeselectAll.Click -= EventHandler;
                }

                _RadMenuItemDeselectAll = value;
                if (_RadMenuItemDeselectAll is not null)
                {
                    _RadMenuItemDeselectAll.Click += EventHandler;
                }
            }
        }

        private RadMenuItem _RadMenuItemDeselectAll;
        internal virtual RadMenuItem RadMenuItemReset
        {
            get
            {
                return _RadMenuItemReset;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = RadMenuItemReset_Click;
                if (_RadMenuItemReset is not null)
                {
                    _RadMenuItemReset.Click -= EventHandler;
                }

                _RadMenuItemReset = value;
                if (_RadMenuItemReset is not null)
                {
                    _RadMenuItemReset.Click += EventHandler;
                }
            }
        }

        private RadMenuItem _RadMenuItemReset;
        internal virtual RadListView lvTables
        {
            get
            {
                return _lvTables;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.ListViewVisualItemEventHandler VisualItemFormattingEventHandler = lvTables_VisualItemFormatting;
                if (_lvTables is not null)
                {
                    _lvTables.VisualItemFormatting -= VisualItemFormattingEventHandler;
                }

                _lvTables = value;
                if (_lvTables is not null)
                {
                    _lvTables.VisualItemFormatting += VisualItemFormattingEventHandler;
                }
            }
        }

        private RadListView _lvTables;
        internal virtual RadLabel lblAbout
        {
            get
            {
                return _lblAbout;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblAbout = value;
            }
        }

        private RadLabel _lblAbout;
        internal virtual RadCheckBox chkOptimizeAll
        {
            get
            {
                return _chkOptimizeAll;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler ToggleStateChangedEventHandler = chkOptimizeAll_ToggleStateChanged;
                if (_chkOptimizeAll is not null)
                {
                    _chkOptimizeAll.ToggleStateChanged -= ToggleStateChangedEventHandler;
                }

                _chkOptimizeAll = value;
                if (_chkOptimizeAll is not null)
                {
                    _chkOptimizeAll.ToggleStateChanged += ToggleStateChangedEventHandler;
                }
            }
        }

        private RadCheckBox _chkOptimizeAll;
        internal virtual RadButton btnOptimize
        {
            get
            {
                return _btnOptimize;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = btnOptimize_Click;
                if (_btnOptimize is not null)
                {
                    _btnOptimize.Click -= EventHandler;
                }

                _btnOptimize = value;
                if (_btnOptimize is not null)
                {
                    _btnOptimize.Click += EventHandler;
                }
            }
        }

        private RadButton _btnOptimize;
        internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel1
        {
            get
            {
                return _TableLayoutPanel1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel1 = value;
            }
        }

        private System.Windows.Forms.TableLayoutPanel _TableLayoutPanel1;
        internal virtual RadLabel lblHeader
        {
            get
            {
                return _lblHeader;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblHeader = value;
            }
        }

        private RadLabel _lblHeader;
    }
}
