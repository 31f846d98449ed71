using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SELVETIA
{
    [DesignerGenerated]
    public partial class usCircularSyncInfo : UserControl
    {
        private System.ComponentModel.IContainer components;

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && this.components != null)
                    this.components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeader = new Telerik.WinControls.UI.RadLabel();
            this.gridData = new Telerik.WinControls.UI.RadGridView();
            this.TableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.lblHeader).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridData).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridData.MasterTemplate).BeginInit();
            this.SuspendLayout();
            this.TableLayoutPanel1.ColumnCount = 1;
            this.TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.TableLayoutPanel1.Controls.Add((Control)this.lblHeader, 0, 0);
            this.TableLayoutPanel1.Controls.Add((Control)this.gridData, 0, 1);
            this.TableLayoutPanel1.Dock = DockStyle.Fill;
            this.TableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.TableLayoutPanel1.Margin = new Padding(0);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 3;
            this.TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.TableLayoutPanel1.Size = new System.Drawing.Size(707, 236);
            this.TableLayoutPanel1.TabIndex = 0;
            this.lblHeader.AutoSize = false;
            this.lblHeader.Dock = DockStyle.Fill;
            this.lblHeader.Location = new System.Drawing.Point(0, 0);
            this.lblHeader.Margin = new Padding(0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Padding = new Padding(4, 0, 0, 0);
            this.lblHeader.Size = new System.Drawing.Size(707, 40);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "lblHeader";
            this.gridData.Dock = DockStyle.Fill;
            this.gridData.Location = new System.Drawing.Point(0, 40);
            this.gridData.Margin = new Padding(0);
            this.gridData.MasterTemplate.ViewDefinition = (Telerik.WinControls.UI.ViewDefinitionBase)tableViewDefinition1;
            this.gridData.Name = "gridData";
            this.gridData.Size = new System.Drawing.Size(707, 176);
            this.gridData.TabIndex = 2;
            this.gridData.ThemeName = "MaterialTeal";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add((Control)this.TableLayoutPanel1);
            this.Margin = new Padding(0);
            this.Name = nameof(usCircularSyncInfo);
            this.Size = new System.Drawing.Size(707, 236);
            this.TableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.lblHeader).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridData.MasterTemplate).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridData).EndInit();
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

        internal virtual Telerik.WinControls.UI.RadGridView gridData
        {
            get
            {
                return this._gridData;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler1 = new EventHandler(this.gridData_DoubleClick);
                Telerik.WinControls.UI.RowFormattingEventHandler formattingEventHandler1 = new Telerik.WinControls.UI.RowFormattingEventHandler(this.GridData_ViewRowFormatting);
                PaintEventHandler paintEventHandler1 = new PaintEventHandler(this.gridData_Paint);
                Telerik.WinControls.UI.ContextMenuOpeningEventHandler menuOpeningEventHandler1 = new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.GridData_ContextMenuOpening);
                MouseEventHandler mouseEventHandler = new MouseEventHandler(this.GridData_MouseDown);
                EventHandler eventHandler2 = new EventHandler(this.gridData_SelectionChanged);
                Telerik.WinControls.ToolTipTextNeededEventHandler neededEventHandler1 = new Telerik.WinControls.ToolTipTextNeededEventHandler(this.gridData_ToolTipTextNeeded);
                if (this._gridData != null)
                {
                    this._gridData.DoubleClick -= eventHandler1;
                    this._gridData.ViewRowFormatting -= formattingEventHandler1;
                    this._gridData.Paint -= paintEventHandler1;
                    this._gridData.ContextMenuOpening -= menuOpeningEventHandler1;
                    this._gridData.MouseDown -= mouseEventHandler;
                    this._gridData.SelectionChanged -= eventHandler2;
                    this._gridData.ToolTipTextNeeded -= neededEventHandler1;
                }
                this._gridData = value;
                if (this._gridData == null)
                    return;
                this._gridData.DoubleClick += eventHandler1;
                this._gridData.ViewRowFormatting += formattingEventHandler1;
                this._gridData.Paint += paintEventHandler1;
                this._gridData.ContextMenuOpening += menuOpeningEventHandler1;
                this._gridData.MouseDown += mouseEventHandler;
                this._gridData.SelectionChanged += eventHandler2;
                this._gridData.ToolTipTextNeeded += neededEventHandler1;
            }
        }
    }
}
