using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SELVETIA
{
    [DesignerGenerated()]
    public partial class ucSplashScreen : UserControl
    {

        // UserControl overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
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

        private TableLayoutPanel _TableLayoutPanelSplash;
        private Telerik.WinControls.UI.RadLabel _lblHeaderSplash;
        private Telerik.WinControls.UI.RadLabel _lblCopyRightHTML;
        private Telerik.WinControls.UI.RadLabel _lblVersion;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            TableLayoutPanelSplash = new TableLayoutPanel();
            lblHeaderSplash = new Telerik.WinControls.UI.RadLabel();
            lblCopyRightHTML = new Telerik.WinControls.UI.RadLabel();
            lblVersion = new Telerik.WinControls.UI.RadLabel();
            TableLayoutPanelSplash.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)lblHeaderSplash).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblCopyRightHTML).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lblVersion).BeginInit();
            SuspendLayout();
            // 
            // TableLayoutPanelSplash
            // 
            TableLayoutPanelSplash.ColumnCount = 3;
            TableLayoutPanelSplash.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50.0f));
            TableLayoutPanelSplash.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 540.0f));
            TableLayoutPanelSplash.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50.0f));
            TableLayoutPanelSplash.Controls.Add(lblHeaderSplash, 0, 0);
            TableLayoutPanelSplash.Controls.Add(lblCopyRightHTML, 0, 2);
            TableLayoutPanelSplash.Controls.Add(lblVersion, 1, 4);
            TableLayoutPanelSplash.Dock = DockStyle.Fill;
            TableLayoutPanelSplash.Location = new Point(0, 0);
            TableLayoutPanelSplash.Margin = new Padding(0);
            TableLayoutPanelSplash.Name = "TableLayoutPanelSplash";
            TableLayoutPanelSplash.Padding = new Padding(4, 0, 0, 0);
            TableLayoutPanelSplash.RowCount = 5;
            TableLayoutPanelSplash.RowStyles.Add(new RowStyle(SizeType.Absolute, 72.0f));
            TableLayoutPanelSplash.RowStyles.Add(new RowStyle(SizeType.Percent, 50.0f));
            TableLayoutPanelSplash.RowStyles.Add(new RowStyle(SizeType.Absolute, 500.0f));
            TableLayoutPanelSplash.RowStyles.Add(new RowStyle(SizeType.Percent, 50.0f));
            TableLayoutPanelSplash.RowStyles.Add(new RowStyle(SizeType.Absolute, 28.0f));
            TableLayoutPanelSplash.Size = new Size(1594, 907);
            TableLayoutPanelSplash.TabIndex = 2;
            // 
            // lblHeaderSplash
            // 
            lblHeaderSplash.AutoSize = false;
            TableLayoutPanelSplash.SetColumnSpan(lblHeaderSplash, 3);
            lblHeaderSplash.Cursor = Cursors.Default;
            lblHeaderSplash.Dock = DockStyle.Fill;
            lblHeaderSplash.Location = new Point(4, 0);
            lblHeaderSplash.Margin = new Padding(0);
            lblHeaderSplash.Name = "lblHeaderSplash";
            lblHeaderSplash.Padding = new Padding(4, 0, 0, 0);
            lblHeaderSplash.Size = new Size(1590, 72);
            lblHeaderSplash.TabIndex = 0;
            lblHeaderSplash.Text = "SELVETIA";
            lblHeaderSplash.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCopyRightHTML
            // 
            lblCopyRightHTML.AutoSize = false;
            lblCopyRightHTML.BackgroundImageLayout = ImageLayout.Center;
            TableLayoutPanelSplash.SetColumnSpan(lblCopyRightHTML, 3);
            lblCopyRightHTML.Dock = DockStyle.Fill;
            lblCopyRightHTML.Image = My.Resources.Resources.DatabaseAccept400;
            lblCopyRightHTML.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            lblCopyRightHTML.Location = new Point(7, 228);
            lblCopyRightHTML.Name = "lblCopyRightHTML";
            lblCopyRightHTML.Size = new Size(1584, 494);
            lblCopyRightHTML.TabIndex = 1;
            lblCopyRightHTML.Text = "lblCopyRightHTML";
            lblCopyRightHTML.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            lblCopyRightHTML.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // lblVersion
            // 
            lblVersion.AutoSize = false;
            lblVersion.Dock = DockStyle.Fill;
            lblVersion.Location = new Point(532, 881);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(534, 23);
            lblVersion.TabIndex = 2;
            lblVersion.Text = "lblVersion";
            lblVersion.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucSplashScreen
            // 
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(TableLayoutPanelSplash);
            Margin = new Padding(0);
            Name = "ucSplashScreen";
            Size = new Size(1594, 907);
            TableLayoutPanelSplash.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)lblHeaderSplash).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblCopyRightHTML).EndInit();
            ((System.ComponentModel.ISupportInitialize)lblVersion).EndInit();
            ResumeLayout(false);
        }

        internal virtual TableLayoutPanel TableLayoutPanelSplash
        {
            get
            {
                return _TableLayoutPanelSplash;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanelSplash = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblHeaderSplash
        {
            get
            {
                return _lblHeaderSplash;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblHeaderSplash = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblCopyRightHTML
        {
            get
            {
                return _lblCopyRightHTML;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblCopyRightHTML = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblVersion
        {
            get
            {
                return _lblVersion;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblVersion = value;
            }
        }
    }
}
