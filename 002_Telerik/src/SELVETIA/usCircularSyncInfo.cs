/*
 * Shows circular and scheduled sync entries with their run statistics in a Telerik grid, one row
 * per connection file. Load sets up the header and grid, then calls LoadGrid. LoadGrid queries the
 * local database through modDatabase.oVDB, builds rows into dtData and binds it. The column order
 * of dtData matches GridFields, and every method that reads or writes a cell uses those fixed
 * indexes. A running sync updates the selected row through IncrementSyncCount,
 * TotalSyncTimeInSeconds and CalculateAverageSyncTime. A right-click offers a reset that zeroes
 * the stored statistics and reloads. Load failures are logged and forwarded through GridError.
 */
using BitFactory.Logging;
using Microsoft.VisualBasic.CompilerServices;
using SELVETIA.My;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace SELVETIA
{
    public partial class usCircularSyncInfo
    {
        /// <summary>
        /// Load is only raised later, when the control is first shown, so LoadGrid always runs
        /// after InitializeComponent has created gridData and attached its handlers. The "\r\n"
        /// inside a header caption splits it over two lines; for example "Sync\r\nCount" shows
        /// "Sync" above "Count". The context menu, its font and its icon are created once here and
        /// reused on every right-click.
        /// </summary>
        public usCircularSyncInfo()
        {
            Load += new EventHandler(this.usCircularSyncInfo_Load);
            this.ColumnHeader_PKID = "PKID";
            this.ColumnHeader_CompanyID = "Company\r\nID";
            this.ColumnHeader_ConnectionFileName = "cn\r\nFile";
            this.ColumnHeader_SyncTimeInSeconds = "SyncTime\r\nInSeconds";
            this.ColumnHeader_CompanyDisplayName = "Company Name";
            this.ColumnHeader_DatabaseName = "Database Name";
            this.ColumnHeader_StartTime = "Start\r\nTime";
            this.ColumnHeader_EndTime = "End\r\nTime";
            this.ColumnHeader_Sequence = "Seq";
            this.ColumnHeader_CircularSyncCount = "Sync\r\nCount";
            this.ColumnHeader_AvgSyncTime = "Avg Sync\r\nTime";
            this.ColumnHeader_LastRunTime = "Last\r\nRun Time";
            this.ColumnHeader_isCircularSync = "CS";
            this.ColumnHeader_isScheduled = "SS";
            // Starts at -1, so the first item tagged by lvCircularSync_VisualItemCreating gets -1
            // and the counter is 0 afterwards.
            this.lvInstanceInfoListViewRow = -1;
            this.cMenu = new RadContextMenu();
            this.ContextMenuFont = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.imgEdit = global::SELVETIA.My.Resources.Resources.Thunderbolt16;
            // InitializeComponent assigns gridData through its property setter, and that setter is
            // where the grid's double-click, formatting, mouse, menu, selection and tooltip
            // handlers are attached.
            this.InitializeComponent();
        }

        /// <summary>
        /// The header text uses Telerik's HTML-like label markup, which lets it show two spans in
        /// different sizes. LoadGrid returns at once while a sync is running on the main form, so
        /// the grid can be empty on first show.
        /// </summary>
        private void usCircularSyncInfo_Load(object sender, EventArgs e)
        {
            lblHeader.BackColor = modUI.FormHeaderRGB();
            lblHeader.Text = "<html><span><font=Arial><Color=White><size=14>Sync Info</span><span>   <font=Arial><Color=White><size=10>Right-click to reset statistics</span></html>";
            modTelerikHelper.InitializeGridProperties(gridData, false, false);
            LoadGrid();
        }

        internal int SyncCount
        {
            get
            {
                return this._SyncCount;
            }
        }

        /// <summary>
        /// The setter stores the value, then adds it onto cell 10 (SyncTimeInSeconds) of the first
        /// selected row rather than replacing the cell, and recomputes the average in cell 11. For
        /// example, a cell holding 120 with a value of 30 becomes 150. When the grid has rows, a
        /// selected row must exist, because SelectedRows[0] is read without a check or a catch.
        /// </summary>
        internal int TotalSyncTimeInSeconds
        {
            get
            {
                return this._TotalSyncTimeInSeconds;
            }
            set
            {
                this._TotalSyncTimeInSeconds = value;
                if (this.gridData.Rows.Count <= 0)
                    return;
                // Operators.AddObject performs Visual Basic late-bound addition on the boxed cell
                // value, so the int in the cell and the int value add numerically.
                this.gridData.SelectedRows[0].Cells[10].Value = Operators.AddObject(this.gridData.SelectedRows[0].Cells[10].Value, this._TotalSyncTimeInSeconds);
                this.CalculateAverageSyncTime();
            }
        }

        /// <summary>
        /// Becomes true during a load as soon as one circular-sync row is read from the database,
        /// even if that row is then skipped as a duplicate. Each LoadGrid or LoadGrid2 call resets
        /// it to false before querying.
        /// </summary>
        public bool CircularSyncExists
        {
            get
            {
                return this._CircularSyncExists;
            }
        }

        /// <summary>
        /// Follows the same rule as CircularSyncExists, but for rows from the scheduled-times pass.
        /// </summary>
        public bool ScheduledSyncExists
        {
            get
            {
                return this._ScheduledSyncExists;
            }
        }

        /// <summary>
        /// The setter stores the key, then refreshes the main form's "CN File:" label from the
        /// current _ConnectionFileName, not from the new key. Callers who want the label to match
        /// should set ConnectionFileName first. DoEvents lets the label repaint before the caller
        /// continues.
        /// </summary>
        internal int PKID
        {
            get
            {
                return this._PKID;
            }
            set
            {
                this._PKID = value;
                if (this._ConnectionFileName != null)
                    MyProject.Forms.MainForm.lblCNFileName.Text = "CN File: " + this._ConnectionFileName;
                Application.DoEvents();
            }
        }

        internal int CompanyID
        {
            get
            {
                return this._CompanyID;
            }
        }

        /// <summary>
        /// The setter stores the file name and scrolls to the row whose column 2
        /// (ConnectionFileName) holds that value. LoadGrid scrolls to the stored name again after
        /// every reload, so the position survives a refresh.
        /// </summary>
        public string ConnectionFileName
        {
            get
            {
                return this._ConnectionFileName;
            }
            set
            {
                this._ConnectionFileName = value;
                modTelerikHelper.ScrollToRowByValue(this.gridData, value, 2);
            }
        }

        internal void LoadCircularSyncInfo()
        {
        }

        /// <summary>
        /// Applies modTelerikHelper.FontSegio11 to each list view visual item as it is formatted.
        /// </summary>
        private void lvCircularSync_VisualItemFormatting(object sender, ListViewVisualItemEventArgs e)
        {
            e.VisualItem.Font = modTelerikHelper.FontSegio11;
        }

        /// <summary>
        /// Tags each newly created visual item with the current counter value, then increments the
        /// counter. The increment is checked, so going past int.MaxValue throws instead of
        /// wrapping.
        /// </summary>
        private void lvCircularSync_VisualItemCreating(object sender, ListViewVisualItemCreatingEventArgs e)
        {
            e.VisualItem.Tag = this.lvInstanceInfoListViewRow;
            checked { ++this.lvInstanceInfoListViewRow; }
        }

        /// <summary>
        /// Adds one to cell 9 (CircularSyncCount) of the first selected row and writes the result
        /// back as a string, which matches the string type of that dtData column. For example, "3"
        /// becomes "4". Any failure, such as no selected row or a non-numeric cell, is swallowed,
        /// and the cell keeps its old value.
        /// </summary>
        internal void IncrementSyncCount()
        {
            try
            {
                this.gridData.SelectedRows[0].Cells[9].Value = Operators.AddObject(this.gridData.SelectedRows[0].Cells[9].Value, 1).ToString();
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Reads the count from cell 9 and the total seconds from cell 10 of the first selected
        /// row. It divides them, rounds to whole seconds, and writes the result to cell 11 as
        /// hh:mm:ss. Example: 150 seconds over 4 syncs is 37.5, Math.Round rounds half to even to
        /// give 38, and the cell shows "00:00:38".
        /// </summary>
        internal void CalculateAverageSyncTime()
        {
            int totalSeconds = 0;
            int syncCount = 0;
            int avgSeconds = 0;
            string sAvgTime = "0:0:00";
            try
            {
                syncCount = Conversions.ToInteger(this.gridData.SelectedRows[0].Cells[9].Value);
                totalSeconds = Conversions.ToInteger(this.gridData.SelectedRows[0].Cells[10].Value);
                // With a count of 0 the double division yields infinity or NaN, and the checked
                // cast to int throws. The catch then leaves cell 11 unchanged.
                avgSeconds = checked((int)Math.Round(unchecked((double)totalSeconds / (double)syncCount)));
                // The hh specifier formats only the hours component of the TimeSpan, so whole days
                // are dropped: 90000 seconds is 1.01:00:00 and shows as "01:00:00".
                sAvgTime = TimeSpan.FromSeconds((double)avgSeconds).ToString("hh\\:mm\\:ss");
                this.gridData.SelectedRows[0].Cells[11].Value = sAvgTime;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// The custom add accessor updates the delegate field without a lock. Each pass combines
        /// the handler with a snapshot of the field and installs the result only if the field still
        /// holds that snapshot, retrying when another thread changed it in between. LoadGrid and
        /// LoadGrid2 raise this event from their catch blocks, with arguments built by
        /// modLogging.CreateErroArgs.
        /// </summary>
        public event usCircularSyncInfo.GridErrorEventHandler GridError
        {
            add
            {
                usCircularSyncInfo.GridErrorEventHandler gridErrorEvent = this.GridErrorEvent;
                usCircularSyncInfo.GridErrorEventHandler errorEventHandler1;
                do
                {
                    errorEventHandler1 = gridErrorEvent;
                    usCircularSyncInfo.GridErrorEventHandler errorEventHandler2 = (usCircularSyncInfo.GridErrorEventHandler)Delegate.Combine((Delegate)errorEventHandler1, (Delegate)value);
                    gridErrorEvent = Interlocked.CompareExchange<usCircularSyncInfo.GridErrorEventHandler>(ref this.GridErrorEvent, errorEventHandler2, errorEventHandler1);
                }
                while (gridErrorEvent != errorEventHandler1);
            }
            // Mirrors add but uses Delegate.Remove. Removing a handler that was never subscribed
            // leaves the invocation list as it was.
            remove
            {
                usCircularSyncInfo.GridErrorEventHandler gridErrorEvent = this.GridErrorEvent;
                usCircularSyncInfo.GridErrorEventHandler errorEventHandler1;
                do
                {
                    errorEventHandler1 = gridErrorEvent;
                    usCircularSyncInfo.GridErrorEventHandler errorEventHandler2 = (usCircularSyncInfo.GridErrorEventHandler)Delegate.Remove((Delegate)errorEventHandler1, (Delegate)value);
                    gridErrorEvent = Interlocked.CompareExchange<usCircularSyncInfo.GridErrorEventHandler>(ref this.GridErrorEvent, errorEventHandler2, errorEventHandler1);
                }
                while (gridErrorEvent != errorEventHandler1);
            }
        }

        /// <summary>
        /// Replaces dtData with a new 16-column table, and the column order here defines every cell
        /// index used in this control. CircularSyncCount is typed as string while SyncTimeInSeconds
        /// is typed as int, which is why IncrementSyncCount writes its result back with ToString.
        /// Both loaders call this after GridLoadingEvents has unbound the grid, so the old table is
        /// no longer displayed when it is dropped.
        /// </summary>
        private void BuildDataTable()
        {
            this.dtData = null;
            this.dtData = new DataTable();
            this.dtData.Columns.Add("PKID", typeof(int));
            this.dtData.Columns.Add("CompanyID", typeof(int));
            this.dtData.Columns.Add("ConnectionFileName", typeof(string));
            this.dtData.Columns.Add("CompanyDisplayName", typeof(string));
            this.dtData.Columns.Add("DatabaseName", typeof(string));
            this.dtData.Columns.Add("DayValue", typeof(int));
            this.dtData.Columns.Add("Weekday", typeof(string));
            this.dtData.Columns.Add("StartTime", typeof(string));
            this.dtData.Columns.Add("EndTime", typeof(string));
            this.dtData.Columns.Add("CircularSyncCount", typeof(string));
            this.dtData.Columns.Add("SyncTimeInSeconds", typeof(int));
            this.dtData.Columns.Add("AvgSyncTime", typeof(string));
            this.dtData.Columns.Add("LastRunTime", typeof(string));
            this.dtData.Columns.Add("isCircularSync", typeof(bool));
            this.dtData.Columns.Add("isScheduled", typeof(bool));
            this.dtData.Columns.Add("Sequence", typeof(int));
        }

        /// <summary>
        /// A double-click anywhere on the grid reloads it from the database, subject to the same
        /// running-sync guard as any LoadGrid call.
        /// </summary>
        private void gridData_DoubleClick(object sender, EventArgs e)
        {
            this.LoadGrid();
        }

        /// <summary>
        /// A second loader that fills dtData in three passes without checking for repeated
        /// connection files. Rows from the first two passes are marked circular; rows from
        /// View_ScheduledSyncTimes are marked scheduled. It uses the same guard, flag reset,
        /// loading and loaded steps, and error path as LoadGrid.
        /// </summary>
        public void LoadGrid2()
        {
            // While the main form's sync control reports a sync in progress, nothing is reloaded
            // and the grid keeps its previous rows.
            if (MyProject.Forms.MainForm.UcSync1.SyncIsRunning)
                return;
            try
            {
                _ScheduledSyncExists = false;
                _CircularSyncExists = false;
                GridLoadingEvents();
                BuildDataTable();

                // Refreshes the day and time values and initializes the database connection before
                // any query in this method runs.
                modClassInitization.oDateTimes.GetDayAndTimeValues();
                modClassInitization.InitializeVistaDB();

                int Key = 0;
                int CompanyID = 0;
                string ConnectionFileName = "";
                string CompanyDisplayName = "";
                string DatabaseName = "";
                int DayValue = 0;
                string sDayValue = "";
                string StartTime = "";
                string EndTime = "";

                int CircularSyncCount = 0;
                int SyncTimeInSeconds = 0;
                string sTime = Conversions.ToString(0);

                bool isCircularSync = false;
                bool isScheduled = false;
                int Sequence = 0;

                string sql = "SELECT DISTINCT CompanyID, ConnectionFileName, CompanyDisplayName ";

                // In the first pass each result row becomes a circular row with key 0, day value 0
                // and weekday "0". StartTime, EndTime, DatabaseName and Sequence are taken from
                // the result.
                DataTable dtCompanies = modDatabase.oVDB.GetDataTable(sql);
                foreach (DataRow oDataRow in dtCompanies.Rows)
                {
                    Key = 0;
                    CompanyID = Conversions.ToInteger(oDataRow["CompanyID"]);
                    ConnectionFileName = Convert.ToString(oDataRow["ConnectionFileName"]);
                    CompanyDisplayName = Convert.ToString(oDataRow["CompanyDisplayName"]);
                    DatabaseName = Convert.ToString(oDataRow["DatabaseName"]);
                    DayValue = 0;
                    sDayValue = Conversions.ToString(0);
                    StartTime = Convert.ToString(oDataRow["StartTime"]);
                    EndTime = Convert.ToString(oDataRow["EndTime"]);

                    // Statistics are fetched one column at a time from CircularSyncStats, keyed by
                    // connection file. Doubling single quotes keeps a name such as a'b.cn inside
                    // the SQL string literal. An empty lookup result is replaced with "0" before
                    // the integer conversion.
                    string InstanceCircularSyncCount = modDatabase.oVDB.DBLookup("CircularSyncCount", "CircularSyncStats", string.Format("ConnectionFileName = '{0}'", ConnectionFileName.Replace("'", "''")), "");
                    if (Operators.CompareString(InstanceCircularSyncCount, "", false) == 0)
                    {
                        InstanceCircularSyncCount = "0";
                    }
                    CircularSyncCount = Conversions.ToInteger(InstanceCircularSyncCount);

                    string InstanceSyncTimeInSeconds = modDatabase.oVDB.DBLookup("SyncTimeInSeconds", "CircularSyncStats", string.Format("ConnectionFileName = '{0}'", ConnectionFileName.Replace("'", "''")), "");
                    if (Operators.CompareString(InstanceSyncTimeInSeconds, "", false) == 0)
                    {
                        InstanceSyncTimeInSeconds = "0";
                    }
                    SyncTimeInSeconds = Conversions.ToInteger(InstanceSyncTimeInSeconds);

                    string InstanceAvgSyncTime = modDatabase.oVDB.DBLookup("AvgSyncTime", "CircularSyncStats", string.Format("ConnectionFileName = '{0}'", ConnectionFileName.Replace("'", "''")), "");
                    if (Operators.CompareString(InstanceAvgSyncTime, "", false) == 0)
                    {
                        InstanceAvgSyncTime = "00:00:00";
                    }
                    sTime = InstanceAvgSyncTime;

                    isCircularSync = true;
                    isScheduled = false;
                    Sequence = Conversions.ToInteger(oDataRow["Sequence"]);

                    dtData.Rows.Add(new object[] { Key, CompanyID, ConnectionFileName, CompanyDisplayName, DatabaseName, DayValue, sDayValue, StartTime, EndTime, CircularSyncCount, SyncTimeInSeconds, sTime, "", isCircularSync, isScheduled, Sequence });
                    _CircularSyncExists = true;
                }

                // The second pass runs the same query again, but this time takes the key, day
                // value and weekday from the ID, DayValue and Weekday columns.
                DataTable dtCircular = modDatabase.oVDB.GetDataTable(sql);
                foreach (DataRow oDataRow in dtCircular.Rows)
                {
                    Key = Conversions.ToInteger(oDataRow["ID"]);
                    CompanyID = Conversions.ToInteger(oDataRow["CompanyID"]);
                    ConnectionFileName = Convert.ToString(oDataRow["ConnectionFileName"]);
                    CompanyDisplayName = Convert.ToString(oDataRow["CompanyDisplayName"]);
                    DatabaseName = Convert.ToString(oDataRow["DatabaseName"]);
                    DayValue = Conversions.ToInteger(oDataRow["DayValue"]);
                    sDayValue = Convert.ToString(oDataRow["Weekday"]);
                    StartTime = Convert.ToString(oDataRow["StartTime"]);
                    EndTime = Convert.ToString(oDataRow["EndTime"]);

                    string InstanceCircularSyncCount = modDatabase.oVDB.DBLookup("CircularSyncCount", "CircularSyncStats", string.Format("ConnectionFileName = '{0}'", ConnectionFileName.Replace("'", "''")), "");
                    if (Operators.CompareString(InstanceCircularSyncCount, "", false) == 0)
                    {
                        InstanceCircularSyncCount = "0";
                    }
                    CircularSyncCount = Conversions.ToInteger(InstanceCircularSyncCount);

                    string InstanceSyncTimeInSeconds = modDatabase.oVDB.DBLookup("SyncTimeInSeconds", "CircularSyncStats", string.Format("ConnectionFileName = '{0}'", ConnectionFileName.Replace("'", "''")), "");
                    if (Operators.CompareString(InstanceSyncTimeInSeconds, "", false) == 0)
                    {
                        InstanceSyncTimeInSeconds = "0";
                    }
                    SyncTimeInSeconds = Conversions.ToInteger(InstanceSyncTimeInSeconds);

                    string InstanceAvgSyncTime = modDatabase.oVDB.DBLookup("AvgSyncTime", "CircularSyncStats", string.Format("ConnectionFileName = '{0}'", ConnectionFileName.Replace("'", "''")), "");
                    if (Operators.CompareString(InstanceAvgSyncTime, "", false) == 0)
                    {
                        InstanceAvgSyncTime = "00:00:00";
                    }
                    sTime = InstanceAvgSyncTime;

                    isCircularSync = true;
                    isScheduled = false;
                    Sequence = Conversions.ToInteger(oDataRow["Sequence"]);

                    dtData.Rows.Add(new object[] { Key, CompanyID, ConnectionFileName, CompanyDisplayName, DatabaseName, DayValue, sDayValue, StartTime, EndTime, CircularSyncCount, SyncTimeInSeconds, sTime, "", isCircularSync, isScheduled, Sequence });
                    _CircularSyncExists = true;
                }

                // The grid is bound while hidden, so the rows added by the next pass do not
                // repaint on screen one by one.
                gridData.Visible = false;
                gridData.DataSource = dtData;

                // The third pass reads scheduled sync times. These rows get "NA" as their end time
                // and sequence 0, and they are flagged as scheduled, not circular.
                sql = "Select * FROM View_ScheduledSyncTimes";

                DataTable dtScheduled = modDatabase.oVDB.GetDataTable(sql);
                int iRowIndex = 0;
                foreach (DataRow oDataRow in dtScheduled.Rows)
                {
                    Key = Conversions.ToInteger(oDataRow["CompanyID"]);
                    CompanyID = Conversions.ToInteger(oDataRow["CompanyID"]);
                    ConnectionFileName = Convert.ToString(oDataRow["ConnectionFileName"]);
                    CompanyDisplayName = Convert.ToString(oDataRow["CompanyDisplayName"]);
                    DatabaseName = Convert.ToString(oDataRow["DatabaseName"]);
                    DayValue = Conversions.ToInteger(oDataRow["DayValue"]);
                    sDayValue = Convert.ToString(oDataRow["Weekday"]);
                    StartTime = Convert.ToString(oDataRow["StartTime"]);
                    EndTime = "NA";

                    string InstanceCircularSyncCount = modDatabase.oVDB.DBLookup("CircularSyncCount", "CircularSyncStats", string.Format("ConnectionFileName = '{0}'", ConnectionFileName.Replace("'", "''")), "");
                    if (Operators.CompareString(InstanceCircularSyncCount, "", false) == 0)
                    {
                        InstanceCircularSyncCount = "0";
                    }
                    CircularSyncCount = Conversions.ToInteger(InstanceCircularSyncCount);

                    string InstanceSyncTimeInSeconds = modDatabase.oVDB.DBLookup("SyncTimeInSeconds", "CircularSyncStats", string.Format("ConnectionFileName = '{0}'", ConnectionFileName.Replace("'", "''")), "");
                    if (Operators.CompareString(InstanceSyncTimeInSeconds, "", false) == 0)
                    {
                        InstanceSyncTimeInSeconds = "0";
                    }
                    SyncTimeInSeconds = Conversions.ToInteger(InstanceSyncTimeInSeconds);

                    string InstanceAvgSyncTime = modDatabase.oVDB.DBLookup("AvgSyncTime", "CircularSyncStats", string.Format("ConnectionFileName = '{0}'", ConnectionFileName.Replace("'", "''")), "");
                    if (Operators.CompareString(InstanceAvgSyncTime, "", false) == 0)
                    {
                        // Scheduled rows fall back to "00:00" for the average time, while circular
                        // rows fall back to "00:00:00".
                        InstanceAvgSyncTime = "00:00";
                    }
                    sTime = InstanceAvgSyncTime;

                    isCircularSync = false;
                    isScheduled = true;
                    Sequence = 0;

                    dtData.Rows.Add(new object[] { Key, CompanyID, ConnectionFileName, CompanyDisplayName, DatabaseName, DayValue, sDayValue, StartTime, EndTime, CircularSyncCount, SyncTimeInSeconds, sTime, "", isCircularSync, isScheduled, Sequence });
                    _ScheduledSyncExists = true;
                    ++iRowIndex;
                }

                // The grid is rebound and shown again. GridLoadedEvents then restores the cursor,
                // formats the columns and selects the first row.
                gridData.DataSource = dtData;
                gridData.Visible = true;
                Application.DoEvents();
                GridLoadedEvents();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                // Logs the method signature together with the full exception text, then raises
                // GridError if a handler is attached. Copying the delegate to a local first means
                // the null check and the call see the same value, even if a handler is removed in
                // between.
                modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + exception.ToString());
                string comment = "";
                usCircularSyncInfo.GridErrorEventHandler gridErrorEvent = this.GridErrorEvent;
                if (gridErrorEvent != null)
                    gridErrorEvent(this, modLogging.CreateErroArgs(this, MethodBase.GetCurrentMethod().ToString(), exception.ToString(), comment, ""));
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// The main loader. It clears the grid and rebuilds dtData from two queries: circular
        /// schedules joined with their last-used connection and their statistics, then the first
        /// enabled scheduled time. Each connection file appears at most once, because a row is
        /// added only if column 2 does not already hold the same file name. A database or
        /// conversion failure stops the load, which is logged and raised through GridError.
        /// </summary>
        public void LoadGrid()
        {
            if (MyProject.Forms.MainForm.UcSync1.SyncIsRunning)
            {
                return;
            }
            try
            {
                _ScheduledSyncExists = false;
                _CircularSyncExists = false;
                GridLoadingEvents();
                BuildDataTable();

                modClassInitization.oDateTimes.GetDayAndTimeValues();
                modClassInitization.InitializeVistaDB();

                int Key = 0;
                int CompanyID = 0;
                string ConnectionFileName = "";
                string CompanyDisplayName = "";
                string DatabaseName = "";
                int DayValue = 0;
                string sDayValue = "";
                string StartTime = "";
                string EndTime = "";

                int CircularSyncCount = 0;
                int SyncTimeInSeconds = 0;
                string sTime = Conversions.ToString(0);
                string sLastRunTime = "";

                bool isCircularSync = false;
                bool isScheduled = false;
                int Sequence = 0;

                // Both joins are LEFT OUTER, so a schedule with no LastUsedConnection or
                // CircularSyncStats row is still returned. In that case the joined columns are
                // null, and Convert.ToString turns DatabaseName and LastRunTime into empty
                // strings.
                string sql = "";
                sql += "SELECT ";
                sql += "CircularSyncScheduledTimes.ID ";
                sql += ", CircularSyncScheduledTimes.CompanyID";
                sql += ", CircularSyncScheduledTimes.CompanyDisplayName";
                sql += ", CircularSyncScheduledTimes.ConnectionFileName";
                sql += ", LastUsedConnection.SQLServerName + '.' + LastUsedConnection.DatabaseName AS DatabaseName";
                sql += ", CircularSyncScheduledTimes.DayValue";
                sql += ", CircularSyncScheduledTimes.Weekday";
                sql += ", CircularSyncScheduledTimes.StartTime";
                sql += ", CircularSyncScheduledTimes.EndTime";
                sql += ", CircularSyncScheduledTimes.Enabled";
                sql += ", LastUsedConnection.CompanyFileName";
                sql += ", CircularSyncScheduledTimes.Sequence";
                sql += ", CircularSyncStats.CircularSyncCount";
                sql += ", CircularSyncStats.SyncTimeInSeconds";
                sql += ", CircularSyncStats.AvgSyncTime";
                sql += ", CircularSyncStats.LastRunTime ";
                sql += "FROM CircularSyncScheduledTimes ";
                sql += "LEFT OUTER JOIN LastUsedConnection ON CircularSyncScheduledTimes.ConnectionFileName = LastUsedConnection.ConnectionFileName ";
                sql += "LEFT OUTER JOIN CircularSyncStats ON CircularSyncScheduledTimes.ConnectionFileName = CircularSyncStats.ConnectionFileName ";
                // This order decides which row survives the duplicate check below: for each
                // connection file, the one with the earliest start, then end, then sequence is
                // kept.
                sql += "ORDER BY CircularSyncScheduledTimes.StartTimeAsInteger, CircularSyncScheduledTimes.EndTimeAsInteger, CircularSyncScheduledTimes.Sequence";

                DataTable dtScheduled = modDatabase.oVDB.GetDataTable(sql);
                foreach (DataRow oDataRow in dtScheduled.Rows)
                {
                    // ID, CompanyID, DayValue and Sequence go through Conversions.ToInteger, which
                    // throws on DBNull. A null in any of them sends the whole load into the catch,
                    // leaving the grid unbound.
                    Key = Conversions.ToInteger(oDataRow["ID"]);
                    CompanyID = Conversions.ToInteger(oDataRow["CompanyID"]);
                    ConnectionFileName = Convert.ToString(oDataRow["ConnectionFileName"]);
                    CompanyDisplayName = Convert.ToString(oDataRow["CompanyDisplayName"]);
                    DatabaseName = Convert.ToString(oDataRow["DatabaseName"]);
                    DayValue = Conversions.ToInteger(oDataRow["DayValue"]);
                    sDayValue = Convert.ToString(oDataRow["Weekday"]);
                    StartTime = Convert.ToString(oDataRow["StartTime"]);
                    EndTime = Convert.ToString(oDataRow["EndTime"]);
                    sLastRunTime = Convert.ToString(oDataRow["LastRunTime"]);

                    // Although the query already returns the statistics columns, count, total and
                    // average are read again with separate DBLookup calls for each row. Empty
                    // results become "0", "0" and "00:00:00"; for example, a file with no
                    // statistics row shows count 0 and average 00:00:00.
                    string InstanceCircularSyncCount = modDatabase.oVDB.DBLookup("CircularSyncCount", "CircularSyncStats", string.Format("ConnectionFileName = '{0}'", ConnectionFileName.Replace("'", "''")), "");
                    if (Operators.CompareString(InstanceCircularSyncCount, "", false) == 0)
                    {
                        InstanceCircularSyncCount = "0";
                    }
                    CircularSyncCount = Conversions.ToInteger(InstanceCircularSyncCount);

                    string InstanceSyncTimeInSeconds = modDatabase.oVDB.DBLookup("SyncTimeInSeconds", "CircularSyncStats", string.Format("ConnectionFileName = '{0}'", ConnectionFileName.Replace("'", "''")), "");
                    if (Operators.CompareString(InstanceSyncTimeInSeconds, "", false) == 0)
                    {
                        InstanceSyncTimeInSeconds = "0";
                    }
                    SyncTimeInSeconds = Conversions.ToInteger(InstanceSyncTimeInSeconds);

                    string InstanceAvgSyncTime = modDatabase.oVDB.DBLookup("AvgSyncTime", "CircularSyncStats", string.Format("ConnectionFileName = '{0}'", ConnectionFileName.Replace("'", "''")), "");
                    if (Operators.CompareString(InstanceAvgSyncTime, "", false) == 0)
                    {
                        InstanceAvgSyncTime = "00:00:00";
                    }
                    sTime = InstanceAvgSyncTime;


                    isCircularSync = true;
                    isScheduled = false;
                    Sequence = Conversions.ToInteger(oDataRow["Sequence"]);
                    // LastRunTime is read again with ToString, and if that read throws, it falls
                    // back to an empty string instead of aborting the load.
                    try
                    {
                        sLastRunTime = oDataRow["LastRunTime"].ToString();
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        Exception exception = ex;
                        sLastRunTime = "";
                        ProjectData.ClearProjectError();
                    }

                    // A linear scan over the rows built so far, comparing column 2 with a binary,
                    // case-sensitive comparison. For example, "Main.cn" and "main.cn" count as
                    // different files. The cost grows with the square of the row count.
                    bool bExists = false;
                    foreach (DataRow oRow in dtData.Rows)
                    {
                        if (Operators.ConditionalCompareObjectEqual(oRow.ItemArray[2], ConnectionFileName, false))
                        {
                            bExists = true;
                            break;
                        }
                    }
                    if (!bExists)
                    {
                        dtData.Rows.Add(new object[] { Key, CompanyID, ConnectionFileName, CompanyDisplayName, DatabaseName, DayValue, sDayValue, StartTime, EndTime, CircularSyncCount, SyncTimeInSeconds, sTime, sLastRunTime, isCircularSync, isScheduled, Sequence });
                    }
                    // DoEvents pumps window messages after each row, so other UI events can run
                    // while the loop is still working.
                    Application.DoEvents();
                    // This is set for every row read, including rows skipped as duplicates.
                    _CircularSyncExists = true;
                }

                // get scheduled sync times
                sql = "SELECT TOP (1) ";
                // TOP (1) limits this pass to at most one row: the enabled scheduled time that
                // sorts first by StartTime and then by connection file. The WHERE test on
                // ScheduledTimes.Enabled also drops connections with no scheduled time, despite
                // the outer join.
                sql += "LastUsedConnection.id As CompanyID";
                sql += ", LastUsedConnection.CompanyName As CompanyDisplayName";
                sql += ", LastUsedConnection.ConnectionFileName";
                sql += ", LastUsedConnection.CompanyFileName";
                sql += ", LastUsedConnection.SQLServerName + '.' + LastUsedConnection.DatabaseName AS DatabaseName";
                sql += ", ScheduledTimes.DayValue";
                sql += ", ScheduledTimes.Weekday";
                sql += ", ScheduledTimes.StartTime";
                sql += ", ScheduledTimes.Enabled";
                sql += ", CircularSyncStats.CircularSyncCount";
                sql += ", CircularSyncStats.SyncTimeInSeconds";
                sql += ", CircularSyncStats.AvgSyncTime";
                sql += ", CircularSyncStats.LastRunTime ";
                sql += "FROM LastUsedConnection ";
                sql += "LEFT OUTER JOIN ScheduledTimes ON ScheduledTimes.ConnectionFileName = LastUsedConnection.ConnectionFileName ";
                sql += "LEFT OUTER JOIN CircularSyncStats ON ScheduledTimes.ConnectionFileName = CircularSyncStats.ConnectionFileName ";
                sql += "WHERE ScheduledTimes.Enabled = 1 ";
                sql += "ORDER BY ScheduledTimes.StartTime, LastUsedConnection.ConnectionFileName";

                DataTable dtVistaDB = modDatabase.oVDB.GetDataTable(sql);
                int iRowIndex = 0;
                foreach (DataRow oDataRow in dtVistaDB.Rows)
                {
                    // Scheduled rows use the company id as their row key, take "NA" as end time
                    // and 0 as sequence, and set the two flag columns the other way round from
                    // circular rows.
                    Key = Conversions.ToInteger(oDataRow["CompanyID"]);
                    CompanyID = Conversions.ToInteger(oDataRow["CompanyID"]);
                    ConnectionFileName = Convert.ToString(oDataRow["ConnectionFileName"]);
                    CompanyDisplayName = Convert.ToString(oDataRow["CompanyDisplayName"]);
                    DatabaseName = Convert.ToString(oDataRow["DatabaseName"]);
                    DayValue = Conversions.ToInteger(oDataRow["DayValue"]);
                    sDayValue = Convert.ToString(oDataRow["Weekday"]);
                    StartTime = Convert.ToString(oDataRow["StartTime"]);
                    EndTime = "NA";
                    sLastRunTime = Convert.ToString(oDataRow["LastRunTime"]);

                    string InstanceCircularSyncCount = modDatabase.oVDB.DBLookup("CircularSyncCount", "CircularSyncStats", string.Format("ConnectionFileName = '{0}'", ConnectionFileName.Replace("'", "''")), "");
                    if (Operators.CompareString(InstanceCircularSyncCount, "", false) == 0)
                    {
                        InstanceCircularSyncCount = "0";
                    }
                    CircularSyncCount = Conversions.ToInteger(InstanceCircularSyncCount);

                    string InstanceSyncTimeInSeconds = modDatabase.oVDB.DBLookup("SyncTimeInSeconds", "CircularSyncStats", string.Format("ConnectionFileName = '{0}'", ConnectionFileName.Replace("'", "''")), "");
                    if (Operators.CompareString(InstanceSyncTimeInSeconds, "", false) == 0)
                    {
                        InstanceSyncTimeInSeconds = "0";
                    }
                    SyncTimeInSeconds = Conversions.ToInteger(InstanceSyncTimeInSeconds);

                    string InstanceAvgSyncTime = modDatabase.oVDB.DBLookup("AvgSyncTime", "CircularSyncStats", string.Format("ConnectionFileName = '{0}'", ConnectionFileName.Replace("'", "''")), "");
                    if (Operators.CompareString(InstanceAvgSyncTime, "", false) == 0)
                    {
                        InstanceAvgSyncTime = "00:00";
                    }
                    sTime = InstanceAvgSyncTime;

                    isCircularSync = false;
                    isScheduled = true;
                    Sequence = 0;

                    // A file already added as a circular row is not added again, so a connection
                    // with both kinds of sync shows only its circular row. _ScheduledSyncExists
                    // still becomes true in that case.
                    bool bExists = false;
                    foreach (DataRow oRow in dtData.Rows)
                    {
                        if (Operators.ConditionalCompareObjectEqual(oRow.ItemArray[2], ConnectionFileName, false))
                        {
                            bExists = true;
                            break;
                        }
                    }
                    if (!bExists)
                    {
                        dtData.Rows.Add(new object[] { Key, CompanyID, ConnectionFileName, CompanyDisplayName, DatabaseName, DayValue, sDayValue, StartTime, EndTime, CircularSyncCount, SyncTimeInSeconds, sTime, sLastRunTime, isCircularSync, isScheduled, Sequence });
                    }
                    _ScheduledSyncExists = true;
                    ++iRowIndex;
                }

                // The table is bound only after every row is added, so the grid refreshes once.
                // After formatting and selecting the first row, the grid scrolls back to the
                // connection file most recently set through ConnectionFileName.
                gridData.DataSource = dtData;
                GridLoadedEvents();
                modTelerikHelper.ScrollToRowByValue(gridData, _ConnectionFileName, 2);
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Restores the cursor that GridLoadingEvents set to wait, because GridLoadedEvents
                // is not reached when the load fails.
                Cursor = Cursors.Default;
                modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());

                string sCustomMessage = "";

                GridErrorEventHandler GridErrorEvent = this.GridErrorEvent;
                if (GridErrorEvent != null)
                {
                    GridErrorEvent(this, modLogging.CreateErroArgs(this, MethodBase.GetCurrentMethod().ToString(), ex.ToString(), sCustomMessage, ""));
                }

                ProjectData.ClearProjectError();
            }
        }

        
        /// <summary>
        /// Compares column 4 (DatabaseName) of every grid row with the argument. Each matching row
        /// gets a flag set: column 14 for ScheduledSync, or column 13 for CircularSync. Returns
        /// true if at least one row matched. On an empty grid lastRowIndex is -1, so the loop never
        /// runs and the result is false.
        /// </summary>
        private bool ConnectionFileNameExistsInGrid(string DatabaseName, usCircularSyncInfo.SyncStyle eSyncStyle)
        {
            bool found = false;
            int lastRowIndex = checked(gridData.Rows.Count - 1);
            int index = 0;
            while (index <= lastRowIndex)
            {
                if (Operators.ConditionalCompareObjectEqual(gridData.Rows[index].Cells[4].Value, DatabaseName, false))
                {
                    if (eSyncStyle == SyncStyle.ScheduledSync)
                        gridData.Rows[index].Cells[14].Value = true;
                    else
                        gridData.Rows[index].Cells[13].Value = true;
                    found = true;
                }
                checked { ++index; }
            }
            return found;
        }

        /// <summary>
        /// Selected or current rows get a solid yellow fill. Other rows have those three local
        /// values reset, because the grid reuses row elements while scrolling, and a reused element
        /// would otherwise stay yellow.
        /// </summary>
        private void GridData_ViewRowFormatting(object sender, RowFormattingEventArgs e)
        {
            e.RowElement.Font = modTelerikHelper.FontSegio11;
            if (e.RowElement.IsSelected || e.RowElement.IsCurrent)
            {
                e.RowElement.DrawFill = true;
                e.RowElement.GradientStyle = GradientStyles.Solid;
                e.RowElement.BackColor = Color.Yellow;
            }
            else
            {
                e.RowElement.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
                e.RowElement.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
                e.RowElement.ResetValue(LightVisualElement.GradientStyleProperty, ValueResetFlags.Local);
            }
        }

        /// <summary>
        /// Both loaders call this before BuildDataTable, so the old rows are gone before the new
        /// table is built.
        /// </summary>
        private void GridLoadingEvents()
        {
            Cursor = Cursors.WaitCursor;
            // The data source is detached first, so the rows are cleared on an unbound grid. The
            // wait cursor stays until GridLoadedEvents restores it. If LoadGrid fails, its catch
            // restores the cursor.
            gridData.DataSource = null;
            gridData.Rows.Clear();
            Application.DoEvents();
        }

        /// <summary>
        /// Must run after the grid is bound, because FormatGridColumns addresses columns 0 to 15,
        /// and those exist only once dtData is the data source.
        /// </summary>
        private void GridLoadedEvents()
        {
            Cursor = Cursors.Default;
            FormatGridColumns();
            modTelerikHelper.SelectFirstGridRow(gridData);
            Application.DoEvents();
        }

        /// <summary>
        /// Only columns 2, 3, 4, 9, 11 and 12 stay visible; keys, day fields, times, totals, flags
        /// and sequence are hidden. Fill auto-sizing then spreads the width across the visible
        /// columns within their limits. A failure here is logged but not raised through GridError,
        /// and the grid remains bound.
        /// </summary>
        private void FormatGridColumns()
        {
            try
            {
                gridData.SuspendLayout();
                FormatGridColumn(this.gridData.Columns[0], false, ColumnHeader_PKID, ContentAlignment.MiddleLeft, 80, 80);
                FormatGridColumn(this.gridData.Columns[1], false, ColumnHeader_CompanyID, ContentAlignment.MiddleLeft, 80, 80);
                FormatGridColumn(this.gridData.Columns[2], true, ColumnHeader_ConnectionFileName, ContentAlignment.MiddleLeft, 120, 0);
                FormatGridColumn(this.gridData.Columns[3], true, ColumnHeader_CompanyDisplayName, ContentAlignment.MiddleLeft, 300, 0);
                FormatGridColumn(this.gridData.Columns[4], true, ColumnHeader_DatabaseName, ContentAlignment.MiddleLeft, 220, 0);
                // Columns 5, 6 and 10 are hidden, and all three use the SyncTimeInSeconds caption.
                FormatGridColumn(this.gridData.Columns[5], false, ColumnHeader_SyncTimeInSeconds, ContentAlignment.MiddleLeft, 80, 120);
                FormatGridColumn(this.gridData.Columns[6], false, ColumnHeader_SyncTimeInSeconds, ContentAlignment.MiddleLeft, 80, 120);
                FormatGridColumn(this.gridData.Columns[7], false, ColumnHeader_StartTime, ContentAlignment.MiddleLeft, 80, 120);
                FormatGridColumn(this.gridData.Columns[8], false, ColumnHeader_EndTime, ContentAlignment.MiddleLeft, 80, 120);
                FormatGridColumn(this.gridData.Columns[9], true, ColumnHeader_CircularSyncCount, ContentAlignment.MiddleLeft, 100, 100);
                FormatGridColumn(this.gridData.Columns[10], false, ColumnHeader_SyncTimeInSeconds, ContentAlignment.MiddleLeft, 80, 120);
                FormatGridColumn(this.gridData.Columns[11], true, ColumnHeader_AvgSyncTime, ContentAlignment.MiddleLeft, 120, 140);
                FormatGridColumn(this.gridData.Columns[12], true, ColumnHeader_LastRunTime, ContentAlignment.MiddleLeft, 180, 200);
                FormatGridColumn(this.gridData.Columns[13], false, ColumnHeader_isCircularSync, ContentAlignment.MiddleCenter, 80, 100);
                FormatGridColumn(this.gridData.Columns[14], false, ColumnHeader_isScheduled, ContentAlignment.MiddleCenter, 80, 100);
                FormatGridColumn(this.gridData.Columns[15], false, ColumnHeader_Sequence, ContentAlignment.MiddleCenter, 80, 100);
                modTelerikHelper.SetGridProperties(gridData, GridViewAutoSizeColumnsMode.Fill, false, false);
                gridData.ResumeLayout();
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + exception.ToString());
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// MaxWidth is applied only when it is positive, so passing 0 leaves the column without an
        /// upper limit, as for columns 2 to 4. Every column is set to read-only, with left-aligned
        /// cell text whatever the header alignment.
        /// </summary>
        private void FormatGridColumn(GridViewDataColumn oColumn, bool bVisible, string sHeaderText, ContentAlignment eHeaderAlignment, int iMinWidth, int iMaxWidth)
        {
            oColumn.IsVisible = bVisible;
            oColumn.HeaderText = sHeaderText;
            oColumn.HeaderTextAlignment = eHeaderAlignment;
            oColumn.VisibleInColumnChooser = true;
            oColumn.MinWidth = iMinWidth;
            if (iMaxWidth > 0)
                oColumn.MaxWidth = iMaxWidth;
            oColumn.AllowFiltering = true;
            oColumn.AllowReorder = true;
            oColumn.HeaderImage = (Image)null;
            oColumn.ImageLayout = System.Windows.Forms.ImageLayout.None;
            oColumn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            oColumn.ReadOnly = true;
            oColumn.WrapText = false;
            oColumn.TextAlignment = ContentAlignment.MiddleLeft;
        }

        private void gridData_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// The modTelerikHelper helper strips the grid's built-in menu items. The control's own
        /// cMenu is shown from GridData_MouseDown instead.
        /// </summary>
        private void GridData_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            modTelerikHelper.RemoveContextMenuItems(e);
        }

        /// <summary>
        /// Clicks on header or filter cells return at once, so sorting and filtering keep working.
        /// Otherwise only the right mouse button opens cMenu, at the click point.
        /// </summary>
        private void GridData_MouseDown(object sender, MouseEventArgs e)
        {
            RadElement oElement = gridData.ElementTree.GetElementAtPoint(e.Location);
            if (modTelerikHelper.IsGridHeaderCellElementOnMouseDown(oElement) || modTelerikHelper.IsGridFilterCellElementOnMouseDown(oElement))
                return;
            try
            {
                if (e.Button != MouseButtons.Right)
                    return;
                // Filter cells have already returned above, so in practice only data cells reach
                // the non-null branch.
                GridCellElement gridCellElement = !(oElement is GridDataCellElement) ? (oElement is GridFilterCellElement ? (GridCellElement)oElement : (GridCellElement)null) : (GridCellElement)oElement;
                if (gridCellElement == null)
                {
                    // Off a data cell the menu is rebuilt with no items before it is shown.
                    this.SetupContextMenu(false);
                    this.cMenu.Show(this.gridData, e.Location);
                }
                else
                {
                    this.SetupContextMenu(true);
                    this.cMenu.Show(this.gridData, e.Location);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// The items are cleared first, so each right-click creates a new reset item whose Click
        /// lambda is attached only once.
        /// </summary>
        private void SetupContextMenu(bool Edit_Existing)
        {
            cMenu.Items.Clear();
            try
            {
                if (Edit_Existing)
                {
                    RadMenuItem radMenuItem = modTelerikHelper.CreateContextMenu(this.cMenu, "Reset Sync Info", (Image)this.imgEdit, true, this.ContextMenuFont);
                    radMenuItem.Click += (sender, e) => this.Edit();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// After a Yes in the confirmation box, zeroes count, total seconds and average in
        /// CircularSyncStats for the first selected row's connection file (column 2), with quotes
        /// doubled, then reloads. Any error is swallowed. If a sync is running, LoadGrid returns
        /// early, so the grid shows the old values until the next reload.
        /// </summary>
        private void Edit()
        {
            try
            {
                modClassInitization.InitializeVistaDB();
                DialogResult dialogResult = modTelerikHelper.ShowMessageBox(MyProject.Forms.MainForm, "Confirm Reset", "<html><span style=color:#0000FF;font-family:Arial;><size=10>Are You Certain You Want To Reset Sync Info For This Connection?</span></html>", 400, 10, MessageBoxButtons.YesNo, RadMessageIcon.Question);
                if (dialogResult != DialogResult.Yes)
                    return;
                string sql = string.Format("UPDATE CircularSyncStats SET CircularSyncCount= 0, SyncTimeInSeconds = 0, AvgSyncTime = '00:00:00' WHERE ConnectionFileName = '{0}'", Convert.ToString(gridData.SelectedRows[0].Cells[2].Value).Replace("'", "''"));
                modDatabase.oVDB.ExecuteNonQuery(sql);
                this.LoadGrid();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                ProjectData.ClearProjectError();
            }
        }

        private void gridData_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exception = ex;
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Every cell shows the same tooltip, which points the user to the right-click reset.
        /// </summary>
        private void gridData_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            e.ToolTipText = "Right-Click To Reset Sync Info";
        }


        #region AccessedThroughProperty
        /// <summary>
        /// These backing fields hold the designer controls. The gridData property setter moves the
        /// event handlers whenever its field is replaced.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("TableLayoutPanel1")]
        private TableLayoutPanel _TableLayoutPanel1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblHeader")]
        private Telerik.WinControls.UI.RadLabel _lblHeader;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("gridData")]
        private Telerik.WinControls.UI.RadGridView _gridData;
        #endregion



        /// <summary>
        /// Column captions assigned in the constructor and applied by FormatGridColumns.
        /// </summary>
        private string ColumnHeader_PKID;
        private string ColumnHeader_CompanyID;
        private string ColumnHeader_ConnectionFileName;
        private string ColumnHeader_SyncTimeInSeconds;
        private string ColumnHeader_CompanyDisplayName;
        private string ColumnHeader_DatabaseName;
        private string ColumnHeader_StartTime;
        private string ColumnHeader_EndTime;
        private string ColumnHeader_Sequence;
        private string ColumnHeader_CircularSyncCount;
        private string ColumnHeader_AvgSyncTime;
        private string ColumnHeader_LastRunTime;
        private string ColumnHeader_isCircularSync;
        private string ColumnHeader_isScheduled;
        /// <summary>
        /// The table currently bound to the grid. BuildDataTable replaces it on every load.
        /// </summary>
        private DataTable dtData;
        private int _SyncCount;
        private int _TotalSyncTimeInSeconds;

        /// <summary>
        /// Backing fields for CircularSyncExists and ScheduledSyncExists, reset and set by the
        /// loaders.
        /// </summary>
        private bool _CircularSyncExists;
        private bool _ScheduledSyncExists;
        private int _PKID;
        private int _CompanyID;
        /// <summary>
        /// Set through ConnectionFileName, used to scroll after a reload and to fill the main form
        /// label in the PKID setter.
        /// </summary>
        private string _ConnectionFileName;
        private int lvInstanceInfoListViewRow;

        /// <summary>
        /// Changed only through the GridError accessors. Raisers copy it to a local before invoking
        /// it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private usCircularSyncInfo.GridErrorEventHandler GridErrorEvent;


        /// <summary>
        /// One context menu reused by every right-click. SetupContextMenu refills it each time.
        /// </summary>
        private RadContextMenu cMenu;

        private Font ContextMenuFont;
        private Image imgEdit;

        /// <summary>
        /// Signature of the handlers for GridError, invoked with this control as sender.
        /// </summary>
        public delegate void GridErrorEventHandler(object sender, ErrorEventArgs e);

        /// <summary>
        /// The ordinals match the dtData column order. For example,
        /// (int)GridFields.CircularSyncCount is 9, SyncTimeInSeconds is 10 and AvgSyncTime is 11,
        /// the same numbers written directly in the cell accesses above.
        /// </summary>
        internal enum GridFields
        {
            PKID,
            CompanyID,
            ConnectionFileName,
            CompanyDisplayName,
            DatabaseName,
            DayValue,
            Weekday,
            StartTime,
            EndTime,
            CircularSyncCount,
            SyncTimeInSeconds,
            AvgSyncTime,
            LastRunTime,
            isCircularSync,
            isScheduled,
            Sequence
        }

        /// <summary>
        /// Chooses the flag column in ConnectionFileNameExistsInGrid: ScheduledSync writes column
        /// 14, and CircularSync writes column 13.
        /// </summary>
        private enum SyncStyle
        {
            CircularSync,
            ScheduledSync,
        }
    }
}
