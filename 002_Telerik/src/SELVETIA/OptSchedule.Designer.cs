using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BitFactory.Logging;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace SELVETIA
{
	[DesignerGenerated()]
	public class OptSchedule : System.Windows.Forms.UserControl
	{
		private const string btnNewScheduleText = "Save New Scheduled Time";
		private const string btnUpdateScheduleText = "Save New Scheduled Time";
		private const string btnCancelUpdateText = "Cancel Update";

		public OptSchedule()
		{
			Load += OptBackup_Load;
			InitializeComponent();
		}
		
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

		internal UCInfoFrame UcFrame1;
		internal System.Windows.Forms.TableLayoutPanel TableLayoutPanelBody;
		internal System.Windows.Forms.TableLayoutPanel TableLayoutPanelGrid;
		internal Telerik.WinControls.UI.RadLabel lblGridHeader;
		internal System.Windows.Forms.TableLayoutPanel TableLayoutPanelScheduleControls;
		internal System.Windows.Forms.TableLayoutPanel TableLayoutPanelOtpBackupLocation;
		internal Telerik.WinControls.UI.RadButton btnBackupLocation;
		internal Telerik.WinControls.UI.RadLabel RadLabel1;
		internal Telerik.WinControls.UI.RadTextBox txtBackupLocation;
		internal Telerik.WinControls.UI.RadLabel RadLabel2;
		internal Telerik.WinControls.UI.RadDropDownList cboRetention;
		internal Telerik.WinControls.UI.RadButton btnBackupNow;
		internal Telerik.WinControls.UI.RadLabel lblLocationAndRetention;
		internal System.Windows.Forms.TableLayoutPanel TableLayoutPanelTime;
		internal Telerik.WinControls.UI.RadLabel lblTime;
		internal Telerik.WinControls.UI.RadLabel RadLabel21;
		internal Telerik.WinControls.UI.RadLabel RadLabel18;
		internal Telerik.WinControls.UI.RadLabel RadLabel19;
		internal Telerik.WinControls.UI.RadDropDownList cboHour;
		internal Telerik.WinControls.UI.RadDropDownList cboMinutes;
		internal Telerik.WinControls.UI.RadRadioButton rbAM;
		internal Telerik.WinControls.UI.RadRadioButton rbPM;
		internal System.Windows.Forms.TableLayoutPanel TableLayoutPanelWeekDays;
		internal Telerik.WinControls.UI.RadButton btnSaveScheduledTime;
		internal Telerik.WinControls.UI.RadCheckedListBox ListWeekDays;
		internal Telerik.WinControls.UI.RadLabel lblWeekDays;
		internal Telerik.WinControls.UI.RadLabel lblHeader;
		internal System.Windows.Forms.TableLayoutPanel TableLayoutPanelMain;
		internal Telerik.WinControls.Themes.MaterialTealTheme MaterialTealTheme1;
		internal Telerik.WinControls.UI.RadProgressBar pbFileCopy;
		internal Telerik.WinControls.UI.RadSeparator RadSeparator1;
		internal Telerik.WinControls.UI.RadGridView rgvSchedule;
		internal Telerik.WinControls.UI.RadScrollablePanel RadScrollablePanel1;
		internal Telerik.WinControls.UI.RadLabel lblOptFileLocationHeader;
		internal System.Windows.Forms.TableLayoutPanel TableLayoutPanelOptFileLocation;
		internal Telerik.WinControls.UI.RadButton btnSaveOptFileSettings;
		internal Telerik.WinControls.UI.RadLabel lblSelectOptFileLocation;
		internal Telerik.WinControls.UI.RadButton btnOptFileFolder;
		internal Telerik.WinControls.UI.RadTextBox txtOptFileLocation;
		internal Telerik.WinControls.UI.RadButton btnCancelUpdate;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Telerik.WinControls.UI.TableViewDefinition TableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
			Telerik.WinControls.UI.ListViewDataItem ListViewDataItem1 = new Telerik.WinControls.UI.ListViewDataItem("Monday");
			Telerik.WinControls.UI.ListViewDataItem ListViewDataItem2 = new Telerik.WinControls.UI.ListViewDataItem("Tuesday");
			Telerik.WinControls.UI.ListViewDataItem ListViewDataItem3 = new Telerik.WinControls.UI.ListViewDataItem("Wednesday");
			Telerik.WinControls.UI.ListViewDataItem ListViewDataItem4 = new Telerik.WinControls.UI.ListViewDataItem("Thursday");
			Telerik.WinControls.UI.ListViewDataItem ListViewDataItem5 = new Telerik.WinControls.UI.ListViewDataItem("Friday");
			Telerik.WinControls.UI.ListViewDataItem ListViewDataItem6 = new Telerik.WinControls.UI.ListViewDataItem("Saturday");
			Telerik.WinControls.UI.ListViewDataItem ListViewDataItem7 = new Telerik.WinControls.UI.ListViewDataItem("Sunday");
			Telerik.WinControls.UI.RadListDataItem RadListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem RadListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem RadListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem RadListDataItem4 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem RadListDataItem5 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem RadListDataItem6 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem RadListDataItem7 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem RadListDataItem8 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem RadListDataItem9 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem RadListDataItem10 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem RadListDataItem11 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem RadListDataItem12 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem RadListDataItem13 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem RadListDataItem14 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem RadListDataItem15 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem RadListDataItem16 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem RadListDataItem17 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem RadListDataItem18 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem RadListDataItem19 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem RadListDataItem20 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem RadListDataItem21 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem RadListDataItem22 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem RadListDataItem23 = new Telerik.WinControls.UI.RadListDataItem();
			Telerik.WinControls.UI.RadListDataItem RadListDataItem24 = new Telerik.WinControls.UI.RadListDataItem();
			ContextMenuScheduler = new Telerik.WinControls.UI.RadContextMenu(components);
			TableLayoutPanelBody = new System.Windows.Forms.TableLayoutPanel();
			TableLayoutPanelGrid = new System.Windows.Forms.TableLayoutPanel();
			lblGridHeader = new Telerik.WinControls.UI.RadLabel();
			RadScrollablePanel1 = new Telerik.WinControls.UI.RadScrollablePanel();
			rgvSchedule = new Telerik.WinControls.UI.RadGridView();
			TableLayoutPanelScheduleControls = new System.Windows.Forms.TableLayoutPanel();
			TableLayoutPanelOptFileLocation = new System.Windows.Forms.TableLayoutPanel();
			lblSelectOptFileLocation = new Telerik.WinControls.UI.RadLabel();
			btnOptFileFolder = new Telerik.WinControls.UI.RadButton();
			txtOptFileLocation = new Telerik.WinControls.UI.RadTextBox();
			btnSaveOptFileSettings = new Telerik.WinControls.UI.RadButton();
			TableLayoutPanelWeekDays = new System.Windows.Forms.TableLayoutPanel();
			btnSaveScheduledTime = new Telerik.WinControls.UI.RadButton();
			ListWeekDays = new Telerik.WinControls.UI.RadCheckedListBox();
			lblWeekDays = new Telerik.WinControls.UI.RadLabel();
			btnCancelUpdate = new Telerik.WinControls.UI.RadButton();
			TableLayoutPanelTime = new System.Windows.Forms.TableLayoutPanel();
			lblTime = new Telerik.WinControls.UI.RadLabel();
			RadLabel21 = new Telerik.WinControls.UI.RadLabel();
			RadLabel18 = new Telerik.WinControls.UI.RadLabel();
			RadLabel19 = new Telerik.WinControls.UI.RadLabel();
			cboHour = new Telerik.WinControls.UI.RadDropDownList();
			cboMinutes = new Telerik.WinControls.UI.RadDropDownList();
			rbAM = new Telerik.WinControls.UI.RadRadioButton();
			rbPM = new Telerik.WinControls.UI.RadRadioButton();
			TableLayoutPanelOtpBackupLocation = new System.Windows.Forms.TableLayoutPanel();
			RadLabel1 = new Telerik.WinControls.UI.RadLabel();
			txtBackupLocation = new Telerik.WinControls.UI.RadTextBox();
			RadLabel2 = new Telerik.WinControls.UI.RadLabel();
			cboRetention = new Telerik.WinControls.UI.RadDropDownList();
			btnBackupNow = new Telerik.WinControls.UI.RadButton();
			pbFileCopy = new Telerik.WinControls.UI.RadProgressBar();
			btnBackupLocation = new Telerik.WinControls.UI.RadButton();
			lblLocationAndRetention = new Telerik.WinControls.UI.RadLabel();
			lblOptFileLocationHeader = new Telerik.WinControls.UI.RadLabel();
			RadSeparator1 = new Telerik.WinControls.UI.RadSeparator();
			lblHeader = new Telerik.WinControls.UI.RadLabel();
			TableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			MaterialTealTheme1 = new Telerik.WinControls.Themes.MaterialTealTheme();
			UcFrame1 = new UCInfoFrame();
			btnBackupLocation.Click += btnBackupLocation_Click;
			txtBackupLocation.TextChanged += txtBackupLocation_TextChanged;
			cboRetention.VisualListItemFormatting += cboRetention_VisualListItemFormatting;
			cboRetention.PopupOpening += cboRetention_PopupOpening;
			cboRetention.SelectedIndexChanged += cboRetention_SelectedIndexChanged;
			btnBackupNow.Click += btnBackupNow_Click;
			cboHour.VisualListItemFormatting += cboHour_VisualListItemFormatting;
			cboMinutes.VisualListItemFormatting += cboMinutes_VisualListItemFormatting;
			btnSaveScheduledTime.Click += btnSaveScheduledTime_Click;
			pbFileCopy.Click += pbFileCopy_Click;
			rgvSchedule.ViewRowFormatting += rgvSchedule_ViewRowFormatting;
			rgvSchedule.SelectionChanged += rgvSchedule_SelectionChanged;
			rgvSchedule.ContextMenuOpening += rgvSchedule_ContextMenuOpening;
			rgvSchedule.MouseDown += rgvSchedule_MouseDown;
			btnSaveOptFileSettings.Click += btnSaveOptFileSettings_Click;
			btnOptFileFolder.Click += btnOptFileFolder_Click;
			btnCancelUpdate.Click += btnCancelUpdate_Click;
			TableLayoutPanelBody.SuspendLayout();
			TableLayoutPanelGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) lblGridHeader).BeginInit();
			((System.ComponentModel.ISupportInitialize) RadScrollablePanel1).BeginInit();
			RadScrollablePanel1.PanelContainer.SuspendLayout();
			RadScrollablePanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) rgvSchedule).BeginInit();
			((System.ComponentModel.ISupportInitialize) rgvSchedule.MasterTemplate).BeginInit();
			TableLayoutPanelScheduleControls.SuspendLayout();
			TableLayoutPanelOptFileLocation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) lblSelectOptFileLocation).BeginInit();
			((System.ComponentModel.ISupportInitialize) btnOptFileFolder).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtOptFileLocation).BeginInit();
			((System.ComponentModel.ISupportInitialize) btnSaveOptFileSettings).BeginInit();
			TableLayoutPanelWeekDays.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) btnSaveScheduledTime).BeginInit();
			((System.ComponentModel.ISupportInitialize) ListWeekDays).BeginInit();
			((System.ComponentModel.ISupportInitialize) lblWeekDays).BeginInit();
			((System.ComponentModel.ISupportInitialize) btnCancelUpdate).BeginInit();
			TableLayoutPanelTime.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) lblTime).BeginInit();
			((System.ComponentModel.ISupportInitialize) RadLabel21).BeginInit();
			((System.ComponentModel.ISupportInitialize) RadLabel18).BeginInit();
			((System.ComponentModel.ISupportInitialize) RadLabel19).BeginInit();
			((System.ComponentModel.ISupportInitialize) cboHour).BeginInit();
			((System.ComponentModel.ISupportInitialize) cboMinutes).BeginInit();
			((System.ComponentModel.ISupportInitialize) rbAM).BeginInit();
			((System.ComponentModel.ISupportInitialize) rbPM).BeginInit();
			TableLayoutPanelOtpBackupLocation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) RadLabel1).BeginInit();
			((System.ComponentModel.ISupportInitialize) txtBackupLocation).BeginInit();
			((System.ComponentModel.ISupportInitialize) RadLabel2).BeginInit();
			((System.ComponentModel.ISupportInitialize) cboRetention).BeginInit();
			((System.ComponentModel.ISupportInitialize) btnBackupNow).BeginInit();
			((System.ComponentModel.ISupportInitialize) pbFileCopy).BeginInit();
			((System.ComponentModel.ISupportInitialize) btnBackupLocation).BeginInit();
			((System.ComponentModel.ISupportInitialize) lblLocationAndRetention).BeginInit();
			((System.ComponentModel.ISupportInitialize) lblOptFileLocationHeader).BeginInit();
			((System.ComponentModel.ISupportInitialize) RadSeparator1).BeginInit();
			((System.ComponentModel.ISupportInitialize) lblHeader).BeginInit();
			TableLayoutPanelMain.SuspendLayout();
			SuspendLayout();
			TableLayoutPanelBody.ColumnCount = 3;
			TableLayoutPanelBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60.0f));
			TableLayoutPanelBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20.0f));
			TableLayoutPanelBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.0f));
			TableLayoutPanelBody.Controls.Add(TableLayoutPanelGrid, 0, 0);
			TableLayoutPanelBody.Controls.Add(TableLayoutPanelScheduleControls, 2, 0);
			TableLayoutPanelBody.Controls.Add(RadSeparator1, 1, 0);
			TableLayoutPanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
			TableLayoutPanelBody.Location = new System.Drawing.Point(0, 40);
			TableLayoutPanelBody.Margin = new System.Windows.Forms.Padding(0);
			TableLayoutPanelBody.Name = "TableLayoutPanelBody";
			TableLayoutPanelBody.RowCount = 1;
			TableLayoutPanelBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			TableLayoutPanelBody.Size = new System.Drawing.Size(1987, 723);
			TableLayoutPanelBody.TabIndex = 33;
			TableLayoutPanelGrid.ColumnCount = 1;
			TableLayoutPanelGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			TableLayoutPanelGrid.Controls.Add(lblGridHeader, 0, 0);
			TableLayoutPanelGrid.Controls.Add(RadScrollablePanel1, 0, 1);
			TableLayoutPanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			TableLayoutPanelGrid.Location = new System.Drawing.Point(0, 0);
			TableLayoutPanelGrid.Margin = new System.Windows.Forms.Padding(0);
			TableLayoutPanelGrid.Name = "TableLayoutPanelGrid";
			TableLayoutPanelGrid.RowCount = 2;
			TableLayoutPanelGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30.0f));
			TableLayoutPanelGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			TableLayoutPanelGrid.Size = new System.Drawing.Size(1180, 723);
			TableLayoutPanelGrid.TabIndex = 0;
			lblGridHeader.AutoSize = false;
			lblGridHeader.Location = new System.Drawing.Point(0, 0);
			lblGridHeader.Margin = new System.Windows.Forms.Padding(0);
			lblGridHeader.Name = "lblGridHeader";
			lblGridHeader.Size = new System.Drawing.Size(1017, 30);
			lblGridHeader.TabIndex = 21;
			lblGridHeader.Text = "lblGridHeader";
			RadScrollablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			RadScrollablePanel1.Location = new System.Drawing.Point(3, 33);
			RadScrollablePanel1.MinimumSize = new System.Drawing.Size(536, 351);
			RadScrollablePanel1.Name = "RadScrollablePanel1";
			RadScrollablePanel1.PanelContainer.Controls.Add(rgvSchedule);
			RadScrollablePanel1.PanelContainer.Size = new System.Drawing.Size(1172, 685);
			RadScrollablePanel1.RootElement.MinSize = new System.Drawing.Size(536, 351);
			RadScrollablePanel1.Size = new System.Drawing.Size(1174, 687);
			RadScrollablePanel1.TabIndex = 22;
			rgvSchedule.AutoScroll = true;
			rgvSchedule.AutoScrollMinSize = new System.Drawing.Size(400, 300);
			rgvSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
			rgvSchedule.Location = new System.Drawing.Point(0, 0);
			rgvSchedule.MasterTemplate.ViewDefinition = TableViewDefinition1;
			rgvSchedule.Name = "rgvSchedule";
			rgvSchedule.Size = new System.Drawing.Size(1172, 685);
			rgvSchedule.TabIndex = 22;
			TableLayoutPanelScheduleControls.ColumnCount = 1;
			TableLayoutPanelScheduleControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			TableLayoutPanelScheduleControls.Controls.Add(TableLayoutPanelOptFileLocation, 0, 1);
			TableLayoutPanelScheduleControls.Controls.Add(TableLayoutPanelWeekDays, 0, 5);
			TableLayoutPanelScheduleControls.Controls.Add(TableLayoutPanelTime, 0, 4);
			TableLayoutPanelScheduleControls.Controls.Add(TableLayoutPanelOtpBackupLocation, 0, 3);
			TableLayoutPanelScheduleControls.Controls.Add(lblLocationAndRetention, 0, 2);
			TableLayoutPanelScheduleControls.Controls.Add(lblOptFileLocationHeader, 0, 0);
			TableLayoutPanelScheduleControls.Dock = System.Windows.Forms.DockStyle.Fill;
			TableLayoutPanelScheduleControls.Location = new System.Drawing.Point(1200, 0);
			TableLayoutPanelScheduleControls.Margin = new System.Windows.Forms.Padding(0);
			TableLayoutPanelScheduleControls.Name = "TableLayoutPanelScheduleControls";
			TableLayoutPanelScheduleControls.RowCount = 6;
			TableLayoutPanelScheduleControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35.0f));
			TableLayoutPanelScheduleControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 114.0f));
			TableLayoutPanelScheduleControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30.0f));
			TableLayoutPanelScheduleControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 114.0f));
			TableLayoutPanelScheduleControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90.0f));
			TableLayoutPanelScheduleControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			TableLayoutPanelScheduleControls.Size = new System.Drawing.Size(787, 723);
			TableLayoutPanelScheduleControls.TabIndex = 1;
			TableLayoutPanelOptFileLocation.ColumnCount = 4;
			TableLayoutPanelOptFileLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
			TableLayoutPanelOptFileLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200.0f));
			TableLayoutPanelOptFileLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
			TableLayoutPanelOptFileLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 33.0f));
			TableLayoutPanelOptFileLocation.Controls.Add(lblSelectOptFileLocation, 0, 0);
			TableLayoutPanelOptFileLocation.Controls.Add(btnOptFileFolder, 3, 1);
			TableLayoutPanelOptFileLocation.Controls.Add(txtOptFileLocation, 0, 1);
			TableLayoutPanelOptFileLocation.Controls.Add(btnSaveOptFileSettings, 0, 2);
			TableLayoutPanelOptFileLocation.Dock = System.Windows.Forms.DockStyle.Fill;
			TableLayoutPanelOptFileLocation.Location = new System.Drawing.Point(0, 35);
			TableLayoutPanelOptFileLocation.Margin = new System.Windows.Forms.Padding(0);
			TableLayoutPanelOptFileLocation.Name = "TableLayoutPanelOptFileLocation";
			TableLayoutPanelOptFileLocation.RowCount = 4;
			TableLayoutPanelOptFileLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32.0f));
			TableLayoutPanelOptFileLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32.0f));
			TableLayoutPanelOptFileLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32.0f));
			TableLayoutPanelOptFileLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			TableLayoutPanelOptFileLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20.0f));
			TableLayoutPanelOptFileLocation.Size = new System.Drawing.Size(787, 114);
			TableLayoutPanelOptFileLocation.TabIndex = 35;
			lblSelectOptFileLocation.AutoSize = false;
			TableLayoutPanelOptFileLocation.SetColumnSpan(lblSelectOptFileLocation, 4);
			lblSelectOptFileLocation.Dock = System.Windows.Forms.DockStyle.Fill;
			lblSelectOptFileLocation.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			lblSelectOptFileLocation.Location = new System.Drawing.Point(3, 3);
			lblSelectOptFileLocation.Name = "lblSelectOptFileLocation";
			lblSelectOptFileLocation.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
			lblSelectOptFileLocation.Size = new System.Drawing.Size(781, 26);
			lblSelectOptFileLocation.TabIndex = 4;
			lblSelectOptFileLocation.Text = "Select Opt File Location For This Company File";
			btnOptFileFolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			btnOptFileFolder.Dock = System.Windows.Forms.DockStyle.Fill;
			btnOptFileFolder.Image = My.Resources.Resources.FolderSearch24;
			btnOptFileFolder.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			btnOptFileFolder.Location = new System.Drawing.Point(754, 32);
			btnOptFileFolder.Margin = new System.Windows.Forms.Padding(0);
			btnOptFileFolder.Name = "btnOptFileFolder";
			btnOptFileFolder.Size = new System.Drawing.Size(33, 32);
			btnOptFileFolder.TabIndex = 6;
			TableLayoutPanelOptFileLocation.SetColumnSpan(txtOptFileLocation, 3);
			txtOptFileLocation.Dock = System.Windows.Forms.DockStyle.Fill;
			txtOptFileLocation.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			txtOptFileLocation.Location = new System.Drawing.Point(3, 35);
			txtOptFileLocation.Name = "txtOptFileLocation";
			txtOptFileLocation.Size = new System.Drawing.Size(748, 26);
			txtOptFileLocation.TabIndex = 5;
			txtOptFileLocation.ThemeName = "Crystal";
			btnSaveOptFileSettings.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			btnSaveOptFileSettings.Image = My.Resources.Resources.FolderAccept;
			btnSaveOptFileSettings.Location = new System.Drawing.Point(0, 64);
			btnSaveOptFileSettings.Margin = new System.Windows.Forms.Padding(0);
			btnSaveOptFileSettings.Name = "btnSaveOptFileSettings";
			btnSaveOptFileSettings.Size = new System.Drawing.Size(222, 32);
			btnSaveOptFileSettings.TabIndex = 7;
			btnSaveOptFileSettings.Text = "Save Opt File Location";
			btnSaveOptFileSettings.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			btnSaveOptFileSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			btnSaveOptFileSettings.ThemeName = "Crystal";
			btnSaveOptFileSettings.Visible = false;
			TableLayoutPanelWeekDays.ColumnCount = 3;
			TableLayoutPanelWeekDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140.0f));
			TableLayoutPanelWeekDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250.0f));
			TableLayoutPanelWeekDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			TableLayoutPanelWeekDays.Controls.Add(btnSaveScheduledTime, 1, 1);
			TableLayoutPanelWeekDays.Controls.Add(ListWeekDays, 0, 1);
			TableLayoutPanelWeekDays.Controls.Add(lblWeekDays, 0, 0);
			TableLayoutPanelWeekDays.Controls.Add(btnCancelUpdate, 1, 2);
			TableLayoutPanelWeekDays.Dock = System.Windows.Forms.DockStyle.Fill;
			TableLayoutPanelWeekDays.Location = new System.Drawing.Point(0, 383);
			TableLayoutPanelWeekDays.Margin = new System.Windows.Forms.Padding(0);
			TableLayoutPanelWeekDays.Name = "TableLayoutPanelWeekDays";
			TableLayoutPanelWeekDays.RowCount = 4;
			TableLayoutPanelWeekDays.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30.0f));
			TableLayoutPanelWeekDays.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160.0f));
			TableLayoutPanelWeekDays.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32.0f));
			TableLayoutPanelWeekDays.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			TableLayoutPanelWeekDays.Size = new System.Drawing.Size(787, 340);
			TableLayoutPanelWeekDays.TabIndex = 35;
			btnSaveScheduledTime.Dock = System.Windows.Forms.DockStyle.Bottom;
			btnSaveScheduledTime.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			btnSaveScheduledTime.Image = My.Resources.Resources.Accept;
			btnSaveScheduledTime.Location = new System.Drawing.Point(140, 158);
			btnSaveScheduledTime.Margin = new System.Windows.Forms.Padding(0);
			btnSaveScheduledTime.Name = "btnSaveScheduledTime";
			btnSaveScheduledTime.Size = new System.Drawing.Size(250, 32);
			btnSaveScheduledTime.TabIndex = 29;
			btnSaveScheduledTime.Text = "Save New Scheduled Time";
			btnSaveScheduledTime.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			btnSaveScheduledTime.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			btnSaveScheduledTime.ThemeName = "Crystal";
			ListWeekDays.CheckOnClickMode = Telerik.WinControls.UI.CheckOnClickMode.FirstClick;
			ListWeekDays.Dock = System.Windows.Forms.DockStyle.Fill;
			ListWeekDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			ListWeekDays.HorizontalScrollState = Telerik.WinControls.UI.ScrollState.AlwaysHide;
			ListViewDataItem1.Tag = "1";
			ListViewDataItem1.Text = "Monday";
			ListViewDataItem2.Tag = "2";
			ListViewDataItem2.Text = "Tuesday";
			ListViewDataItem3.Tag = "3";
			ListViewDataItem3.Text = "Wednesday";
			ListViewDataItem4.Tag = "4";
			ListViewDataItem4.Text = "Thursday";
			ListViewDataItem5.Tag = "5";
			ListViewDataItem5.Text = "Friday";
			ListViewDataItem6.Tag = "6";
			ListViewDataItem6.Text = "Saturday";
			ListViewDataItem7.Tag = "7";
			ListViewDataItem7.Text = "Sunday";
			ListWeekDays.Items.AddRange(new Telerik.WinControls.UI.ListViewDataItem[] {ListViewDataItem1, ListViewDataItem2, ListViewDataItem3, ListViewDataItem4, ListViewDataItem5, ListViewDataItem6, ListViewDataItem7});
			ListWeekDays.Location = new System.Drawing.Point(0, 30);
			ListWeekDays.Margin = new System.Windows.Forms.Padding(0);
			ListWeekDays.Name = "ListWeekDays";
			ListWeekDays.SelectLastAddedItem = false;
			ListWeekDays.ShowGridLines = true;
			ListWeekDays.Size = new System.Drawing.Size(140, 160);
			ListWeekDays.TabIndex = 7;
			lblWeekDays.AutoSize = false;
			lblWeekDays.Dock = System.Windows.Forms.DockStyle.Fill;
			lblWeekDays.Location = new System.Drawing.Point(0, 0);
			lblWeekDays.Margin = new System.Windows.Forms.Padding(0);
			lblWeekDays.Name = "lblWeekDays";
			lblWeekDays.Size = new System.Drawing.Size(140, 30);
			lblWeekDays.TabIndex = 34;
			lblWeekDays.Text = "lblWeedDays";
			btnCancelUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
			btnCancelUpdate.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			btnCancelUpdate.Image = My.Resources.Resources.CancelUpdate;
			btnCancelUpdate.Location = new System.Drawing.Point(140, 190);
			btnCancelUpdate.Margin = new System.Windows.Forms.Padding(0);
			btnCancelUpdate.Name = "btnCancelUpdate";
			btnCancelUpdate.Size = new System.Drawing.Size(250, 32);
			btnCancelUpdate.TabIndex = 35;
			btnCancelUpdate.Text = btnCancelUpdateText;
			btnCancelUpdate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			btnCancelUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			btnCancelUpdate.ThemeName = "Crystal";
			btnCancelUpdate.Visible = false;
			TableLayoutPanelTime.ColumnCount = 9;
			TableLayoutPanelTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160.0f));
			TableLayoutPanelTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50.0f));
			TableLayoutPanelTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6.0f));
			TableLayoutPanelTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50.0f));
			TableLayoutPanelTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6.0f));
			TableLayoutPanelTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50.0f));
			TableLayoutPanelTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6.0f));
			TableLayoutPanelTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50.0f));
			TableLayoutPanelTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			TableLayoutPanelTime.Controls.Add(lblTime, 0, 0);
			TableLayoutPanelTime.Controls.Add(RadLabel21, 3, 2);
			TableLayoutPanelTime.Controls.Add(RadLabel18, 0, 1);
			TableLayoutPanelTime.Controls.Add(RadLabel19, 1, 2);
			TableLayoutPanelTime.Controls.Add(cboHour, 1, 1);
			TableLayoutPanelTime.Controls.Add(cboMinutes, 3, 1);
			TableLayoutPanelTime.Controls.Add(rbAM, 5, 1);
			TableLayoutPanelTime.Controls.Add(rbPM, 7, 1);
			TableLayoutPanelTime.Location = new System.Drawing.Point(0, 293);
			TableLayoutPanelTime.Margin = new System.Windows.Forms.Padding(0);
			TableLayoutPanelTime.Name = "TableLayoutPanelTime";
			TableLayoutPanelTime.RowCount = 4;
			TableLayoutPanelTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30.0f));
			TableLayoutPanelTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28.0f));
			TableLayoutPanelTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20.0f));
			TableLayoutPanelTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			TableLayoutPanelTime.Size = new System.Drawing.Size(787, 90);
			TableLayoutPanelTime.TabIndex = 34;
			lblTime.AutoSize = false;
			TableLayoutPanelTime.SetColumnSpan(lblTime, 9);
			lblTime.Dock = System.Windows.Forms.DockStyle.Fill;
			lblTime.Location = new System.Drawing.Point(0, 0);
			lblTime.Margin = new System.Windows.Forms.Padding(0);
			lblTime.Name = "lblTime";
			lblTime.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
			lblTime.Size = new System.Drawing.Size(787, 30);
			lblTime.TabIndex = 34;
			lblTime.Text = "lblTime";
			RadLabel21.AutoSize = false;
			RadLabel21.Dock = System.Windows.Forms.DockStyle.Fill;
			RadLabel21.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			RadLabel21.Location = new System.Drawing.Point(216, 58);
			RadLabel21.Margin = new System.Windows.Forms.Padding(0);
			RadLabel21.Name = "RadLabel21";
			RadLabel21.Size = new System.Drawing.Size(50, 20);
			RadLabel21.TabIndex = 18;
			RadLabel21.Text = "Minutes";
			RadLabel18.AutoSize = false;
			RadLabel18.Dock = System.Windows.Forms.DockStyle.Fill;
			RadLabel18.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			RadLabel18.Location = new System.Drawing.Point(0, 30);
			RadLabel18.Margin = new System.Windows.Forms.Padding(0);
			RadLabel18.Name = "RadLabel18";
			RadLabel18.Size = new System.Drawing.Size(160, 28);
			RadLabel18.TabIndex = 15;
			RadLabel18.Text = "Scheduled Run Time";
			RadLabel19.AutoSize = false;
			RadLabel19.Dock = System.Windows.Forms.DockStyle.Fill;
			RadLabel19.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			RadLabel19.Location = new System.Drawing.Point(160, 58);
			RadLabel19.Margin = new System.Windows.Forms.Padding(0);
			RadLabel19.Name = "RadLabel19";
			RadLabel19.Size = new System.Drawing.Size(50, 20);
			RadLabel19.TabIndex = 16;
			RadLabel19.Text = "Hour";
			cboHour.DefaultItemsCountInDropDown = 13;
			cboHour.Dock = System.Windows.Forms.DockStyle.Fill;
			cboHour.DropDownAnimationEnabled = false;
			cboHour.EnableAlternatingItemColor = true;
			cboHour.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			RadListDataItem1.Text = "1";
			RadListDataItem1.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			RadListDataItem2.Text = "2";
			RadListDataItem2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			RadListDataItem3.Text = "3";
			RadListDataItem3.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			RadListDataItem4.Text = "4";
			RadListDataItem4.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			RadListDataItem5.Text = "5";
			RadListDataItem5.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			RadListDataItem6.Text = "6";
			RadListDataItem6.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			RadListDataItem7.Text = "7";
			RadListDataItem7.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			RadListDataItem8.Text = "8";
			RadListDataItem8.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			RadListDataItem9.Text = "9";
			RadListDataItem9.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			RadListDataItem10.Text = "10";
			RadListDataItem10.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			RadListDataItem11.Text = "11";
			RadListDataItem11.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			RadListDataItem12.Text = "12";
			RadListDataItem12.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			cboHour.Items.Add(RadListDataItem1);
			cboHour.Items.Add(RadListDataItem2);
			cboHour.Items.Add(RadListDataItem3);
			cboHour.Items.Add(RadListDataItem4);
			cboHour.Items.Add(RadListDataItem5);
			cboHour.Items.Add(RadListDataItem6);
			cboHour.Items.Add(RadListDataItem7);
			cboHour.Items.Add(RadListDataItem8);
			cboHour.Items.Add(RadListDataItem9);
			cboHour.Items.Add(RadListDataItem10);
			cboHour.Items.Add(RadListDataItem11);
			cboHour.Items.Add(RadListDataItem12);
			cboHour.Location = new System.Drawing.Point(160, 30);
			cboHour.Margin = new System.Windows.Forms.Padding(0);
			cboHour.Name = "cboHour";
			cboHour.Size = new System.Drawing.Size(50, 28);
			cboHour.TabIndex = 17;
			cboMinutes.DefaultItemsCountInDropDown = 31;
			cboMinutes.Dock = System.Windows.Forms.DockStyle.Fill;
			cboMinutes.DropDownAnimationEnabled = false;
			cboMinutes.EnableAlternatingItemColor = true;
			cboMinutes.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			cboMinutes.Location = new System.Drawing.Point(216, 30);
			cboMinutes.Margin = new System.Windows.Forms.Padding(0);
			cboMinutes.Name = "cboMinutes";
			cboMinutes.Size = new System.Drawing.Size(50, 28);
			cboMinutes.TabIndex = 19;
			rbAM.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			rbAM.Location = new System.Drawing.Point(272, 30);
			rbAM.Margin = new System.Windows.Forms.Padding(0);
			rbAM.Name = "rbAM";
			rbAM.Size = new System.Drawing.Size(45, 24);
			rbAM.TabIndex = 24;
			rbAM.Text = "AM";
			rbPM.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			rbPM.Location = new System.Drawing.Point(328, 30);
			rbPM.Margin = new System.Windows.Forms.Padding(0);
			rbPM.Name = "rbPM";
			rbPM.Size = new System.Drawing.Size(44, 24);
			rbPM.TabIndex = 25;
			rbPM.Text = "PM";
			TableLayoutPanelOtpBackupLocation.ColumnCount = 6;
			TableLayoutPanelOtpBackupLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125.0f));
			TableLayoutPanelOtpBackupLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
			TableLayoutPanelOtpBackupLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28.0f));
			TableLayoutPanelOtpBackupLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100.0f));
			TableLayoutPanelOtpBackupLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28.0f));
			TableLayoutPanelOtpBackupLocation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
			TableLayoutPanelOtpBackupLocation.Controls.Add(RadLabel1, 0, 1);
			TableLayoutPanelOtpBackupLocation.Controls.Add(txtBackupLocation, 1, 0);
			TableLayoutPanelOtpBackupLocation.Controls.Add(RadLabel2, 0, 0);
			TableLayoutPanelOtpBackupLocation.Controls.Add(cboRetention, 1, 1);
			TableLayoutPanelOtpBackupLocation.Controls.Add(btnBackupNow, 1, 2);
			TableLayoutPanelOtpBackupLocation.Controls.Add(pbFileCopy, 1, 3);
			TableLayoutPanelOtpBackupLocation.Controls.Add(btnBackupLocation, 4, 0);
			TableLayoutPanelOtpBackupLocation.Dock = System.Windows.Forms.DockStyle.Fill;
			TableLayoutPanelOtpBackupLocation.Location = new System.Drawing.Point(0, 179);
			TableLayoutPanelOtpBackupLocation.Margin = new System.Windows.Forms.Padding(0);
			TableLayoutPanelOtpBackupLocation.Name = "TableLayoutPanelOtpBackupLocation";
			TableLayoutPanelOtpBackupLocation.RowCount = 5;
			TableLayoutPanelOtpBackupLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28.0f));
			TableLayoutPanelOtpBackupLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28.0f));
			TableLayoutPanelOtpBackupLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28.0f));
			TableLayoutPanelOtpBackupLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28.0f));
			TableLayoutPanelOtpBackupLocation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			TableLayoutPanelOtpBackupLocation.Size = new System.Drawing.Size(787, 114);
			TableLayoutPanelOtpBackupLocation.TabIndex = 32;
			RadLabel1.AutoSize = false;
			RadLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
			RadLabel1.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			RadLabel1.Location = new System.Drawing.Point(0, 28);
			RadLabel1.Margin = new System.Windows.Forms.Padding(0);
			RadLabel1.Name = "RadLabel1";
			RadLabel1.Size = new System.Drawing.Size(125, 28);
			RadLabel1.TabIndex = 15;
			RadLabel1.Text = "Retention";
			txtBackupLocation.AutoSize = false;
			TableLayoutPanelOtpBackupLocation.SetColumnSpan((System.Windows.Forms.Control) txtBackupLocation, 3);
			txtBackupLocation.Dock = System.Windows.Forms.DockStyle.Fill;
			txtBackupLocation.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			txtBackupLocation.Location = new System.Drawing.Point(125, 0);
			txtBackupLocation.Margin = new System.Windows.Forms.Padding(0);
			txtBackupLocation.Name = "txtBackupLocation";
			txtBackupLocation.Size = new System.Drawing.Size(381, 28);
			txtBackupLocation.TabIndex = 19;
			txtBackupLocation.ThemeName = "Crystal";
			RadLabel2.AutoSize = false;
			RadLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
			RadLabel2.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			RadLabel2.Location = new System.Drawing.Point(0, 0);
			RadLabel2.Margin = new System.Windows.Forms.Padding(0);
			RadLabel2.Name = "RadLabel2";
			RadLabel2.Size = new System.Drawing.Size(125, 28);
			RadLabel2.TabIndex = 18;
			RadLabel2.Text = "Location";
			TableLayoutPanelOtpBackupLocation.SetColumnSpan((System.Windows.Forms.Control) cboRetention, 3);
			cboRetention.DefaultItemsCountInDropDown = 13;
			cboRetention.Dock = System.Windows.Forms.DockStyle.Fill;
			cboRetention.DropDownAnimationEnabled = false;
			cboRetention.DropDownSizingMode = Telerik.WinControls.UI.SizingMode.UpDownAndRightBottom;
			cboRetention.EnableAlternatingItemColor = true;
			cboRetention.EnableAnalytics = false;
			cboRetention.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			RadListDataItem13.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			RadListDataItem13.Tag = "1";
			RadListDataItem13.Text = "Keep at least 1 backup";
			RadListDataItem14.Tag = "2";
			RadListDataItem14.Text = "Keep at least 2 backups";
			RadListDataItem15.Tag = "3";
			RadListDataItem15.Text = "Keep at least 3 backups";
			RadListDataItem16.Tag = "4";
			RadListDataItem16.Text = "Keep at least 4 backups";
			RadListDataItem17.Tag = "5";
			RadListDataItem17.Text = "Keep at least 5 backups";
			RadListDataItem18.Tag = "6";
			RadListDataItem18.Text = "Keep at least 6 backups";
			RadListDataItem19.Tag = "7";
			RadListDataItem19.Text = "Keep at least 7 backups";
			RadListDataItem20.Tag = "8";
			RadListDataItem20.Text = "Keep at least 8 backups";
			RadListDataItem21.Tag = "9";
			RadListDataItem21.Text = "Keep at least 9 backups";
			RadListDataItem22.Tag = "10";
			RadListDataItem22.Text = "Keep at least 10 backups";
			RadListDataItem23.Tag = "11";
			RadListDataItem23.Text = "Keep at least 11 backups";
			RadListDataItem24.Tag = "12";
			RadListDataItem24.Text = "Keep at least 12 backups";
			cboRetention.Items.Add(RadListDataItem13);
			cboRetention.Items.Add(RadListDataItem14);
			cboRetention.Items.Add(RadListDataItem15);
			cboRetention.Items.Add(RadListDataItem16);
			cboRetention.Items.Add(RadListDataItem17);
			cboRetention.Items.Add(RadListDataItem18);
			cboRetention.Items.Add(RadListDataItem19);
			cboRetention.Items.Add(RadListDataItem20);
			cboRetention.Items.Add(RadListDataItem21);
			cboRetention.Items.Add(RadListDataItem22);
			cboRetention.Items.Add(RadListDataItem23);
			cboRetention.Items.Add(RadListDataItem24);
			cboRetention.Location = new System.Drawing.Point(125, 28);
			cboRetention.Margin = new System.Windows.Forms.Padding(0);
			cboRetention.MaxDropDownItems = 12;
			cboRetention.Name = "cboRetention";
			cboRetention.Size = new System.Drawing.Size(381, 28);
			cboRetention.TabIndex = 17;
			TableLayoutPanelOtpBackupLocation.SetColumnSpan((System.Windows.Forms.Control) btnBackupNow, 3);
			btnBackupNow.Dock = System.Windows.Forms.DockStyle.Fill;
			btnBackupNow.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
			btnBackupNow.Location = new System.Drawing.Point(125, 56);
			btnBackupNow.Margin = new System.Windows.Forms.Padding(0);
			btnBackupNow.Name = "btnBackupNow";
			btnBackupNow.Size = new System.Drawing.Size(381, 28);
			btnBackupNow.TabIndex = 31;
			btnBackupNow.Text = "Backup Now";
			btnBackupNow.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			btnBackupNow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			TableLayoutPanelOtpBackupLocation.SetColumnSpan((System.Windows.Forms.Control) pbFileCopy, 3);
			pbFileCopy.Dock = System.Windows.Forms.DockStyle.Fill;
			pbFileCopy.Location = new System.Drawing.Point(125, 84);
			pbFileCopy.Margin = new System.Windows.Forms.Padding(0);
			pbFileCopy.Name = "pbFileCopy";
			pbFileCopy.Size = new System.Drawing.Size(381, 28);
			pbFileCopy.TabIndex = 32;
			pbFileCopy.Text = "Backing Up Optmizer FIle";
			pbFileCopy.Visible = false;
			btnBackupLocation.Dock = System.Windows.Forms.DockStyle.Fill;
			btnBackupLocation.Location = new System.Drawing.Point(506, 0);
			btnBackupLocation.Margin = new System.Windows.Forms.Padding(0);
			btnBackupLocation.Name = "btnBackupLocation";
			btnBackupLocation.Size = new System.Drawing.Size(28, 28);
			btnBackupLocation.TabIndex = 20;
			btnBackupLocation.Text = "...";
			lblLocationAndRetention.AutoSize = false;
			lblLocationAndRetention.Dock = System.Windows.Forms.DockStyle.Fill;
			lblLocationAndRetention.Location = new System.Drawing.Point(0, 149);
			lblLocationAndRetention.Margin = new System.Windows.Forms.Padding(0);
			lblLocationAndRetention.Name = "lblLocationAndRetention";
			lblLocationAndRetention.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
			lblLocationAndRetention.Size = new System.Drawing.Size(787, 30);
			lblLocationAndRetention.TabIndex = 33;
			lblLocationAndRetention.Text = "lblLocationAndRetention";
			lblOptFileLocationHeader.AutoSize = false;
			lblOptFileLocationHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			lblOptFileLocationHeader.Location = new System.Drawing.Point(3, 3);
			lblOptFileLocationHeader.Name = "lblOptFileLocationHeader";
			lblOptFileLocationHeader.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
			lblOptFileLocationHeader.Size = new System.Drawing.Size(781, 29);
			lblOptFileLocationHeader.TabIndex = 36;
			lblOptFileLocationHeader.Text = "lblOptFileLocationHeader";
			RadSeparator1.Dock = System.Windows.Forms.DockStyle.Fill;
			RadSeparator1.Location = new System.Drawing.Point(1183, 3);
			RadSeparator1.Name = "RadSeparator1";
			RadSeparator1.Orientation = System.Windows.Forms.Orientation.Vertical;
			RadSeparator1.Size = new System.Drawing.Size(14, 717);
			RadSeparator1.TabIndex = 2;
			lblHeader.AutoSize = false;
			lblHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			lblHeader.Location = new System.Drawing.Point(0, 0);
			lblHeader.Margin = new System.Windows.Forms.Padding(0);
			lblHeader.Name = "lblHeader";
			lblHeader.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
			lblHeader.Size = new System.Drawing.Size(1987, 40);
			lblHeader.TabIndex = 32;
			lblHeader.Text = "Opt File Backup";
			TableLayoutPanelMain.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			TableLayoutPanelMain.ColumnCount = 1;
			TableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
			TableLayoutPanelMain.Controls.Add(lblHeader, 0, 0);
			TableLayoutPanelMain.Controls.Add(TableLayoutPanelBody, 0, 1);
			TableLayoutPanelMain.Location = new System.Drawing.Point(6, 6);
			TableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
			TableLayoutPanelMain.Name = "TableLayoutPanelMain";
			TableLayoutPanelMain.RowCount = 3;
			TableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40.0f));
			TableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.0f));
			TableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6.0f));
			TableLayoutPanelMain.Size = new System.Drawing.Size(1987, 769);
			TableLayoutPanelMain.TabIndex = 32;
			UcFrame1.Dock = System.Windows.Forms.DockStyle.Fill;
			UcFrame1.Info_Footer = null;
			UcFrame1.Info_Information = null;
			UcFrame1.Info_Subject = null;
			UcFrame1.Info_Title = null;
			UcFrame1.InnerFrameBackColor = System.Drawing.SystemColors.Control;
			UcFrame1.InnerFramePadding = new System.Windows.Forms.Padding(0);
			UcFrame1.Location = new System.Drawing.Point(0, 0);
			UcFrame1.Margin = new System.Windows.Forms.Padding(0);
			UcFrame1.Name = "UcFrame1";
			UcFrame1.OuterFrameBackColor = System.Drawing.Color.FromArgb(((int) (Conversions.ToByte("26"))), ((int) (Conversions.ToByte("102"))), ((int) (Conversions.ToByte("46"))));
			UcFrame1.OuterFramePadding = new System.Windows.Forms.Padding(0);
			UcFrame1.Size = new System.Drawing.Size(2000, 781);
			UcFrame1.TabIndex = 34;
			AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(TableLayoutPanelMain);
			Controls.Add(UcFrame1);
			Margin = new System.Windows.Forms.Padding(0);
			Name = "OptSchedule";
			Size = new System.Drawing.Size(2000, 781);
			TableLayoutPanelBody.ResumeLayout(false);
			TableLayoutPanelGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) lblGridHeader).EndInit();
			RadScrollablePanel1.PanelContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) RadScrollablePanel1).EndInit();
			RadScrollablePanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) rgvSchedule.MasterTemplate).EndInit();
			((System.ComponentModel.ISupportInitialize) rgvSchedule).EndInit();
			TableLayoutPanelScheduleControls.ResumeLayout(false);
			TableLayoutPanelOptFileLocation.ResumeLayout(false);
			TableLayoutPanelOptFileLocation.PerformLayout();
			((System.ComponentModel.ISupportInitialize) lblSelectOptFileLocation).EndInit();
			((System.ComponentModel.ISupportInitialize) btnOptFileFolder).EndInit();
			((System.ComponentModel.ISupportInitialize) txtOptFileLocation).EndInit();
			((System.ComponentModel.ISupportInitialize) btnSaveOptFileSettings).EndInit();
			TableLayoutPanelWeekDays.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) btnSaveScheduledTime).EndInit();
			((System.ComponentModel.ISupportInitialize) ListWeekDays).EndInit();
			((System.ComponentModel.ISupportInitialize) lblWeekDays).EndInit();
			((System.ComponentModel.ISupportInitialize) btnCancelUpdate).EndInit();
			TableLayoutPanelTime.ResumeLayout(false);
			TableLayoutPanelTime.PerformLayout();
			((System.ComponentModel.ISupportInitialize) lblTime).EndInit();
			((System.ComponentModel.ISupportInitialize) RadLabel21).EndInit();
			((System.ComponentModel.ISupportInitialize) RadLabel18).EndInit();
			((System.ComponentModel.ISupportInitialize) RadLabel19).EndInit();
			((System.ComponentModel.ISupportInitialize) cboHour).EndInit();
			((System.ComponentModel.ISupportInitialize) cboMinutes).EndInit();
			((System.ComponentModel.ISupportInitialize) rbAM).EndInit();
			((System.ComponentModel.ISupportInitialize) rbPM).EndInit();
			TableLayoutPanelOtpBackupLocation.ResumeLayout(false);
			TableLayoutPanelOtpBackupLocation.PerformLayout();
			((System.ComponentModel.ISupportInitialize) RadLabel1).EndInit();
			((System.ComponentModel.ISupportInitialize) txtBackupLocation).EndInit();
			((System.ComponentModel.ISupportInitialize) RadLabel2).EndInit();
			((System.ComponentModel.ISupportInitialize) cboRetention).EndInit();
			((System.ComponentModel.ISupportInitialize) btnBackupNow).EndInit();
			((System.ComponentModel.ISupportInitialize) pbFileCopy).EndInit();
			((System.ComponentModel.ISupportInitialize) btnBackupLocation).EndInit();
			((System.ComponentModel.ISupportInitialize) lblLocationAndRetention).EndInit();
			((System.ComponentModel.ISupportInitialize) lblOptFileLocationHeader).EndInit();
			((System.ComponentModel.ISupportInitialize) RadSeparator1).EndInit();
			((System.ComponentModel.ISupportInitialize) lblHeader).EndInit();
			TableLayoutPanelMain.ResumeLayout(false);
			ResumeLayout(false);
		}

		public event RunOptFileBackupEventHandler RunOptFileBackup;
		public delegate void RunOptFileBackupEventHandler();

		public event OptFileBackupStartedEventHandler OptFileBackupStarted;
		public delegate void OptFileBackupStartedEventHandler();

		public event OptFileBackupCompletedEventHandler OptFileBackupCompleted;
		public delegate void OptFileBackupCompletedEventHandler();
		
		internal virtual RadContextMenu ContextMenuScheduler
		{
			get
			{
				return _ContextMenuScheduler;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ContextMenuScheduler = value;
			}
		}
		private RadContextMenu _ContextMenuScheduler;

		public event NextOptFileBackupRunTimeChangedEventHandler NextOptFileBackupRunTimeChanged;
		public delegate void NextOptFileBackupRunTimeChangedEventHandler();

		private int _ID = 0;
		private string _NextOPTFileBackupRunTime = "";
		private bool _BackupIsRunning;
		private bool _RunBackupNow = false;
		private bool _RunScheduledBackupTimes = false;
		private int _CurrentMilitaryTimeAsInteger;
		private int _WeekDayNumber;
		private string _WeekDay = "";
		private int _filecopyexceptioncount = 0;
		private bool _ScheduleSaving = false;

		private void OptBackup_Load(object sender, EventArgs e)
		{
			lblHeader.BackColor = modUI.FormHeaderRGB();
			lblHeader.Text = "<html><span><font=Arial><Color=White><size=18>Optimizer File Backup Schedule</span><span></html>";
			lblOptFileLocationHeader.BackColor = modUI.SectionHeaderRGB();
			lblOptFileLocationHeader.Text = "<html><span><font=Arial><Color=White><size=14>Optimizer File Home Location</span><span></html>";
			lblGridHeader.BackColor = modUI.SectionHeaderRGB();
			lblGridHeader.Text = "<html><span><font=Arial><Color=White><size=14>Scheduled Backups</span><span></html>";
			lblLocationAndRetention.BackColor = modUI.SectionHeaderRGB();
			lblLocationAndRetention.Text = "<html><span><font=Arial><Color=White><size=14>Optimizer File Backup Location And Retention</span><span></html>";
			lblTime.BackColor = modUI.SectionHeaderRGB();
			lblTime.Text = "<html><span><font=Arial><Color=White><size=14>Optimizer File Backup Time</span><span></html>";
			lblWeekDays.BackColor = modUI.SectionHeaderRGB();
			lblWeekDays.Text = "<html><span><font=Arial><Color=White><size=14>Week Days</span><span></html>";
			modTelerikHelper.InitializeGridProperties(rgvSchedule, false, false);
			btnSaveScheduledTime.Text = btnNewScheduleText;
			btnCancelUpdate.Text = btnCancelUpdateText;
			LoadTimeControls();
		}

		internal string NextOPTFileBackupRunTime
		{
			get
			{
				return _NextOPTFileBackupRunTime;
			}
			set
			{
				_NextOPTFileBackupRunTime = value;
			}
		}

		public bool BackupIsRunning
		{
			get
			{
				return _BackupIsRunning;
			}
			set
			{
				_BackupIsRunning = value;
			}
		}

		internal bool RunBackupNow
		{
			get
			{
				return _RunBackupNow;
			}
			set
			{
				_RunBackupNow = value;
			}
		}

		internal bool RunScheduledBackupTimes
		{
			get
			{
				return _RunScheduledBackupTimes;
			}
			set
			{
				_RunScheduledBackupTimes = value;
			}
		}

		internal int CurrentMilitaryTimeAsInteger
		{
			get
			{
				return _CurrentMilitaryTimeAsInteger;
			}
		}

		internal int WeekDayNumber
		{
			get
			{
				return _WeekDayNumber;
			}
			set
			{
				_WeekDayNumber = value;
			}
		}

		internal string WeekDay
		{
			get
			{
				return _WeekDay;
			}
			set
			{
				_WeekDay = value;
			}
		}

		public enum GridFields : int
		{
			id = 0,
			ConnectionString = 1,
			DayValue = 2,
			Weekday = 3,
			StartTime = 4,
			TimeAsInteger = 5,
			BackupLocation = 6,
			CompanyName = 7
		}

		internal bool IsMidnight(DateTime value)
		{
			bool returnValue = value.Hour == 0 & value.Minute == 0 & value.Second == 0 & value.Millisecond == 0;
			return returnValue;
		}

		private void LoadTimeControls()
		{
			int I;
			for (I = 0; I <= 59; I++)
			{
				if (I.ToString().Length == 1)
				{
					cboMinutes.Items.Add("0" + I.ToString());
				}
				else
				{
					cboMinutes.Items.Add(I.ToString());
				}
			}
			string H = 
			Conversions.ToString(DateAndTime.DatePart(DateInterval.Hour, DateAndTime.Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));
			if (Conversions.ToInteger(H) > 12)
			{
				H = (Conversions.ToInteger(H) - 12).ToString();
			}
			else if (Conversions.ToInteger(H) == 0)
			{
				H = "12";
			}
			cboHour.Text = H;
			cboMinutes.Text = Conversions.ToString(DateAndTime.DatePart(DateInterval.Minute, DateAndTime.Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));
			if (IsMidnight(DateAndTime.Now) | Conversions.ToDouble(DateAndTime.DatePart(DateInterval.Hour, DateAndTime.Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)) < 12)
			{
				rbAM.CheckState = System.Windows.Forms.CheckState.Checked;
			}
			else
			{
				rbPM.CheckState = System.Windows.Forms.CheckState.Checked;
			}
		}

		internal string GetWeekDayFromNumber(int DayNumber)
		{
			string returnValue = "";
			switch (DayNumber)
			{
				case 1:
					returnValue = "Monday";
					break;
				case 2:
					returnValue = "Tuesday";
					break;
				case 3:
					returnValue = "Wednesday";
					break;
				case 4:
					returnValue = "Thursday";
					break;
				case 5:
					returnValue = "Friday";
					break;
				case 6:
					returnValue = "Saturday";
					break;
				case 7:
					returnValue = "Sunday";
					break;
			}
			return returnValue;
		}

		internal int GetWeekDayInteger(string WeekDay)
		{
			int returnValue = 0;
			string val = WeekDay;
			switch (val)
			{
				case "Sunday":
					returnValue = 7;
					break;
				case "Monday":
					returnValue = 1;
					break;
				case "Tuesday":
					returnValue = 2;
					break;
				case "Wednesday":
					returnValue = 3;
					break;
				case "Thursday":
					returnValue = 4;
					break;
				case "Friday":
					returnValue = 5;
					break;
				case "Saturday":
					returnValue = 6;
					break;
			}
			return returnValue;
		}

		internal void CheckWeekDayCheckBox(int WeekDay)
		{
			ListWeekDays.UncheckAllItems();
			int I;
			for (I = 0; I <= ListWeekDays.Items.Count - 1; I++)
			{
				if (Operators.ConditionalCompareObjectEqual(ListWeekDays.Items[I].Tag, WeekDay, false))
				{
					ListWeekDays.Items[I].CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
					break;
				}
			}
		}

		internal string GetTimeStampOfOptFile(string FolderPathAndFileName)
		{
			string returnValue = "0";
			string vFileTimeStamp = "";
			DateTime vTimeStamp = File.GetLastWriteTime(FolderPathAndFileName);
			vFileTimeStamp = vTimeStamp.ToString();
			returnValue = vFileTimeStamp;
			return returnValue;
		}

		internal long GetSizeOfFile(string FolderPath, string FileName)
		{
			long returnValue = 0L;
			DirectoryInfo DirInfo = new DirectoryInfo(FolderPath);
			FileInfo[] mFiles = DirInfo.GetFiles("*.*");
			foreach (var oFile in mFiles)
			{
				string sFile = oFile.Name;
				if (Operators.CompareString(Strings.UCase(sFile), Strings.UCase(FileName), false) == 0)
				{
					returnValue = oFile.Length;
					break;
				}
			}

			return returnValue;

		}

		internal ArrayList GetOptBackupFilesAsArrayList(string FolderPath, string FileNameToFind)
		{
			string sFile = "";
			DirectoryInfo DirInfo = new DirectoryInfo(FolderPath);
			FileInfo[] mFiles = DirInfo.GetFiles(FileNameToFind + "*.opt");
			ArrayList tempFilesArray = new ArrayList();
			int i = 0;
			foreach (var oFile in mFiles)
			{
				string currentFileName = oFile.Name;
				tempFilesArray.Add(currentFileName);
				i = i + 1;
			}

			return tempFilesArray;
		}

		internal int GetOptBackupFileCount(string FolderPath, string FileNameToFind)
		{
			string sFile = "";
			DirectoryInfo DirInfo = new DirectoryInfo(FolderPath);
			FileInfo[] mFiles = DirInfo.GetFiles(FileNameToFind + "~*.opt");
			int i = 0;
			foreach (var oFile in mFiles)
			{
				string currentFileName = oFile.Name;
				i = i + 1;
			}
			return i;

		}

		internal DateTime ParseDateTimeFromOptBackupFileAsDate(string FileName)
		{
			DateTime ReturnValue = DateTime.MinValue;
			int Pos = 0;
			string returnFileName = Path.GetFileNameWithoutExtension(FileName);
			Pos = Strings.InStr(returnFileName, "~", CompareMethod.Binary);
			returnFileName = Strings.Mid(returnFileName, Pos + 1, Strings.Len(returnFileName));
			DateTime Tvalue = DateTime.FromFileTime(Conversions.ToLong(returnFileName));

			ReturnValue = Tvalue;
			return ReturnValue;

		}

		internal long ParseDateTimeFromOptBackupFile(string FileName)
		{
			long returnValue = 0L;

			int Pos = 0;
			try
			{
				string returnFileName = Path.GetFileNameWithoutExtension(FileName);
				Pos = Strings.InStr(returnFileName, "~", CompareMethod.Binary);
				returnFileName = Strings.Mid(returnFileName, Pos + 1, Strings.Len(returnFileName));
				returnValue = Conversions.ToLong(returnFileName);
			}
			catch (Exception ex)
			{
			}
			return returnValue;
		}

		internal string NameOnlyFromFullPath(string FileFullPath)
		{

			int MyPos = FileFullPath.LastIndexOfAny(Conversions.ToCharArrayRankOne("\\"));
			MyPos = MyPos + 1;
			string retFile = FileFullPath.Substring(MyPos, Strings.Len(FileFullPath) - MyPos);
			return retFile;

		}

		public Dictionary<string, DateTime> SortDictionaryDesc(Dictionary<string, DateTime> dict)
		{
			Dictionary<string, DateTime> maxdict = new Dictionary<string, DateTime>();
			DateTime max = DateTime.MinValue;
			DateTime valuecurrent = DateTime.MinValue;
			string keycurrent = "";
			while (dict.Keys.Count - 1 > 0)
			{
				//find max valued key
				foreach (string key in dict.Keys)
				{
					if (DateTime.Compare(dict[key], max) > 0)
					{
						max = dict[key];
						keycurrent = key;
					}
				}
				maxdict.Add(keycurrent, max);
				dict.Remove(keycurrent);
				max = DateTime.MinValue;
			}
			foreach (string key in dict.Keys)
			{
				keycurrent = key;
				max = dict[key];
			}
			maxdict.Add(keycurrent, max);
			return maxdict;
		}

		public Dictionary<string, DateTime> SortDictionaryAsc(Dictionary<string, DateTime> dict)
		{
			Dictionary<string, DateTime> minDict = new Dictionary<string, DateTime>();

			DateTime min = Enumerable.ToList(dict.Values).Max();
			string keycurrent = "";
			do
			{
				min = DateAndTime.DateAdd(DateInterval.Day, 1, Enumerable.Max(dict.Values));
				foreach (string key in dict.Keys)
				{
					if (DateTime.Compare(dict[key], min) < 0)
					{
						min = dict[key];
						keycurrent = key;
					}
				}
				minDict.Add(keycurrent, min);
				dict.Remove(keycurrent);
			}
			while (dict.Keys.Count > 0);
			return minDict;


		}

		private void FormatGridColumns()
		{
			RadGridView sch = rgvSchedule;
			sch.Columns[(int) GridFields.id].IsVisible = false;
			sch.Columns[(int) GridFields.TimeAsInteger].IsVisible = false;
			sch.Columns[(int) GridFields.DayValue].IsVisible = false;
			sch.Columns[(int) GridFields.CompanyName].IsVisible = false;
			sch.Columns[(int) GridFields.ConnectionString].HeaderTextAlignment = ContentAlignment.MiddleLeft;
			sch.Columns[(int)GridFields.ConnectionString].HeaderText = "Connection File";
			sch.Columns[(int) GridFields.ConnectionString].MinWidth = 200;
			sch.Columns[(int) GridFields.Weekday].HeaderTextAlignment = ContentAlignment.MiddleLeft;
			sch.Columns[(int) GridFields.Weekday].HeaderText = "Day Of Week";
			sch.Columns[(int) GridFields.Weekday].MinWidth = 150;
			sch.Columns[(int) GridFields.Weekday].MaxWidth = 150;
			sch.Columns[(int) GridFields.StartTime].HeaderTextAlignment = ContentAlignment.MiddleLeft;
			sch.Columns[(int) GridFields.StartTime].HeaderText = "Start Time";
			sch.Columns[(int) GridFields.StartTime].MinWidth = 120;
			sch.Columns[(int) GridFields.StartTime].MaxWidth = 120;
			sch.Columns[(int) GridFields.BackupLocation].HeaderTextAlignment = ContentAlignment.MiddleLeft;
			sch.Columns[(int) GridFields.BackupLocation].HeaderText = "Backup Location";
			sch.Columns[(int) GridFields.BackupLocation].MinWidth = 200;
			sch = null;
			modTelerikHelper.SetGridProperties(rgvSchedule, GridViewAutoSizeColumnsMode.Fill, false, false);
			rgvSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
			rgvSchedule.MultiSelect = true;

		}

		private void btnCancelUpdate_Click(object sender, EventArgs e)
		{
			btnCancelUpdate.Visible = false;
			btnSaveScheduledTime.Text = btnNewScheduleText;
			TableLayoutPanelOptFileLocation.Enabled = true;
			TableLayoutPanelOtpBackupLocation.Enabled = true;
		}

		private void btnSaveOptFileSettings_Click(object sender, EventArgs e)
		{

			SaveOptFileLocation();

		}

		private void pbFileCopy_Click(object sender, EventArgs e)
		{
		}

		private void cboHour_VisualListItemFormatting(object sender, VisualItemFormattingEventArgs args)
		{
			args.VisualItem.Font = modTelerikHelper.FontSegio11;
		}

		private void cboMinutes_VisualListItemFormatting(object sender, VisualItemFormattingEventArgs args)
		{
			args.VisualItem.Font = modTelerikHelper.FontSegio11;
		}

		private void cboRetention_VisualListItemFormatting(object sender, VisualItemFormattingEventArgs args)
		{
			args.VisualItem.Font = modTelerikHelper.FontSegio11;
		}

		private void cboRetention_PopupOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			modTelerikHelper.AdjustDropDownItemListWidth(cboRetention);
		}

		private void cboRetention_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
		{
		}

		internal void LoadRetentionCombo()
		{
			string SQL = "";

			modClassInitization.InitializeVistaDB();

			try
			{
				SQL = "SELECT id, ConnectionFileName, RetentionQuantity ";
				SQL = SQL + "FROM OptFileLocations ";
				SQL = SQL + "WHERE ConnectionFileName = " + modDatabase.SQLText(modInstanceInfo.CnFileName);

				DataTable V = modDatabase.oVDB.GetDataTable(SQL);
				if (modDatabase.oVDB.Errors.Count > 0)
					throw new ExceptionOf<Warning>("LoadRetentionCombo() Failed" + "\r\n" + modDatabase.oVDB.SQLString);
				string rowValue = "";
				foreach (DataRow dr in V.Rows)
				{
					rowValue = dr["RetentionQuantity"].ToString();
				}

				if (Operators.CompareString(rowValue, "", false) == 0)
				{
					cboRetention.SelectedIndex = 2;
					_RunScheduledBackupTimes = false;
				}
				else
				{
					int I;
					for (I = 0; I <= cboRetention.Items.Count - 1; I++)
					{
						if (Operators.ConditionalCompareObjectEqual(cboRetention.Items[I].Tag, rowValue, false))
						{
							cboRetention.SelectedIndex = I;
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{

				modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());

			}
			finally
			{
			}
		}

		private void SetRetentionCombo()
		{
			string SQL = "";

			modClassInitization.InitializeVistaDB();

			try
			{
				SQL = "SELECT id, RetentionQuantity ";
				SQL = SQL + "FROM OptFileLocations ";
				SQL = SQL + "WHERE ConnectionFileName = " + modDatabase.SQLText(rgvSchedule.SelectedRows[0].Cells[(int)(GridFields.ConnectionString)].Value.ToString());

				DataTable V = modDatabase.oVDB.GetDataTable(SQL);
				if (modDatabase.oVDB.Errors.Count > 0)
					throw new ExceptionOf<Warning>("SetRetentionCombo() Failed" + "\r\n" + modDatabase.oVDB.SQLString);
				string rowValue = "";
				foreach (DataRow dr in V.Rows)
				{
					rowValue = dr["RetentionQuantity"].ToString();
				}

				if (Operators.CompareString(rowValue, "", false) == 0)
				{
					cboRetention.SelectedIndex = 1;
					_RunScheduledBackupTimes = false;
				}
				else
				{
					int I;
					for (I = 0; I <= cboRetention.Items.Count - 1; I++)
					{
						if (Operators.ConditionalCompareObjectEqual(cboRetention.Items[I].Tag, rowValue, false))
						{
							cboRetention.SelectedIndex = I;
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{

				modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());

			}
			finally
			{
			}
		}

		private void SaveRetention()
		{
			if (modInstanceInfo.CnFileName.Length == 0)

				return;
			string sSQL = "";

			modClassInitization.InitializeVistaDB();
			modClassInitization.oDateTimes.GetDayAndTimeValues();
			_CurrentMilitaryTimeAsInteger = modClassInitization.oDateTimes.CurrentMilitaryTimeAsInteger;
			try
			{
				string BL_Final = Strings.Trim(txtBackupLocation.Text);
				if (Operators.CompareString(Conversions.ToString(BL_Final.Last()), "\\", false) == 0)
				{
					BL_Final = Strings.Mid(BL_Final, 1, BL_Final.Length - 1);
				}

				string mRetentionID = modDatabase.oVDB.DBLookup("id", "OptBackupRetention", "ConnectionFileName = " + modDatabase.SQLText(modInstanceInfo.CnFileName) + " AND BackupLocation = " + modDatabase.SQLText(modInstanceInfo.OptFileBackupPath), "");

				if (Operators.CompareString(mRetentionID, "", false) == 0)
				{
					sSQL = "INSERT INTO OptBackupRetention (ConnectionFileName, BackupLocation, RetentionQuantity) VALUES ";
					sSQL += "(";
					sSQL += modDatabase.SQLText(modInstanceInfo.CnFileName);
					sSQL += "," + modDatabase.SQLText(modInstanceInfo.OptFileBackupPath);
					sSQL = Conversions.ToString((Operators.ConcatenateObject(sSQL + ",", cboRetention.SelectedItem.Tag)));
					sSQL += ")";
					modDatabase.oVDB.ExecuteNonQuery(sSQL);
				}
				else
				{
					//update opt file locations backup location
					sSQL = "UPDATE OptFileLocations ";
					sSQL += "SET ";
					sSQL += "OptFileBackupLocation = " + modDatabase.SQLText(txtBackupLocation.Text);
					sSQL += "WHERE id = " + Conversions.ToString(modInstanceInfo.OptFileBackupPathID);
					modDatabase.oVDB.ExecuteNonQuery(sSQL);

					//update opt backup schedule with new location for all connections with this opt backup location
					sSQL = "UPDATE OptBackupSchedule ";
					sSQL += "SET ";
					sSQL += "BackupLocation = " + modDatabase.SQLText(txtBackupLocation.Text);
					sSQL += "WHERE ConnectionFileName = " + modDatabase.SQLText(modInstanceInfo.CnFileName);
					modDatabase.oVDB.ExecuteNonQuery(sSQL);

					sSQL = "UPDATE OptBackupRetention ";
					sSQL += "Set ";
					sSQL += "BackupLocation = " + modDatabase.SQLText(modInstanceInfo.OptFileBackupPath);
					sSQL = Conversions.ToString(Operators.ConcatenateObject(sSQL + ",RetentionQuantity = ", cboRetention.SelectedItem.Tag));
					sSQL += " WHERE ConnectionFileName = " + modDatabase.SQLText(modInstanceInfo.CnFileName);
					modDatabase.oVDB.ExecuteNonQuery(sSQL);
				}
			}
			catch (Exception ex)
			{

				modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());

			}
			finally
			{
			}
		}

		private void rgvSchedule_ViewRowFormatting(object sender, RowFormattingEventArgs e)
		{
			e.RowElement.Font = modTelerikHelper.FontSegio11;
		}

		private void rgvSchedule_SelectionChanged(object sender, EventArgs e)
		{
			if (_ScheduleSaving)
				return;
			if (rgvSchedule.Rows.Count == 0)
				return;
			try
			{
				_ID = Conversions.ToInteger(rgvSchedule.SelectedRows[0].Cells[(int)(GridFields.id)].Value);

				txtBackupLocation.Text = rgvSchedule.SelectedRows[0].Cells[(int)(GridFields.BackupLocation)].Value.ToString();

				CheckWeekDayCheckBox(Conversions.ToInteger(rgvSchedule.SelectedRows[0].Cells[(int)(GridFields.DayValue)].Value));

				string tempTime = Conversions.ToString(rgvSchedule.SelectedRows[0].Cells[(int)(GridFields.StartTime)].Value);
				string currentt = "";
				if (Strings.InStr(tempTime, "AM", CompareMethod.Binary) > 0)
				{
					rbAM.CheckState = System.Windows.Forms.CheckState.Checked;
					tempTime = Strings.Replace(tempTime, " AM", "", 1, -1, CompareMethod.Binary);
				}
				else
				{
					rbPM.CheckState = System.Windows.Forms.CheckState.Checked;
					tempTime = Strings.Replace(tempTime, " PM", "", 1, -1, CompareMethod.Binary);
				}
				int myp = Strings.InStr(tempTime, ":", CompareMethod.Binary);
				string tempHour = Strings.Mid(tempTime, 1, myp - 1);
				cboHour.Text = tempHour;
				string tempMinute = Strings.Mid(tempTime, myp + 1, tempTime.Length);
				if (tempMinute.Length == 1)
				{
					tempMinute = "0" + tempMinute;
				}
				cboMinutes.Text = tempMinute;
				SetRetentionCombo();
			}
			catch (Exception ex)
			{

				_ID = 0;
			}
		}

		internal void LoadScheduledBackups()
		{
			string SQL = "";
			modClassInitization.InitializeVistaDB();
			try
			{
				SQL = "SELECT id, ConnectionFileName, DayValue, Weekday, StartTime, TimeAsInteger, BackupLocation, CompanyName ";
				SQL = SQL + "FROM OptBackupSchedule ";
				SQL = SQL + "ORDER BY DayValue ASC, TimeAsInteger ASC";

				DataTable V = modDatabase.oVDB.GetDataTable(SQL);
				if (V != null)
				{
					rgvSchedule.DataSource = V;
					FormatGridColumns();
					_RunScheduledBackupTimes = true;
				}
			}
			catch (Exception ex)
			{

				modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());

			}
			finally
			{

			}

			SELVETIA.My.MyProject.Forms.MainForm.TimerScheduledBackups.Enabled = true;

		}

		private void rgvSchedule_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
		{
			modTelerikHelper.RemoveContextMenuItemsFromGrid(e);
		}

		private void rgvSchedule_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			RadElement oElement = rgvSchedule.ElementTree.GetElementAtPoint(e.Location);
			GridCellElement cell = rgvSchedule.ElementTree.GetElementAtPoint(e.Location) as GridCellElement;
			try
			{
				if (e.Button == System.Windows.Forms.MouseButtons.Right)
				{
					if (!(oElement is GridDataCellElement) && !(oElement is GridFilterCellElement))
					{
						SetupContextMenu(false);
						ContextMenuScheduler.Show(rgvSchedule, e.Location);
					}
					else
					{
						SetupContextMenu(true);
						ContextMenuScheduler.Show(rgvSchedule, e.Location);
					}
				}
			}
			catch (Exception ex)
			{

				modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());

			}
		}

		private void SetupContextMenu(bool DeleteRecipient)
		{
			ContextMenuScheduler.Items.Clear();
			RadMenuItem contextMenuTitle = new RadMenuItem();

			if (DeleteRecipient)
			{
				RadMenuItem contextMenuRemoveThisRecipient = new RadMenuItem();
				contextMenuRemoveThisRecipient.Text = "Delete Scheduled Backup(s)";
				contextMenuRemoveThisRecipient.Font = modTelerikHelper.FontSegio11;

				ContextMenuScheduler.Items.Add(contextMenuRemoveThisRecipient);
				contextMenuRemoveThisRecipient.Click += (sender, e) => DeleteSchedule();
			}

		}

		private void DeleteSchedule()
		{
			var answer = modTelerikHelper.ShowMessageBox(SELVETIA.My.MyProject.Forms.MainForm, "Delete Scheduled Backup Time", "<html><span style=color:#0000FF;font-family:Arial;><size=10>Are you sure you want to delete the selected Scheduled Backup Time?</span></html>", 400, 10, MessageBoxButtons.YesNo, RadMessageIcon.Question);
			try
			{
				if (answer == DialogResult.Yes)
				{
					string sSQL = "";
					DAL.VistaDB vDB = new DAL.VistaDB();
					vDB.ConnectionString = modDatabase._cnVDB;
					vDB.InitializeLogging(modLogging.ErrorLogFilePath);


					foreach (var oRow in rgvSchedule.SelectedRows)
					{
						int mID = Conversions.ToInteger(oRow.Cells[0].Value);
						//delete
						sSQL = "DELETE ";
						sSQL += "FROM OptBackupSchedule ";
						sSQL += "WHERE id = " + Conversions.ToString(mID) + " ";
						vDB.ExecuteNonQuery(sSQL);
					}
					vDB = null;
				}
			}
			catch (Exception ex)
			{

				modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());

			}
			finally
			{
			}
			ListWeekDays.UncheckAllItems();
			LoadScheduledBackups();
			GetNextScheduledBackup();
		}

		private void UpdateSchedule()
		{
			btnCancelUpdate.Visible = true;
			btnSaveScheduledTime.Text = btnNewScheduleText;
			TableLayoutPanelOptFileLocation.Enabled = false;
			TableLayoutPanelOtpBackupLocation.Enabled = false;
			Interaction.MsgBox("Todo");
		}

		private void btnSaveScheduledTime_Click(object sender, EventArgs e)
		{
			_ScheduleSaving = true;
			if (Operators.CompareString(btnSaveScheduledTime.Text, btnNewScheduleText, false) == 0)
			{
				SaveNewSchedule();
			}
			else
			{
				UpdateCurrentSchedule();
			}
			SaveRetention();
			btnCancelUpdate.Visible = false;
			btnSaveScheduledTime.Text = btnNewScheduleText;
			_ScheduleSaving = false;
		}

		private void SaveNewSchedule()
		{
			string sSQL = "";
			modClassInitization.InitializeVistaDB();

			try
			{
				if (Operators.CompareString(txtBackupLocation.Text, "", false) == 0)
				{
					modTelerikHelper.ShowMessageBox(SELVETIA.My.MyProject.Forms.MainForm, "Invalid Backup Location", "<html><span style=color:#0000FF;font-family:Arial;><size=10>The Backup Location cannot be blank</span></html>", 400, 10, MessageBoxButtons.OK, RadMessageIcon.Error);
					return;
				}
				if (cboRetention.SelectedIndex < 0)
				{
					modTelerikHelper.ShowMessageBox(SELVETIA.My.MyProject.Forms.MainForm, "Invalid Retention Count", "<html><span style=color:#0000FF;font-family:Arial;><size=10>Retention cannot be blank</span></html>", 400, 10, MessageBoxButtons.OK, RadMessageIcon.Error);
					return;
				}
				foreach (Telerik.WinControls.UI.ListViewDataItem oItem in ListWeekDays.CheckedItems)
				{
					string minute = "";
					if (rbAM.IsChecked)
					{
						minute = "AM";
					}
					else
					{
						minute = "PM";
					}
					string myStartTime = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(cboHour.Text + ":", Interaction.IIf(cboMinutes.Text.Length == 1, "0" + cboMinutes.Text, cboMinutes.Text)), " "), Strings.Trim(minute)));
					string filter = "ConnectionFileName = " + modDatabase.SQLText(modInstanceInfo.CnFileName) + " AND DayValue = " + Conversions.ToString(GetWeekDayInteger(oItem.Text)) + " AND StartTime = " + modDatabase.SQLText(myStartTime);
					string ScheduleID = modDatabase.oVDB.DBLookup("id", "OptBackupSchedule", filter);
					if (Operators.CompareString(ScheduleID, "", false) == 0)
					{
						sSQL = "INSERT INTO OptBackupSchedule (ConnectionFileName, DayValue, Weekday, StartTime, TimeAsInteger, BackupLocation, CompanyName) VALUES ";
						sSQL += "(";
						sSQL += modDatabase.SQLText(modInstanceInfo.CnFileName) + " ";
						sSQL += "," + Conversions.ToString(GetWeekDayInteger(oItem.Text)) + " ";
						sSQL += "," + modDatabase.SQLText(oItem.Text) + " ";
						sSQL += "," + modDatabase.SQLText(myStartTime);
						sSQL += "," + Conversions.ToString(modCommon.ConvertStandardTimeToMilitaryTime(myStartTime, false));
						sSQL += "," + modDatabase.SQLText(txtBackupLocation.Text);
						sSQL += "," + modDatabase.SQLText(modInstanceInfo.CompanyDisplayName);
						sSQL += ")";
					}
					else
					{
						sSQL = "UPDATE OptBackupSchedule SET ";
						sSQL += "DayValue = " + Conversions.ToString(GetWeekDayInteger(oItem.Text)) + " ";
						sSQL += ", Weekday = " + modDatabase.SQLText(oItem.Text) + " ";
						sSQL += ", StartTime = " + modDatabase.SQLText(myStartTime);
						sSQL += ", TimeAsInteger = " + Conversions.ToString(modCommon.ConvertStandardTimeToMilitaryTime(myStartTime, false));
						sSQL += ", BackupLocation = " + modDatabase.SQLText(txtBackupLocation.Text);
						sSQL += ", CompanyName = " + modDatabase.SQLText(modInstanceInfo.CompanyDisplayName);
						sSQL += "WHERE id = " + ScheduleID;
					}
					modDatabase.oVDB.ExecuteNonQuery(sSQL);
				}
			}
			catch (Exception ex)
			{

				modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());

			}
			finally
			{
			}
			LoadScheduledBackups();
			GetNextScheduledBackup();

			modDatabase.oVDB = null;
			Application.DoEvents();
		}

		private void UpdateCurrentSchedule()
		{
		}

		public string GetNextScheduledBackup()
		{
			string returnValue = "";
			return returnValue;
		}


		private bool ForceOptFileBackup(int DayValue, int TimeAsInteger)
		{
			bool returnValue = false;
			string SQL = "";
			
			DAL.VistaDB vDB = new DAL.VistaDB();
			vDB.ConnectionString = modDatabase._cnVDB;
			vDB.InitializeLogging(modLogging.ErrorLogFilePath);

			try
			{
				string RecordsInSchedule = vDB.DBLookup("Count(*)", "OptBackupSchedule", "ConnectionFileName = " + modDatabase.SQLText(modInstanceInfo.CnFileName));
				if (Operators.CompareString(RecordsInSchedule, "", false) == 0 | Operators.CompareString(RecordsInSchedule, "0", false) == 0)
				{
					return false;
				}
				SQL = "SELECT DayValue, TimeAsInteger FROM OptBackupStatus WHERE ConnectionFileName = " + modDatabase.SQLText(modInstanceInfo.CnFileName);
				DataTable oDT = vDB.GetDataTable(SQL);
				vDB = null;

				int PreviousDayValue = 0;
				int PreviousTime = 0;
				foreach (DataRow eRow in oDT.Rows)
				{
					PreviousDayValue = Conversions.ToInteger(eRow["DayValue"]);
					PreviousTime = Conversions.ToInteger(eRow["TimeAsInteger"]);
				}

				if ((_WeekDayNumber == 7) & (PreviousDayValue < DayValue && PreviousTime < TimeAsInteger))
				{
					return true;
				}
				if ((_WeekDayNumber == 7) & (PreviousDayValue < _WeekDayNumber))
				{
					return true;
				}
				if (PreviousDayValue < DayValue && PreviousTime < TimeAsInteger)
				{
					returnValue = true;
				}
			}
			catch (Exception ex)
			{

				modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());

			}
			return returnValue;
		}

		private void BackupTheOptFile(string CompanyName, string BackupLocation, string ConnectionFile)
		{
			try
			{
				string SQL = "";

				modClassInitization.InitializeVistaDB();
				modInstanceInfo.OptFileLocation = txtBackupLocation.Text;
				bool bRunBackup = false;
				string mTimeStampCurrent = GetTimeStampOfOptFile(modInstanceInfo.OptFileLocation + "\\" + CompanyName + ".opt");
				long mIntegerTimeStampCurrent = Conversions.ToLong(modCommon.ConvertSQLDateToIntegerWithHoursAndMinutes(Conversions.ToDate(mTimeStampCurrent)));
				long mSizeCurrent = GetSizeOfFile(modInstanceInfo.OptFileLocation, modInstanceInfo.CompanyFileDFQ + ".opt");
				
				ArrayList sortedFiles = new ArrayList();
				ArrayList mFiles = new ArrayList();
				mFiles = GetOptBackupFilesAsArrayList(modInstanceInfo.OptFileBackupLocation, CompanyName);
				if (mFiles.Count > 0)
				{
					mFiles.Sort();
					string mTimeStampLast = GetTimeStampOfOptFile(BackupLocation + "\\" + Conversions.ToString(mFiles[mFiles.Count - 1]));
					long mIntegerTimeStampLast = Conversions.ToLong(modCommon.ConvertSQLDateToIntegerWithHoursAndMinutes(Conversions.ToDate(mTimeStampLast)));
					long mSizeLast = GetSizeOfFile(modInstanceInfo.OptFileBackupLocation, Conversions.ToString(mFiles[mFiles.Count - 1]));
					
					ExecuteOptFileBackup(GetCompanyQBWFileName(ConnectionFile), ConnectionFile);
					//check for more recent version in main optimizer location
					if (mIntegerTimeStampCurrent > mIntegerTimeStampLast)
					{
						if (!(mSizeCurrent == mSizeLast))
						{
							Application.DoEvents();
							bRunBackup = true;
							Application.DoEvents();
							My.MyProject.Computer.FileSystem.CopyFile(modInstanceInfo.OptFileLocation + "\\" + modInstanceInfo.CompanyFileDFQ + ".opt", BackupLocation + "\\" + CompanyName + "~" + modCommon.ConvertSQLDateToIntegerWithHoursAndMinutes(DateAndTime.Now) + ".opt");
							SetLastBackupTime((_WeekDayNumber), _CurrentMilitaryTimeAsInteger);
						}
						else
						{
							Application.DoEvents();
						}
					}
				}
				else
				{
					Application.DoEvents();
					bRunBackup = true;
					Application.DoEvents();
					My.MyProject.Computer.FileSystem.CopyFile(modInstanceInfo.OptFileLocation + "\\" + modInstanceInfo.CompanyFileDFQ + ".opt", BackupLocation + "\\" + CompanyName + "~" + modCommon.ConvertSQLDateToIntegerWithHoursAndMinutes(DateAndTime.Now) + ".opt");
					SetLastBackupTime((_WeekDayNumber), _CurrentMilitaryTimeAsInteger);
				}

				//apply retention
				string BackupRetention = "";
				BackupRetention = modDatabase.oVDB.DBLookup("RetentionQuantity", "OptBackupRetention", "ConnectionFileName = " + modDatabase.SQLText(ConnectionFile));
				string FileDate = "";
				int Pos = 0;
				int mOptBackupFileCount = 0;

				try
				{
					Pos = Strings.InStr(CompanyName, "~", CompareMethod.Binary);
					mOptBackupFileCount = GetOptBackupFileCount(BackupLocation, CompanyName);
				}
				catch (Exception ex)
				{

				}
				if (mOptBackupFileCount > Conversions.ToDouble(BackupRetention))
				{
					//delete the oldest backup file
					for (int I = 0; I <= mFiles.Count - 1; I++)
					{
						string FileNameOnly = NameOnlyFromFullPath(Conversions.ToString(mFiles[I]));
						sortedFiles.Add(ParseDateTimeFromOptBackupFile(FileNameOnly));
					}
					sortedFiles.Sort();

					long MinValue = Conversions.ToLong(sortedFiles[0]);

					for (int I = 0; I <= mFiles.Count - 1; I++)
					{
						string BackUpFileName = Conversions.ToString(mFiles[I]);
						if (Strings.InStr(BackUpFileName, Conversions.ToString(MinValue), CompareMethod.Binary) > 0)
						{
							try
							{
								File.Delete(BackupLocation + "\\" + BackUpFileName);
							}
							catch (Exception ex)
							{

							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod() + "\r\n" + ex.ToString());
			}
		}

		private string GetOptFileBackupPathFromSchedule()
		{
			string returnValue = "";
			modClassInitization.InitializeVistaDB();
			for (int I = 0; I <= rgvSchedule.Rows.Count - 1; I++)
			{
				int mDay = Conversions.ToInteger(rgvSchedule.Rows[I].Cells[(int)(GridFields.DayValue)].Value);
				int mTimeAsInt = Conversions.ToInteger(rgvSchedule.Rows[I].Cells[(int)(GridFields.TimeAsInteger)].Value);
				string mBackupLocation = Conversions.ToString(rgvSchedule.Rows[I].Cells[(int)(GridFields.BackupLocation)].Value);
				if (mDay == modClassInitization.oDateTimes.DayNumberToday & mTimeAsInt == modClassInitization.oDateTimes.CurrentMilitaryTimeAsInteger)
				{
					returnValue = mBackupLocation;
					break;
				}
			}
			return returnValue;
		}

		private void DeleteExtraRetention(string ConnectionFile, string sCompanyFileNameOnly, string BackupLocation)
		{
			string SQL = "";

			modClassInitization.InitializeVistaDB();

			//cleanup old backup files based on retention quantity
			ArrayList sortedFiles = new ArrayList();
			ArrayList mFiles = new ArrayList();
			try
			{
				string BackupRetention = "";
				BackupRetention = modDatabase.oVDB.DBLookup("RetentionQuantity", "OptFileLocations", "ConnectionFileName = " + modDatabase.SQLText(ConnectionFile));

				if (modDatabase.oVDB.Errors.Count > 0)
					throw new ExceptionOf<Warning>("DeleteExtraRetention() Failed" + "\r\n" + modDatabase.oVDB.SQLString);
				int Pos = 0;
				int mOptBackupFileCount = 0;
				try
				{
					mOptBackupFileCount = GetOptBackupFileCount(BackupLocation, sCompanyFileNameOnly);
				}
				catch (Exception ex)
				{

				}
				if (mOptBackupFileCount > Conversions.ToDouble(BackupRetention))
				{
					//delete old files after newest file copied
					Dictionary<string, DateTime> mSortedFiles = new Dictionary<string, DateTime>();
					FileInfo[] mFilesLoadLastWriteDates = new DirectoryInfo(BackupLocation).GetFiles();
					foreach (var oFile in mFilesLoadLastWriteDates)
					{
						string currentFileName = oFile.Name;
						string currentName = Strings.UCase(currentFileName);
						DateTime currentValue = oFile.CreationTime;
						if (Strings.InStr(currentName, Strings.UCase(sCompanyFileNameOnly) + "~", CompareMethod.Binary) > 0)
						{
							mSortedFiles.Add(currentFileName, currentValue);
						}
					}

					var newDict = SortDictionaryDesc(mSortedFiles);
					int i = 0;
					foreach (var oKeyVal in newDict)
					{
						string mKey = oKeyVal.Key;
						if (i > Conversions.ToInteger(BackupRetention) - 1)
							File.Delete(BackupLocation + "\\" + mKey);
						i = i + 1;
					}
				}
			}
			catch (Exception ex)
			{
				modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
			}
		}

		private void btnBackupNow_Click(object sender, EventArgs e)
		{
			if (modInstanceInfo.CnFileName.Length == 0)
			{
				if (rgvSchedule.SelectedRows.Count == 0)
					return;
				modInstanceInfo.CnFileName = Conversions.ToString(rgvSchedule.SelectedRows[0].Cells[(int)(GridFields.ConnectionString)].Value);
			}
			ExecuteOptFileBackup(GetCompanyQBWFileName(modInstanceInfo.CnFileName), modInstanceInfo.CnFileName);
		}

		private void btnBackupLocation_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog oDlg = new FolderBrowserDialog();
			try
			{
				oDlg.Description = "Select Optimizer File Backup Location";
				oDlg.ShowNewFolderButton = true;
				if (oDlg.ShowDialog() == DialogResult.OK)
				{
					modInstanceInfo.OptFileBackupLocation = oDlg.SelectedPath;
					txtBackupLocation.Text = modInstanceInfo.OptFileBackupLocation;
				}
			}
			catch (Exception ex)
			{

				modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());

			}
			finally
			{

			}

			oDlg.Dispose();
		}

		private async void CopyOptFileToBackup(string OptimizerFullPath, string OptFileBackupFullPath)
		{
			try
			{
				if (File.Exists(OptFileBackupFullPath))
					return;
				await FileHelper.CopyAsync(OptimizerFullPath, OptFileBackupFullPath);
			}
			catch (Exception ex)
			{
				modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
			}
			finally
			{
				BackupIsRunning = false;
			}
		}

		private void txtBackupLocation_TextChanged(object sender, EventArgs e)
		{
			if (Operators.CompareString(txtBackupLocation.Text, Application.StartupPath + "\\OPTIMIZER", false) == 0)
			{
				txtBackupLocation.Text = Application.StartupPath + "\\OPTIMIZER\\Backup";
			}
			modInstanceInfo.OptFileBackupPath = txtBackupLocation.Text;
		}

		internal void GetOptFileBackupPath()
		{
			string SQL = "";

			modClassInitization.InitializeVistaDB();

			try
			{
				SQL = "SELECT id, OptFileLocation, OptFileBackupLocation ";
				SQL = SQL + "FROM OptFileLocations ";
				SQL = SQL + "WHERE ConnectionFileName = " + modDatabase.SQLText(modInstanceInfo.CnFileName);

				DataTable V = modDatabase.oVDB.GetDataTable(SQL);
				foreach (DataRow dr in V.Rows)
				{
					modInstanceInfo.OptFileBackupPathID = Conversions.ToInteger(dr["id"]);
					modInstanceInfo.OptFileBackupPath = Strings.Trim(dr["OptFileBackupLocation"].ToString());
				}
			}
			catch (Exception ex)
			{

			}
		}

		internal void SaveOptFileBackupPath()
		{
			string id = "";
			string SQL = "";
			modClassInitization.InitializeVistaDB();
			if (Operators.CompareString(txtBackupLocation.Text, Application.StartupPath + "\\OPTIMIZER", false) == 0)
			{
				txtBackupLocation.Text = Application.StartupPath + "\\OPTIMIZER\\Backup";
			}
			id = modDatabase.oVDB.DBLookup("id", "OptFileLocations", "ConnectionFileName = " + modDatabase.SQLText(modInstanceInfo.CnFileName));
			if (modDatabase.oVDB.Errors.Count > 0)
				throw new ExceptionOf<Warning>("SaveOptFileBackupPath() Failed" + "\r\n" + modDatabase.oVDB.SQLString);

			if (Operators.CompareString(id, "", false) == 0)
			{
				id = Conversions.ToString(0);
			}
			try
			{
				if (Conversions.ToDouble(id) == 0d)
				{
					SQL = "INSERT INTO OptFileLocations (ConnectionFileName, OptFileLocation, CompanyName, OptFileBackupLocation, RetentionQuantity) VALUES ";
					SQL += "(";
					SQL += modDatabase.SQLText(modInstanceInfo.CnFileName);
					SQL += "," + modDatabase.SQLText(txtOptFileLocation.Text);
					SQL += "," + modDatabase.SQLText(modInstanceInfo.CompanyDisplayName);
					SQL += "," + modDatabase.SQLText(txtBackupLocation.Text);
					SQL = Conversions.ToString(Operators.ConcatenateObject(SQL + ",", cboRetention.SelectedItem.Tag));
					SQL += ")";
					modDatabase.oVDB.ExecuteQuery(SQL);
					if (modDatabase.oVDB.Errors.Count > 0)
						throw new ExceptionOf<Warning>("SaveOptFileBackupPath() Failed" + "\r\n" + modDatabase.oVDB.SQLString);

					modInstanceInfo.OptFileBackupPathID = modDatabase.oVDB.PKID;
				}
				else
				{
					SQL = "UPDATE OptFileLocations ";
					SQL += "SET ";
					SQL += "OptFileBackupLocation = " + modDatabase.SQLText(txtBackupLocation.Text);
					SQL = Conversions.ToString(Operators.ConcatenateObject(SQL + ",RetentionQuantity = ", cboRetention.SelectedItem.Tag));
					SQL += " WHERE id = " + id;
					modDatabase.oVDB.ExecuteNonQuery(SQL);
					if (modDatabase.oVDB.Errors.Count > 0)
						throw new ExceptionOf<Warning>("SaveOptFileBackupPath() Failed" + "\r\n" + modDatabase.oVDB.SQLString);
				}
			}
			catch (Exception ex)
			{

			}
		}

		public void BackupOptFile()
		{
			modClassInitization.oDateTimes.GetDayAndTimeValues();

			try
			{
				string SQL = "";
				modClassInitization.InitializeVistaDB();

				for (int I = 0; I <= rgvSchedule.Rows.Count - 1; I++)
				{
					int mDay = Conversions.ToInteger(rgvSchedule.Rows[I].Cells[(int)(GridFields.DayValue)].Value);
					int mTimeAsInt = Conversions.ToInteger(rgvSchedule.Rows[I].Cells[(int)(GridFields.TimeAsInteger)].Value);
					string mBackupLocation = Conversions.ToString(rgvSchedule.Rows[I].Cells[(int)(GridFields.BackupLocation)].Value);
					string mCompanyName = Conversions.ToString(rgvSchedule.Rows[I].Cells[(int)(GridFields.CompanyName)].Value);
					string mConnectionFileName = Conversions.ToString(rgvSchedule.Rows[I].Cells[(int)(GridFields.ConnectionString)].Value);
					string mCompanyFileName = modDatabase.oVDB.DBLookup("CompanyFileName", "LastUsedConnection", "ConnectionFileName = " + modDatabase.SQLText(mConnectionFileName));
					if (mDay == modClassInitization.oDateTimes.DayNumberToday & mTimeAsInt == modClassInitization.oDateTimes.CurrentMilitaryTimeAsInteger)
					{
						_RunBackupNow = true;
						OptFileBackupStarted?.Invoke();
						txtBackupLocation.Text = mBackupLocation;
						if (!SELVETIA.My.MyProject.Forms.MainForm.OptSchedule1.BackupIsRunning)
						{
							ExecuteOptFileBackup(mCompanyFileName, mConnectionFileName);
						}
						_RunBackupNow = false;
						OptFileBackupCompleted?.Invoke();
					}
				}
			}
			catch (Exception ex)
			{

				modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());

			}
			finally
			{
			}
		}

		internal string GetCompanyQBWFileName(string ConnectionFileName)
		{
			modClassInitization.InitializeVistaDB();
			string CompanyFileName = modDatabase.oVDB.DBLookup("CompanyFileName", "LastUsedConnection", "ConnectionFileName = " + modDatabase.SQLText(ConnectionFileName));
			if (modDatabase.oVDB.Errors.Count > 0)
				throw new ExceptionOf<Warning>("GetCompanyQBWFileName() Failed" + "\r\n" + modDatabase.oVDB.SQLString);
			string returnValue = CompanyFileName;
			return returnValue;
		}

		internal void ExecuteOptFileBackup(string sCompanyFileName, string sConnectionFile)
		{
			string sOptFileFullPath = "";
			string sOptFileNameOnly = "";
			string sOptFileBackupFullPath = "";
			try
			{
				modClassInitization.oDateTimes.GetDayAndTimeValues();
				modClassInitization.InitializeVistaDB();
				if (Operators.CompareString(txtBackupLocation.Text, "", false) == 0)
					return;
				Application.DoEvents();
				string CompanyFileNameOnly = GetCompanyQBWFileName(sConnectionFile);

				if (Operators.CompareString(modInstanceInfo.OptFileLocation, "", false) == 0)
				{
					modInstanceInfo.OptFileLocation = modDatabase.oVDB.DBLookup("OptFileLocation", "OptFileLocations", "ConnectionFileName = " + modDatabase.SQLText(sConnectionFile));
				}
				if (modDatabase.oVDB.Errors.Count > 0)
					throw new ExceptionOf<Warning>("ExecuteOptFileBackup() Failed" + "\r\n" + modDatabase.oVDB.SQLString);
				CompanyFileNameOnly = modCommon.RemoveIllegalCharsFromFileName(Path.GetFileName(sCompanyFileName));
				sOptFileFullPath = My.MyProject.Computer.FileSystem.CombinePath(modInstanceInfo.OptFileLocation, Strings.Replace(CompanyFileNameOnly, "_qbw", ".opt", 1, -1, CompareMethod.Binary));
				CompanyFileNameOnly = Strings.Replace(CompanyFileNameOnly, "_qbw", "", 1, -1, CompareMethod.Binary);
				sOptFileNameOnly = CompanyFileNameOnly + "~" + modCommon.ConvertSQLDateToIntegerWithHoursAndMinutes(DateAndTime.Now) + ".opt";

				string optBackupFileSchedulePath = GetOptFileBackupPathFromSchedule();
				if (Operators.CompareString(optBackupFileSchedulePath, "", false) == 0)
				{
					optBackupFileSchedulePath = modDatabase.oVDB.DBLookup("OptFileBackupLocation", "OptFileLocations", "ConnectionFileName = " + modDatabase.SQLText(sConnectionFile));
				}

				sOptFileBackupFullPath = My.MyProject.Computer.FileSystem.CombinePath(txtBackupLocation.Text, sOptFileNameOnly);
				SaveOptFileBackupPath();

				BackupIsRunning = true;
				//copy the opt file to the backup location
				CopyOptFileToBackup(sOptFileFullPath, sOptFileBackupFullPath);
				DeleteExtraRetention(sConnectionFile, CompanyFileNameOnly, optBackupFileSchedulePath);
				SetLastBackupTime((_WeekDayNumber), _CurrentMilitaryTimeAsInteger);

				Application.DoEvents();
			}
			catch (Exception ex)
			{

				modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());

			}
			finally
			{
			}
		}

		internal void BackupAllOptFiles()
		{
			string SQL = "";
			modClassInitization.InitializeVistaDB();

			try
			{
				SQL = "SELECT DISTINCT CompanyName, CompanyFileName, ConnectionFileName FROM LastUsedConnection";
				DataTable V = modDatabase.oVDB.GetDataTable(SQL);
				if (V != null)
				{
					foreach (DataRow dr in V.Rows)
					{
						string CompanyFileName = Conversions.ToString(dr["CompanyFileName"]);
						SQL = "SELECT DISTINCT OptFileLocations.OptFileLocation, OptFileLocations.OptFileBackupLocation, OptBackupSchedule.Enabled ";
						SQL = SQL + "FROM OptFileLocations ";
						SQL = SQL + "LEFT OUTER JOIN OptBackupSchedule ON OptBackupSchedule.ConnectionFileName = OptFileLocations.ConnectionFileName ";
						SQL = SQL + "WHERE OptFileLocations.ConnectionFileName = " + modDatabase.SQLText(Conversions.ToString(dr["ConnectionFileName"])) + " ";
						SQL = SQL + "AND Enabled = 1 ";
						DataTable V2 = modDatabase.oVDB.GetDataTable(SQL);
						string mOptFileLocation = "";
						string mOptFileBackupLocation = "";
						string mOptimizerFileFullPath = "";
						string mOptFileName = "";
						string mOptimizerFileBackupFullPath = "";
						if (V2.Rows.Count > 0)
						{
							foreach (DataRow dr2 in V2.Rows)
							{
								mOptFileLocation = Conversions.ToString(dr2["OptFileLocation"]);
								mOptFileBackupLocation = Conversions.ToString(dr2["OptFileBackupLocation"]);
								if (!Directory.Exists(mOptFileBackupLocation))
								{
									Directory.CreateDirectory(mOptFileBackupLocation);
								}
								mOptimizerFileFullPath = My.MyProject.Computer.FileSystem.CombinePath(mOptFileLocation, Strings.Replace(CompanyFileName, ".qbw", ".OPT", 1, -1, CompareMethod.Binary));

								//strip company file extensions from name
								CompanyFileName = Strings.Replace(CompanyFileName, ".qbw", "", 1, -1, CompareMethod.Binary);
								//add virtual extension for backup
								mOptFileName = Path.GetFileName(CompanyFileName) + "~" + modCommon.ConvertSQLDateToIntegerWithHoursAndMinutes(DateAndTime.Now) + ".opt";
								mOptimizerFileBackupFullPath = My.MyProject.Computer.FileSystem.CombinePath(mOptFileBackupLocation, mOptFileName);
								mOptimizerFileFullPath = My.MyProject.Computer.FileSystem.CombinePath(mOptFileLocation, Path.GetFileName(CompanyFileName) + ".OPT");
								var OptFile = new FileInfo(mOptimizerFileFullPath);

								try
								{
									if (!File.Exists(mOptimizerFileBackupFullPath))
									{
										modActivity.SetCurrentActivity($"Backing Up OPT File: {mOptimizerFileFullPath} To {mOptimizerFileBackupFullPath}");
										OptFile.CopyTo(mOptimizerFileBackupFullPath, true);
									}
								}
								catch (IOException ex)
								{
									Console.WriteLine(ex.Message);
								}

							}
						}
						else
						{
							mOptFileLocation = Application.StartupPath + "\\OPTIMIZER";
							mOptFileBackupLocation = Application.StartupPath + "\\OPTIMIZER\\Backup";
							if (!Directory.Exists(mOptFileBackupLocation))
							{
								Directory.CreateDirectory(mOptFileBackupLocation);
							}
							DirectoryInfo optFileDirectory = new DirectoryInfo(mOptFileLocation);
							FileInfo[] optFilesFromDirectory = optFileDirectory.GetFiles("*.OPT");
							foreach (var opt in optFilesFromDirectory)
							{
								Console.WriteLine("File Name: {0}", opt.Name);
								Console.WriteLine("File Full Name: {0}", opt.FullName);
								Console.WriteLine("File Extension: {0}", opt.Extension);
								if (Operators.CompareString(Strings.UCase(opt.Extension), ".OPT", false) == 0)
								{
									CompanyFileName = opt.FullName;
									mOptimizerFileFullPath = My.MyProject.Computer.FileSystem.CombinePath(mOptFileLocation, Strings.Replace(CompanyFileName, "_qbw", ".OPT", 1, -1, CompareMethod.Binary));
									CompanyFileName = Path.GetFileName(CompanyFileName);
									mOptFileName = CompanyFileName + "~" + modCommon.ConvertSQLDateToIntegerWithHoursAndMinutes(DateAndTime.Now) + ".OPT";

									mOptimizerFileBackupFullPath = My.MyProject.Computer.FileSystem.CombinePath(mOptFileBackupLocation, mOptFileName);
									try
									{
										if (!File.Exists(mOptimizerFileBackupFullPath))
										{
											modActivity.SetCurrentActivity($"Backing Up OPT File: {opt.FullName} To {mOptimizerFileBackupFullPath}");
											opt.CopyTo(mOptimizerFileBackupFullPath, true);
										}
									}
									catch (IOException ex)
									{
										Console.WriteLine(ex.Message);
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
			}
			finally
			{
			}
		}

		private void SaveOptFileLocation()
		{
			string SQL = "";
			if (modInstanceInfo.CnFileName.Length == 0)
				return;
			modClassInitization.InitializeVistaDB();

			try
			{
				string id = modDatabase.oVDB.DBLookup("id", "OptFileLocations", "ConnectionFileName = " + modDatabase.SQLText(modInstanceInfo.CnFileName));
				if (Operators.CompareString(id, "", false) == 0)
				{
					modDatabase.oVDB.ExecuteNonQuery("INSERT INTO OptFileLocations (ConnectionFileName, OptFileLocation, UseOptFile, CompanyName) Values (" + modDatabase.SQLText(modInstanceInfo.CnFileName) + "," + modDatabase.SQLText(txtOptFileLocation.Text) + ", 1, " + modDatabase.SQLText(modInstanceInfo.CompanyDisplayName) + ")");
				}
				else
				{
					modDatabase.oVDB.ExecuteNonQuery("UPDATE OptFileLocations SET OptFileBackupLocation = " + modDatabase.SQLText(txtBackupLocation.Text) + ", OptFileLocation = " + modDatabase.SQLText(txtOptFileLocation.Text) + " WHERE id = " + id);
				}
				modInstanceInfo.OptFileLocation = txtOptFileLocation.Text;
				modInstanceInfo.OptFileBackupLocation = txtBackupLocation.Text;
			}
			catch (Exception ex)
			{
				modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
			}
		}

		private void btnOptFileFolder_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog oDlg = new FolderBrowserDialog();
			try
			{
				oDlg.Description = "Select Optimizer File Location";
				oDlg.ShowNewFolderButton = true;
				if (oDlg.ShowDialog() == DialogResult.OK)
				{
					modInstanceInfo.OptFileLocation = oDlg.SelectedPath;
					txtOptFileLocation.Text = modInstanceInfo.OptFileLocation;
					SaveOptFileLocation();
				}
			}
			catch (Exception ex)
			{

				modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());

			}
			finally
			{

			}

			oDlg.Dispose();
		}

		private delegate int CopyProgressRoutine(long totalFileSize, long totalBytesTransferred, long streamSize, long streamBytesTransferred, int dwStreamNumber, int dwCallbackReason, int hSourceFile, int hDestinationFile, int lpData);


		[DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
		private static extern int CopyFileEx([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpExistingFileName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpNewFileName, CopyProgressRoutine lpProgressRoutine, int lpData, int lpBool, int dwCopyFlags);

		internal int CopyProgress(long totalFileSize, long totalBytesTransferred, long streamSize, long streamBytesTransferred, int dwStreamNumber, int dwCallbackReason, int hSourceFile, int hDestinationFile, int lpData)
		{
			int returnValue = 0;

			pbFileCopy.Maximum = (int) Math.Round(totalFileSize / (double) 100);
			pbFileCopy.Value1 = Convert.ToInt32((totalBytesTransferred / (double) 100));
			Application.DoEvents();
			return returnValue;

		}

		private void SetLastBackupTime(int DayValue, int TimeAsInteger)
		{
			string SQL = "";

			modClassInitization.InitializeVistaDB();

			modClassInitization.oDateTimes.GetDayAndTimeValues();
			_CurrentMilitaryTimeAsInteger = modClassInitization.oDateTimes.CurrentMilitaryTimeAsInteger;
			try
			{
				string mID = modDatabase.oVDB.DBLookup("id", "OptBackupStatus", "ConnectionFileName = " + modDatabase.SQLText(modInstanceInfo.CnFileName) + " AND DayValue = " + Conversions.ToString(DayValue) + " AND TimeAsInteger = " + Conversions.ToString(TimeAsInteger));
				if (modDatabase.oVDB.Errors.Count > 0)
					throw new ExceptionOf<Warning>("SetLastBackupTime() Failed" + "\r\n" + modDatabase.oVDB.SQLString);

				if (Operators.CompareString(mID, "", false) == 0)
				{
					SQL = "INSERT INTO OptBackupStatus (ConnectionFileName, DayValue,TimeAsInteger, LastBackup) VALUES ";
					SQL += "(";
					SQL += modDatabase.SQLText(modInstanceInfo.CnFileName);
					SQL += "," + Conversions.ToString(DayValue);
					SQL += "," + Conversions.ToString(_CurrentMilitaryTimeAsInteger);
					SQL += "," + modDatabase.SQLText(Conversions.ToString(DateAndTime.Now));
					SQL += ")";
				}
				else
				{
					SQL = "UPDATE OptBackupStatus ";
					SQL += "Set DayValue = " + Conversions.ToString(DayValue);
					SQL += ",TimeAsInteger = " + Conversions.ToString(_CurrentMilitaryTimeAsInteger) + " ";
					SQL += ",LastBackup = " + modDatabase.SQLText(Conversions.ToString(DateAndTime.Now)) + " ";
					SQL += "WHERE id = " + mID;
				}

				modDatabase.oVDB.ExecuteNonQuery(SQL);
				if (modDatabase.oVDB.Errors.Count > 0)
					throw new ExceptionOf<Warning>("SetLastBackupTime() Failed" + "\r\n" + modDatabase.oVDB.SQLString);

			}
			catch (Exception ex)
			{

				modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());

			}
			finally
			{

			}
		}
	}
}
