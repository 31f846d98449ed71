using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls.UI;

namespace SELVETIA
{
    /// <summary>
    /// Scheduled sync times (settings table ScheduledTimes: DayValue is the DayOfWeek number,
    /// TimeAsInteger the time as HHmm) and the next two runs they give.
    /// </summary>
    public partial class SyncSchedule : UserControl
    {
        internal RadLabel lblHeader;
        internal RadGridView gridSchedule;
        private Timer tmrSchedule = new Timer { Interval = 30000 };
        private DateTime _LastScheduledRun;

        public SyncSchedule()
        {
            lblHeader = new RadLabel();
            gridSchedule = new RadGridView();
            lblHeader.AutoSize = false;
            lblHeader.Dock = DockStyle.Top;
            lblHeader.Height = 40;
            lblHeader.BackColor = Color.FromArgb(26, 102, 46);
            lblHeader.Text = "<html><span><font=Arial><Color=White><size=18>Scheduled Sync Times</span></html>";
            modTelerikHelper.InitializeGridProperties(gridSchedule);
            Controls.Add(gridSchedule);
            Controls.Add(lblHeader);
            Load += (sender, e) => LoadScheduledTasks();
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
            DataTable dt = GetScheduledTimes();
            if (dt != null)
                gridSchedule.DataSource = dt;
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
