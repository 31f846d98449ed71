using System;
using System.Reflection;
using System.Windows.Forms;
using BitFactory.Logging;
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
    public partial class MainForm
    {
        public MainForm()
        {
            // The ribbon groups read MyProject.Forms.MainForm, so everything that reaches them
            // waits for Load, when this instance is already the default one.
            Load += MainForm_Load;
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            modLogging.InstantiateLogging();
            modELModal.InitializeELModalBox();
            modClassInitization.InitializeVistaDB();
            modClassInitization.InitializeDateTimes();
            modClassInitization.InitializeBELNELIXHelper();
            modClassInitization.InitializeCodeGen();
            CheckSettingsDatabase();
            modCommon.GetVersionInfo();
            try
            {
                modCommon._ComputerName = modCommon.GetComputerName();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modCommon._ComputerName = Environment.MachineName;
                ProjectData.ClearProjectError();
            }

            modUI.InitializeApplicationInterface();
            modUI.SetRunOnScheduleButtons();
            modTelerikHelper.HidePageViewTabs(pageViewGlobal);
            lblLicenseInfo.Text = modLicenseCommon.License_isTrial ? "Trial version: each QuickBooks table is read up to " + modCommon.TrialMaxRecords + " rows." : "Licensed to: " + modLicenseCommon.LicensedTo;
            lblWebsite.Text = "vendor-site.example";
            pageViewGlobal.SelectedPage = pageSplash;

            UcSync1.SyncFinalization += UcSync1_SyncFinalization;
            UcSync1.ProgressReset += UcSync1_ProgressReset;
            UcSync1.LogFileTruncating += UcSync1_LogFileTruncating;
            UcSync1.GetNextScheduledRunTime += SyncSchedule1.GetNextScheduledRunTime;
            UcSync1.CircularSyncCompleted += UsCircularSyncInfo1.LoadGrid;
            UsCircularSyncInfo1.LoadGrid();
            UcSync1.GridError += UcSync1_GridError;
            OptSchedule1.OptFileBackupStarted += () => TimerScheduledBackups.Enabled = false;
            OptSchedule1.OptFileBackupCompleted += () => TimerScheduledBackups.Enabled = true;
            TimerScheduledBackups.Tick += (s, args) => OptSchedule1.BackupOptFile();
        }

        /// <summary>
        /// Brings the settings database up to date one version step at a time, then drops rows
        /// whose .cn file is gone.
        /// </summary>
        private void CheckSettingsDatabase()
        {
            try
            {
                int version = modVistaDBUpdates.CheckDatabaseVersion();
                int previous;
                do
                {
                    previous = version;
                    modVistaDBUpdates.UpdateDatabase(version);
                    version = modVistaDBUpdates.CheckDatabaseVersion();
                }
                while (version != previous);
                modDatabase.CleanSettingsDbOfMissingConnectionStrings();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
                ProjectData.ClearProjectError();
            }
        }

        private void UcSync1_SyncFinalization()
        {
            RadTaskbarButton1.ProgressState = Telerik.WinControls.Taskbar.TaskbarProgressState.NoProgress;
        }

        private void UcSync1_ProgressReset()
        {
            TotalCompletedProgressBar.Value1 = 0;
        }

        private void UcSync1_LogFileTruncating()
        {
            modLogFileTruncate.TruncateLogFile(modInstanceInfo.SQLDatabaseName);
        }

        private void UcSync1_GridError(object sender, ErrorEventArgs e)
        {
            modLogging.Logger.Log(LogSeverity.Error, e.CurrentMethod + "\r\n" + e.ExString + "\r\n" + e.Comment + "\r\n" + e.SQL);
        }
    }
}
