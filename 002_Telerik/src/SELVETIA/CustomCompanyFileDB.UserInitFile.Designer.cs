using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace SELVETIA
{
    [DesignerGenerated]
    public partial class CompanyFileInfo : UserControl
    {
        [DebuggerNonUserCode]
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

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.TableLayoutPanel1 = new TableLayoutPanel();
            this.lblHeader = new Telerik.WinControls.UI.RadLabel();
            this.lvInstanceInfo = new Telerik.WinControls.UI.RadListView();
            this.TableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvInstanceInfo)).BeginInit();
            this.SuspendLayout();
            this.TableLayoutPanel1.ColumnCount = 1;
            this.TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.TableLayoutPanel1.Controls.Add(this.lvInstanceInfo, 0, 1);
            this.TableLayoutPanel1.Controls.Add(this.lblHeader, 0, 0);
            this.TableLayoutPanel1.Dock = DockStyle.Fill;
            this.TableLayoutPanel1.Location = new Point(0, 0);
            this.TableLayoutPanel1.Margin = new Padding(0);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 2;
            this.TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.TableLayoutPanel1.Size = new Size(1425, 649);
            this.TableLayoutPanel1.TabIndex = 2;
            this.lblHeader.AutoSize = false;
            this.lblHeader.Dock = DockStyle.Fill;
            this.lblHeader.Location = new Point(0, 0);
            this.lblHeader.Margin = new Padding(0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Padding = new Padding(4, 0, 0, 0);
            this.lblHeader.Size = new Size(1425, 40);
            this.lblHeader.TabIndex = 1;
            this.lblHeader.Text = "lblHeader";
            this.lvInstanceInfo.Dock = DockStyle.Fill;
            this.lvInstanceInfo.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lvInstanceInfo.Location = new Point(3, 43);
            this.lvInstanceInfo.Name = "lvInstanceInfo";
            this.lvInstanceInfo.Size = new Size(1419, 603);
            this.lvInstanceInfo.TabIndex = 3;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(this.TableLayoutPanel1);
            Margin = new Padding(0);
            Name = "CompanyFileInfo";
            Size = new Size(1425, 649);
            this.TableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvInstanceInfo)).EndInit();
            this.ResumeLayout(false);
        }

        internal virtual TableLayoutPanel TableLayoutPanel1
        {
            get
            {
                return this._TableLayoutPanel1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._TableLayoutPanel1 = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblHeader
        {
            get
            {
                return this._lblHeader;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblHeader = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadListView lvInstanceInfo
        {
            get
            {
                return this._lvInstanceInfo;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ListViewVisualItemEventHandler value2 = new ListViewVisualItemEventHandler(this.lbInstanceInfo_VisualItemFormatting);
                ListViewVisualItemCreatingEventHandler value3 = new ListViewVisualItemCreatingEventHandler(this.lvInstanceInfo_VisualItemCreating);
                Telerik.WinControls.UI.RadListView radListView = this._lvInstanceInfo;
                if (radListView != null)
                {
                    radListView.VisualItemFormatting -= value2;
                    radListView.VisualItemCreating -= value3;
                }
                this._lvInstanceInfo = value;
                radListView = this._lvInstanceInfo;
                if (radListView != null)
                {
                    radListView.VisualItemFormatting += value2;
                    radListView.VisualItemCreating += value3;
                }
            }
        }

        private TableLayoutPanel _TableLayoutPanel1;

        private Telerik.WinControls.UI.RadLabel _lblHeader;

        private Telerik.WinControls.UI.RadListView _lvInstanceInfo;

        private IContainer components;
    }
}
