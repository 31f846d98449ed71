using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using SELVETIA.My;
using SELVETIA.My.Resources;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls.Themes;
namespace SELVETIA
{
	public partial class OptFullSync : System.Windows.Forms.UserControl
	{
		internal virtual RadButton btnOptimize
		{
			get
			{
				return _btnOptimize;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler val = new EventHandler(btnOptimize_Click);
				var click = _btnOptimize;
				if (click != null)
				{
					click.Click -= val;
				}

				_btnOptimize = value;
				click = _btnOptimize;
				if (click != null)
				{
					click.Click += val;
				}
			}
		}
		private RadButton _btnOptimize;
		internal virtual RadLabel lblAbout
		{
			get
			{
				return _lblAbout;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblAbout = value;
			}
		}
		private RadLabel _lblAbout;
		internal virtual RadListView lvTables
		{
			get
			{
				return _lvTables;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.ListViewVisualItemEventHandler val = new Telerik.WinControls.UI.ListViewVisualItemEventHandler(lvTables_VisualItemFormatting);
				var pKG = _lvTables;
				if (pKG != null)
				{
					pKG.VisualItemFormatting -= val;
				}

				_lvTables = value;
				pKG = _lvTables;
				if (pKG != null)
				{
					pKG.VisualItemFormatting += val;
				}
			}
		}
		private RadListView _lvTables;
		internal virtual RadCheckBox chkOptimizeAll
		{
			get
			{
				return _chkOptimizeAll;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.StateChangedEventHandler val = new Telerik.WinControls.UI.StateChangedEventHandler(chkOptimizeAll_ToggleStateChanged);
				var pKG = _chkOptimizeAll;
				if (pKG != null)
				{
					pKG.ToggleStateChanged -= val;
				}

				_chkOptimizeAll = value;
				pKG = _chkOptimizeAll;
				if (pKG != null)
				{
					pKG.ToggleStateChanged += val;
				}
			}
		}
		private RadCheckBox _chkOptimizeAll;
		internal virtual RadContextMenuManager RadContextMenuManager1
		{
			get
			{
				return _RadContextMenuManager1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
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

			[MethodImpl(MethodImplOptions.Synchronized)]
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

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler val = new EventHandler(RadMenuItemSelectAll_Click);
				var click = _RadMenuItemSelectAll;
				if (click != null)
				{
					click.Click -= val;
				}

				_RadMenuItemSelectAll = value;
				click = _RadMenuItemSelectAll;
				if (click != null)
				{
					click.Click += val;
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

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler val = new EventHandler(RadMenuItemDeselectAll_Click);
				var click = _RadMenuItemDeselectAll;
				if (click != null)
				{
					click.Click -= val;
				}

				_RadMenuItemDeselectAll = value;
				click = _RadMenuItemDeselectAll;
				if (click != null)
				{
					click.Click += val;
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

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler val = new EventHandler(RadMenuItemReset_Click);
				var click = _RadMenuItemReset;
				if (click != null)
				{
					click.Click -= val;
				}

				_RadMenuItemReset = value;
				click = _RadMenuItemReset;
				if (click != null)
				{
					click.Click += val;
				}
			}
		}
		private RadMenuItem _RadMenuItemReset;
		internal virtual TableLayoutPanel TableLayoutPanel1
		{
			get
			{
				return _TableLayoutPanel1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TableLayoutPanel1 = value;
			}
		}
		private TableLayoutPanel _TableLayoutPanel1;
		internal virtual RadLabel lblHeader
		{
			get
			{
				return _lblHeader;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblHeader = value;
			}
		}
		private RadLabel _lblHeader;
		internal virtual Telerik.WinControls.Themes.MaterialTealTheme MaterialTealTheme1
		{
			get
			{
				return _MaterialTealTheme1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_MaterialTealTheme1 = value;
			}
		}
		private Telerik.WinControls.Themes.MaterialTealTheme _MaterialTealTheme1;
		//UserControl overrides dispose to clean up the component list.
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

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptFullSync));
			chkOptimizeAll = new RadCheckBox();
			lvTables = new RadListView();
			lblAbout = new RadLabel();
			RadContextMenuManager1 = new RadContextMenuManager();
			RadContextMenu1 = new RadContextMenu(components);
			RadMenuItemReset = new RadMenuItem();
			TableLayoutPanel1 = new TableLayoutPanel();
			lblHeader = new RadLabel();
			MaterialTealTheme1 = new MaterialTealTheme();
			btnOptimize = new RadButton();
			RadMenuItemSelectAll = new RadMenuItem();
			RadMenuItemDeselectAll = new RadMenuItem();
			((System.ComponentModel.ISupportInitialize) chkOptimizeAll).BeginInit();
			((System.ComponentModel.ISupportInitialize) lvTables).BeginInit();
			((System.ComponentModel.ISupportInitialize) lblAbout).BeginInit();
			TableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) lblHeader).BeginInit();
			((System.ComponentModel.ISupportInitialize) btnOptimize).BeginInit();
			SuspendLayout();
			//
			//chkOptimizeAll
			//
			chkOptimizeAll.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			chkOptimizeAll.Location = new System.Drawing.Point(3, 43);
			chkOptimizeAll.Name = "chkOptimizeAll";
			chkOptimizeAll.Size = new System.Drawing.Size(105, 22);
			chkOptimizeAll.TabIndex = 5;
			chkOptimizeAll.Text = "Optimize All";
			//
			//lvTables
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
			lvTables.Margin = new Padding(0, 0, 0, 0);
			lvTables.Name = "lvTables";
			RadContextMenuManager1.SetRadContextMenu(lvTables, RadContextMenu1);
			lvTables.SelectLastAddedItem = false;
			lvTables.ShowCheckBoxes = true;
			lvTables.Size = new System.Drawing.Size(415, 98);
			lvTables.TabIndex = 4;
			lvTables.ThemeName = "MaterialTeal";
			//
			//lblAbout
			//
			lblAbout.AutoSize = false;
			lblAbout.Dock = System.Windows.Forms.DockStyle.Fill;
			lblAbout.Location = new System.Drawing.Point(3, 201);
			lblAbout.Name = "lblAbout";
			lblAbout.Size = new System.Drawing.Size(409, 114);
			lblAbout.TabIndex = 9;
			lblAbout.Text = "...";
			lblAbout.TextAlignment = ContentAlignment.TopLeft;
			//
			//RadContextMenu1
			//
			RadContextMenu1.EnableAnalytics = false;
			RadContextMenu1.Items.AddRange(new RadItem[] {RadMenuItemSelectAll, RadMenuItemDeselectAll, RadMenuItemReset});
			//
			//RadMenuItemReset
			//
			RadMenuItemReset.Name = "RadMenuItemReset";
			RadMenuItemReset.Text = "Reset Tables";
			//
			//TableLayoutPanel1
			//
			TableLayoutPanel1.ColumnCount = 1;
			TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 100.0F));
			TableLayoutPanel1.Controls.Add(this.lblAbout, 0, 4);
			TableLayoutPanel1.Controls.Add(this.lvTables, 0, 2);
			TableLayoutPanel1.Controls.Add(this.chkOptimizeAll, 0, 1);
			TableLayoutPanel1.Controls.Add(this.btnOptimize, 0, 3);
			TableLayoutPanel1.Controls.Add(this.lblHeader, 0, 0);
			TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			TableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			TableLayoutPanel1.Margin = new Padding(0, 0, 0, 0);
			TableLayoutPanel1.Name = "TableLayoutPanel1";
			TableLayoutPanel1.RowCount = 5;
			TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Absolute, 40.0F));
			TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Absolute, 28.0F));
			TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 100.0F));
			TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Absolute, 32.0F));
			TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Absolute, 120.0F));
			TableLayoutPanel1.Size = new System.Drawing.Size(415, 318);
			TableLayoutPanel1.TabIndex = 0;
			//
			//lblHeader
			//
			lblHeader.AutoSize = false;
			lblHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			lblHeader.Location = new System.Drawing.Point(0, 0);
			lblHeader.Margin = new Padding(0, 0, 0, 0);
			lblHeader.Name = "lblHeader";
			lblHeader.Size = new System.Drawing.Size(415, 40);
			lblHeader.TabIndex = 10;
			lblHeader.Text = "lblHeader";
			//
			//btnOptimize
			//
			btnOptimize.Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			btnOptimize.Image = My.Resources.Resources.OptFileBuild;
			btnOptimize.Location = new System.Drawing.Point(3, 169);
			btnOptimize.Name = "btnOptimize";
			btnOptimize.Size = new System.Drawing.Size(250, 26);
			btnOptimize.TabIndex = 3;
			btnOptimize.Text = "Optimize On Selected Tables";
			btnOptimize.TextAlignment = ContentAlignment.MiddleLeft;
			btnOptimize.TextImageRelation = TextImageRelation.ImageBeforeText;
			btnOptimize.ThemeName = "Crystal";
			//
			//RadMenuItemSelectAll
			//
			RadMenuItemSelectAll.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			RadMenuItemSelectAll.Image = (System.Drawing.Image) (resources.GetObject("RadMenuItemSelectAll.Image"));
			RadMenuItemSelectAll.Name = "RadMenuItemSelectAll";
			RadMenuItemSelectAll.Text = "Select All";
			RadMenuItemSelectAll.UseCompatibleTextRendering = false;
			//
			//RadMenuItemDeselectAll
			//
			RadMenuItemDeselectAll.Font = new Font("Arial", 9.75F);
			RadMenuItemDeselectAll.Image = (System.Drawing.Image) (resources.GetObject("RadMenuItemDeselectAll.Image"));
			RadMenuItemDeselectAll.Name = "RadMenuItemDeselectAll";
			RadMenuItemDeselectAll.Text = "Deselect All";
			RadMenuItemDeselectAll.UseCompatibleTextRendering = false;
			//
			//OptFullSync
			//
			AutoScaleDimensions = new System.Drawing.SizeF(8.0F, 20.0F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(TableLayoutPanel1);
			Font = new Font("Arial", 11.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
			Margin = new Padding(0, 0, 0, 0);
			Name = "OptFullSync";
			Size = new System.Drawing.Size(415, 318);
			((System.ComponentModel.ISupportInitialize) chkOptimizeAll).EndInit();
			((System.ComponentModel.ISupportInitialize) lvTables).EndInit();
			((System.ComponentModel.ISupportInitialize) lblAbout).EndInit();
			TableLayoutPanel1.ResumeLayout(false);
			TableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize) lblHeader).EndInit();
			((System.ComponentModel.ISupportInitialize) btnOptimize).EndInit();
			ResumeLayout(false);

		}
	}
}
