using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BitFactory.Logging;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace SELVETIA
{
    /// <summary>
    /// Scheduled sync times (settings table ScheduledTimes: DayValue is the DayOfWeek number,
    /// TimeAsInteger the time as HHmm) and the next two runs they give. The grid holds the open
    /// company's entries: rows added by Add, changed there (weekday, start time, enabled) or deleted
    /// there are stored by Save.
    /// </summary>
    public partial class SyncSchedule : UserControl
    {
        internal RadLabel lblHeader;
        internal RadGridView gridSchedule;
        internal RadButton btnAddSchedule;
        internal RadButton btnSaveSchedule;
        private Timer tmrSchedule = new Timer { Interval = 30000 };
        private DateTime _LastScheduledRun;

        public SyncSchedule()
        {
            lblHeader = new RadLabel();
            gridSchedule = new RadGridView();
            btnAddSchedule = new RadButton();
            btnSaveSchedule = new RadButton();
            Panel pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            lblHeader.AutoSize = false;
            lblHeader.Dock = DockStyle.Top;
            lblHeader.Height = 40;
            lblHeader.BackColor = Color.FromArgb(26, 102, 46);
            lblHeader.Text = "<html><span><font=Arial><Color=White><size=18>Scheduled Sync Times</span></html>";
            modTelerikHelper.InitializeGridProperties(gridSchedule);
            gridSchedule.ReadOnly = false;
            gridSchedule.AllowDeleteRow = true;
            gridSchedule.AllowEditRow = true;
            btnAddSchedule.Text = "Add";
            btnAddSchedule.Dock = DockStyle.Left;
            btnAddSchedule.Click += (sender, e) => AddScheduledTask();
            btnSaveSchedule.Text = "Save";
            btnSaveSchedule.Dock = DockStyle.Left;
            btnSaveSchedule.Click += (sender, e) => SaveScheduledTasks();
            pnlButtons.Controls.Add(btnSaveSchedule);
            pnlButtons.Controls.Add(btnAddSchedule);
            Controls.Add(gridSchedule);
            Controls.Add(pnlButtons);
            Controls.Add(lblHeader);
            VisibleChanged += (sender, e) => { if (Visible) LoadScheduledTasks(); };
            tmrSchedule.Tick += (sender, e) => RunScheduledSync(DateTime.Now);
            tmrSchedule.Start();
        }

        public string NextScheduledRunTimeCompany { get; set; } = "";
        public string NextScheduledRunTimeDay { get; set; } = "";
        public string NextScheduledRunTime { get; set; } = "";
        public string NextScheduledRunTimeDatabase { get; set; } = "";
        public string FollowingScheduledRunTimeCompany { get; set; } = "";
        public string FollowingScheduledRunTimeDay { get; set; } = "";
        public string FollowingScheduledRunTime { get; set; } = "";
        public string FollowingScheduledRunTimeDatabase { get; set; } = "";

        private static DataTable GetScheduledTimes()
        {
            modClassInitization.InitializeVistaDB();
            string SQL = "SELECT LastUsedConnection.CompanyName, LastUsedConnection.SQLServerName, LastUsedConnection.DatabaseName, LastUsedConnection.id, LastUsedConnection.CompanyFileName, ScheduledTimes.ConnectionFileName, ScheduledTimes.Weekday, ScheduledTimes.StartTime, ScheduledTimes.DayValue, ScheduledTimes.TimeAsInteger, ScheduledTimes.Enabled ";
            SQL = SQL + "FROM ScheduledTimes LEFT OUTER JOIN LastUsedConnection ON LastUsedConnection.ConnectionFileName = ScheduledTimes.ConnectionFileName ";
            SQL = SQL + "ORDER BY ScheduledTimes.DayValue, ScheduledTimes.TimeAsInteger";
            return modDatabase.oVDB.GetDataTable(SQL);
        }

        internal void LoadScheduledTasks()
        {
            modClassInitization.InitializeVistaDB();
            try
            {
                DataTable dt = modDatabase.oVDB.GetDataTable("SELECT id, ConnectionFileName, Weekday, StartTime, DayValue, TimeAsInteger, Enabled FROM ScheduledTimes WHERE ConnectionFileName = @p0 ORDER BY DayValue, TimeAsInteger", modClassInitization.oBELNELIXHelper.ConnectionFileName);
                dt.AcceptChanges();
                gridSchedule.DataSource = dt;
                foreach (string Column in new[] { "id", "ConnectionFileName", "DayValue", "TimeAsInteger" })
                    gridSchedule.Columns[Column].IsVisible = false;
            }
            catch (Exception ex)
            {
                modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
            }
        }

        /// <summary>A new enabled entry for today at this time, to be changed in the grid and stored by Save.</summary>
        private void AddScheduledTask()
        {
            DataTable dt = (DataTable)gridSchedule.DataSource;
            DataRow dr = dt.NewRow();
            dr["Weekday"] = DateTime.Today.DayOfWeek.ToString();
            dr["StartTime"] = DateTime.Now.ToShortTimeString();
            dr["Enabled"] = true;
            dt.Rows.Add(dr);
        }

        /// <summary>
        /// Stores the grid's added, changed and deleted rows: the weekday is a day name, the start
        /// time a time such as 6:15 PM; DayValue and TimeAsInteger are worked out from them.
        /// </summary>
        private void SaveScheduledTasks()
        {
            gridSchedule.EndEdit();
            gridSchedule.BindingContext[gridSchedule.DataSource].EndCurrentEdit();
            modClassInitization.InitializeVistaDB();
            try
            {
                foreach (DataRow dr in ((DataTable)gridSchedule.DataSource).Rows)
                {
                    if (dr.RowState == DataRowState.Deleted)
                        modDatabase.oVDB.ExecuteNonQuery("DELETE FROM ScheduledTimes WHERE id = @p0", dr["id", DataRowVersion.Original]);
                    if (dr.RowState != DataRowState.Added && dr.RowState != DataRowState.Modified)
                        continue;
                    DayOfWeek Day = (DayOfWeek)Enum.Parse(typeof(DayOfWeek), Conversions.ToString(dr["Weekday"]), true);
                    string StartTime = Conversions.ToString(dr["StartTime"]).Trim();
                    int TimeAsInteger = modCommon.ConvertStandardTimeToMilitaryTime(StartTime, false);
                    if (dr.RowState == DataRowState.Added)
                        modDatabase.oVDB.ExecuteNonQuery("INSERT INTO ScheduledTimes (ConnectionFileName, Weekday, StartTime, DayValue, TimeAsInteger, Enabled) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", modClassInitization.oBELNELIXHelper.ConnectionFileName, Day.ToString(), StartTime, (int)Day, TimeAsInteger, dr["Enabled"]);
                    else
                        modDatabase.oVDB.ExecuteNonQuery("UPDATE ScheduledTimes SET Weekday = @p0, StartTime = @p1, DayValue = @p2, TimeAsInteger = @p3, Enabled = @p4 WHERE id = @p5", Day.ToString(), StartTime, (int)Day, TimeAsInteger, dr["Enabled"], dr["id"]);
                }
            }
            catch (Exception ex)
            {
                modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
                modTelerikHelper.ShowMessageBox(My.MyProject.Forms.MainForm, "Invalid Scheduled Time", "<html><span style=color:#0000FF;font-family:Arial;><size=10>Each scheduled time needs a weekday (e.g. Monday) and a start time (e.g. 6:15 PM).</span></html>", 400, 10, MessageBoxButtons.OK, RadMessageIcon.Error);
            }
            LoadScheduledTasks();
            GetNextScheduledRunTime();
        }

        /// <summary>
        /// The next run of an entry is its weekday and time in this week, or next week when that
        /// has passed.
        /// </summary>
        internal static DateTime NextRun(DateTime Now, int DayValue, int TimeAsInteger)
        {
            DateTime run = Now.Date.AddDays((DayValue - (int)Now.DayOfWeek + 7) % 7).AddHours(TimeAsInteger / 100).AddMinutes(TimeAsInteger % 100);
            return run <= Now ? run.AddDays(7) : run;
        }

        /// <summary>
        /// With Run On Schedule on and no sync running, an enabled entry due this minute opens its
        /// company (when another one is open) and syncs it; each minute fires once.
        /// </summary>
        internal void RunScheduledSync(DateTime Now)
        {
            DateTime Minute = Now.Date.AddHours(Now.Hour).AddMinutes(Now.Minute);
            if (!My.MySettingsProperty.Settings.RunOnSchedule || My.MyProject.Forms.MainForm.UcSync1.SyncIsRunning || Minute == _LastScheduledRun)
                return;
            DataTable dt = GetScheduledTimes();
            foreach (DataRow dr in dt.Rows)
            {
                if (!Conversions.ToBoolean(dr["Enabled"]) || Conversions.ToInteger(dr["DayValue"]) != (int)Now.DayOfWeek || Conversions.ToInteger(dr["TimeAsInteger"]) != Now.Hour * 100 + Now.Minute)
                    continue;
                _LastScheduledRun = Minute;
                if (Conversions.ToString(dr["ConnectionFileName"]) != modClassInitization.oBELNELIXHelper.ConnectionFileName)
                    modInstanceInfo.InitializeNewCompanyInstance(Conversions.ToInteger(dr["id"]), Conversions.ToString(dr["CompanyName"]), Conversions.ToString(dr["ConnectionFileName"]), Conversions.ToString(dr["CompanyFileName"]));
                My.MyProject.Forms.MainForm.UcSync1.SyncCancelled = false;
                My.MyProject.Forms.MainForm.UcSync1.AutoSyncWasCancelled = false;
                My.MyProject.Forms.MainForm.UcSync1.Version3Sync();
                return;
            }
        }

        internal void GetNextScheduledRunTime()
        {
            DataTable dt = GetScheduledTimes();
            DataRow NextRow = null, FollowingRow = null;
            DateTime NextTime = DateTime.MaxValue, FollowingTime = DateTime.MaxValue;
            DateTime Now = DateTime.Now;
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (!Conversions.ToBoolean(dr["Enabled"]))
                        continue;
                    DateTime run = NextRun(Now, Conversions.ToInteger(dr["DayValue"]), Conversions.ToInteger(dr["TimeAsInteger"]));
                    if (run < NextTime)
                    {
                        FollowingRow = NextRow; FollowingTime = NextTime;
                        NextRow = dr; NextTime = run;
                    }
                    else if (run < FollowingTime)
                    {
                        FollowingRow = dr; FollowingTime = run;
                    }
                }
            }
            NextScheduledRunTimeCompany = NextRow == null ? "" : Conversions.ToString(NextRow["CompanyName"]);
            NextScheduledRunTimeDay = NextRow == null ? "" : NextTime.DayOfWeek.ToString();
            NextScheduledRunTime = NextRow == null ? "" : NextTime.ToShortTimeString();
            NextScheduledRunTimeDatabase = NextRow == null ? "" : NextRow["SQLServerName"] + "." + NextRow["DatabaseName"];
            FollowingScheduledRunTimeCompany = FollowingRow == null ? "" : Conversions.ToString(FollowingRow["CompanyName"]);
            FollowingScheduledRunTimeDay = FollowingRow == null ? "" : FollowingTime.DayOfWeek.ToString();
            FollowingScheduledRunTime = FollowingRow == null ? "" : FollowingTime.ToShortTimeString();
            FollowingScheduledRunTimeDatabase = FollowingRow == null ? "" : FollowingRow["SQLServerName"] + "." + FollowingRow["DatabaseName"];
            modUI.UpdateInfoFrameNextRunTime(NextScheduledRunTimeCompany, NextScheduledRunTimeDay, NextScheduledRunTime, NextScheduledRunTimeDatabase);
            modUI.UpdateInfoFrameNextAfterRunTime(FollowingScheduledRunTimeCompany, FollowingScheduledRunTimeDay, FollowingScheduledRunTime, FollowingScheduledRunTimeDatabase);
        }
    }
}
