/*
 * Runs a whole sync pass over the checked tables and drives the pause-and-repeat cycle of circular
 * sync. It also records whether a sync is running in the SELVETIA_Status table, reads a saved
 * connection string from the local LastUsedConnection table, and picks the next scheduled sequence
 * for circular sync. Version3SyncTest works through the checked tables one at a time, generating
 * and running dynamic code for each non-empty table, then raises the finalization events in a
 * fixed order. In circular mode it sets TargetDT and starts tmrCountdown. Each tick recomputes the
 * shared ts field until the pause runs out, then clears CircularSyncIsPaused and calls
 * GetCircularSyncData.
 */
#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable CS0169 // Remove unused private members
#pragma warning disable CS0162 // Remove unreachable code
#pragma warning disable CS8603 // Possible null reference return.
#pragma warning disable CS8600 // Possible null reference return.
#pragma warning disable CS0219 // Variable assigned but never used
#pragma warning disable CS0168 // Variable declared but never used
#pragma warning disable CS0649 // Field is never assigned to, wi

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DAL;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls.UI;
using TimeElapsed;

namespace SELVETIA
{
    public partial class ucSync : UserControl
    {
        /// <summary>
        /// Looks up the stored connection string for the current connection file in the local
        /// database and decrypts it; an empty string comes back when there is nothing to look up or
        /// nothing stored.
        /// </summary>
        internal string GetSELVETIADatabaseConnectionString()
        {
            IEnumerator enumerator = default;
            string ConnectionString = "";
            string sqlQuerty = "";
            // True when CnFileName is empty; in that case no query runs and the method returns the
            // initial empty string.
            bool isRegistered = Operators.CompareString(modInstanceInfo.CnFileName, "", false) == 0;
            if (isRegistered)
            {
            }
            else
            {
                // The local database is initialized before oVDB is queried below.
                modClassInitization.InitializeVistaDB();
                ConnectionString = "";
                string cs = "";
                // The file name goes through SQLText before it is joined into the WHERE clause.
                sqlQuerty = "SELECT SELVETIAConnection, SQLServerName, DatabaseName FROM LastUsedConnection WHERE ConnectionFileName = " + modDatabase.SQLText(modInstanceInfo.CnFileName);
                var dt = modDatabase.oVDB.GetDataTable(sqlQuerty);
                try
                {
                    enumerator = dt.Rows.GetEnumerator();

                    // If several rows match, each pass overwrites cs, so the last row's value
                    // wins; with no rows, cs stays empty.
                    while (enumerator.MoveNext())
                    {
                        var dr = (DataRow)enumerator.Current;
                        cs = dr["SELVETIAConnection"].ToString();
                    }
                }
                finally
                {
                    if (enumerator is IDisposable)
                    {
                        (enumerator as IDisposable).Dispose();
                    }
                }

                // An empty value skips decryption, so the caller gets an empty string rather than
                // a decryption attempt on nothing.
                bool hasCS = cs.Length > 0;
                if (hasCS)
                {
                    ConnectionString = modLicenseCommon.DecryptConnectionString(cs);
                }
                else
                {
                }
            }

            return ConnectionString;
        }

        /// <summary>
        /// Marks a sync as running by writing Running = 1 and the current time to the single
        /// SELVETIA_Status row, creating that row if none exists, then sets _SyncIsRunning.
        /// </summary>
        public void SetSyncStatusAsRunning()
        {
            try
            {
                string cmd = "";

                // The SQL Server connection and its logging are set up first, because oSQL is used
                // for both the lookup and the write below.
                modDatabase.InitializeSQLServer(true);
                modDatabase.oSQL.InitializeLogging(modLogging.ErrorLogFilePath);
                DAL.SQLServer dal = new DAL.SQLServer()
                {
                    ConnectionString = modDatabase.cnSELVETIA
                };
                try
                {
                    // The lookup and the writes both target SELVETIA_Status. An empty
                    // id means no status row exists yet, so one is inserted instead of updated.
                    string idFromDB = modDatabase.oSQL.DBLookup("id", "SELVETIA_Status", "", "", true);
                    bool insertMode = Operators.CompareString(idFromDB, "", false) == 0;
                    if (insertMode)
                    {
                        try
                        {
                            // The timestamp is the text form of DateAndTime.Now, passed through
                            // SQLText before it is joined into the statement.
                            cmd = "INSERT INTO SELVETIA_Status (Running, LastRunTime) VALUES (1, " + modDatabase.SQLText(Conversions.ToString(DateAndTime.Now)) + ")";
                            modDatabase.oSQL.ExecuteNonQuery(cmd);
                        }
                        catch (Exception ex1)
                        {
                            ProjectData.SetProjectError(ex1);
                            var ex = ex1;
                            modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
                            ProjectData.ClearProjectError();
                        }
                    }
                    else
                    {
                        try
                        {
                            // idFromDB is placed straight into the WHERE clause, so the update
                            // touches only the row the lookup returned.
                            cmd = string.Format("Update SELVETIA_Status Set Running = 1, LastRunTime = {0} Where id = {1}", modDatabase.SQLText(Conversions.ToString(DateAndTime.Now)), idFromDB);
                            modDatabase.oSQL.ExecuteNonQuery(cmd);
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            var updateEx = ex;
                            ProjectData.ClearProjectError();
                        }
                    }
                }
                catch (Exception ex2)
                {
                    ProjectData.SetProjectError(ex2);
                    var ex = ex2;
                    modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
                    ProjectData.ClearProjectError();
                }

                // The inner catch absorbs lookup and write errors, so the flag is set to true even
                // when the status row could not be written.
                _SyncIsRunning = true;
                dal = null;
            }
            catch (Exception e)
            {
                ProjectData.SetProjectError(e);
                var ex = e;
                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Mirror of SetSyncStatusAsRunning that writes Running = 0, creating the status row if
        /// none exists, and then clears _SyncIsRunning.
        /// </summary>
        public void SetSyncStatusAsStopped()
        {
            try
            {
                string cmd = "";

                modDatabase.InitializeSQLServer(true);
                modDatabase.oSQL.InitializeLogging(modLogging.ErrorLogFilePath);
                DAL.SQLServer dal = new DAL.SQLServer()
                {
                    ConnectionString = modDatabase.cnSELVETIA
                };
                string idFromDB = "";
                try
                {
                    idFromDB = modDatabase.oSQL.DBLookup("id", "SELVETIA_Status", "", "", true);
                    bool insertMode = Operators.CompareString(idFromDB, "", false) == 0;
                    if (insertMode)
                    {
                        // A newly inserted row gets only Running = 0; this statement does not set
                        // LastRunTime.
                        cmd = "INSERT INTO SELVETIA_Status (Running) values (0)";
                        modDatabase.oSQL.ExecuteQuery(cmd);
                    }
                    else
                    {
                        // An existing row gets Running = 0 and LastRunTime is set to the moment
                        // the sync stopped.
                        cmd = "Update SELVETIA_Status Set Running = 0, LastRunTime = " + modDatabase.SQLText(Conversions.ToString(DateAndTime.Now)) + " Where id = " + idFromDB;
                        modDatabase.oSQL.ExecuteNonQuery(cmd);
                    }
                }
                catch (Exception ex1)
                {
                    ProjectData.SetProjectError(ex1);
                    var ex = ex1;
                    modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
                    ProjectData.ClearProjectError();
                }

                // Cleared even if the database write failed, because the catch above absorbs the
                // error.
                _SyncIsRunning = false;
                dal = null;
            }
            catch (Exception e)
            {
                ProjectData.SetProjectError(e);
                var ex = e;
                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Kills every process named by either of the two literals, calling
        /// ResetSycnInterfaceOnQBClose once after each kill.
        /// </summary>
        internal void CloseQuickbooks()
        {
            Process process = null;

            try
            {
                // GetProcessesByName returns an empty array when nothing matches, so the loop does
                // not run and no interface reset happens.
                Process[] QBWProcs = Process.GetProcessesByName("QBW");

                for (int i = 0, loopTo = QBWProcs.Length - 1; i <= loopTo; i++)
                {
                    process = QBWProcs[i];
                    // The interface reset follows each kill, so two matching processes cause two
                    // resets.
                    process.Kill();
                    modUI.ResetSycnInterfaceOnQBClose();
                }
            }
            catch (Win32Exception win32Ex)
            {
                // An exception from Kill ends the loop for any remaining processes of this name.
                // It is cleared without being logged.
                ProjectData.SetProjectError(win32Ex);
                var error1 = win32Ex;
                ProjectData.ClearProjectError();
            }
            catch (Exception ex1)
            {
                ProjectData.SetProjectError(ex1);
                var error1 = ex1;
                ProjectData.ClearProjectError();
            }

            // The second name has its own try block, so it is still handled after a failure with
            // the first name.
            try
            {
                Process[] QBWProcs = Process.GetProcessesByName("QBW32");

                for (int i = 0, loopTo1 = QBWProcs.Length - 1; i <= loopTo1; i++)
                {
                    process = QBWProcs[i];
                    process.Kill();
                    modUI.ResetSycnInterfaceOnQBClose();
                }
            }
            catch (Win32Exception win32Ex)
            {
                ProjectData.SetProjectError(win32Ex);
                var error1 = win32Ex;
                ProjectData.ClearProjectError();
            }
            catch (Exception ex1)
            {
                ProjectData.SetProjectError(ex1);
                var error2 = ex1;
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Forces a collection of each generation in turn, then does a full collect with a wait for
        /// finalizers.
        /// </summary>
        public static void MyGCCollet()
        {
            // Force garbage collector to run in a BIG way
            int maxGeneration = GC.MaxGeneration;
            // With the usual GC.MaxGeneration of 2, this runs three forced passes, for generations
            // 0, 1 and 2.
            int generation = 0;
            while (generation <= maxGeneration)
            {
                GC.Collect(generation, GCCollectionMode.Forced);
                // DoEvents between passes lets the UI process pending messages while the
                // collections run.
                Application.DoEvents();
                generation = checked(generation + 1);
            }

            // Collect, wait for finalizers, then collect again, so objects released only after
            // their finalizers ran are reclaimed in the second collect.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// Syncs every checked table in name order, updating the grid and progress bars, then
        /// raises the post-sync events and either continues circular sync or builds the HTML
        /// report.
        /// </summary>
        internal void Version3SyncTest()
        {
            // The guard stops a second run from starting while SyncIsRunning is already set.
            if (SyncIsRunning)
            {
                return;
            }

            bool resetConnectionString = false;
            InitializeBELNELIX(ref resetConnectionString);
            modDatabase.InitializeSQLServer(true);
            SyncIsRunning = true;
            if (PerformCircularSync)
            {
                // During circular sync the button turns into a cancel control for the rest of the
                // run.
                modUI.ButtonElementExecuteCircularSync.Image = My.Resources.Resources._Stop;
                modUI.ButtonElementExecuteCircularSync.Text = "Cancel" + '\r' + '\n' + "Circular Sync";
                modUI.ButtonElementExecuteCircularSync.Enabled = true;
            }

            try
            {
                this.ResetTotalProgress();
                this.ResetCodeDomInstances();
                this._CodeDomProvider = new VBCodeProvider();
                this.lblRecordCount.Text = "Initializing...";
                this.InitializeVer3ForSync();
                this.InitializeCodeDomParameters();
                SELVETIA.My.MyProject.Forms.MainForm.UcTableSelection1.LoadCheckedTables();
                Application.DoEvents();

                // Table names are copied from the checked items and sorted, so tables are
                // processed alphabetically whatever their order in the list.
                this._TablesCheckedArray = new ArrayList();
                foreach (ListViewDataItem li in SELVETIA.My.MyProject.Forms.MainForm.UcTableSelection1.Tables.CheckedItems)
                {
                    _TablesCheckedArray.Add(li.Text);
                }

                _TablesCheckedArray.Sort();
                // By operator precedence this is Count + (1 * Count), which is twice the count;
                // for example, 10 tables give a maximum of 20. Each table takes one progress step
                // at the top of the loop and a second either on the empty-table path or after the
                // generated-code stage.
                this.SetTotalProgressBarMax(checked(_TablesCheckedArray.Count + 1 * _TablesCheckedArray.Count));
                Application.DoEvents();

                foreach (object table in _TablesCheckedArray)
                {
                    // A return inside the try still runs the outer finally, but it skips
                    // everything after the loop: the SyncIsRunning reset, the finalization events
                    // and the circular-sync step.
                    if (SyncCancelled) return;
                    GC.Collect();
                    Application.DoEvents();
                    this.DetermineARSatSyncLevel();
                    this._NameOfTable = Conversions.ToString(table);
                    SELVETIA.My.MyProject.Forms.MainForm.UcTableSelection1.CurrentTable = this._NameOfTable;
                    this.ResetCodeDomInstances();
                    // Clear out of memory
                    this.IncrementTotalProgress();
                    this._CodeDomProvider = new VBCodeProvider();
                    // Captured here so the finally below can dispose whatever instance this
                    // variable holds once the table is done.
                    var executingInstance = this._CodeDomExecutingInstance;
                    try
                    {

                        // Both cancel checks end the whole run and write the stopped status; the
                        // inner and outer finally blocks still run on the way out.
                        if (_SyncCancelled)
                        {
                            // Done
                            this.ResetSyncButton();
                            this.SetSyncStatusAsStopped();
                            return;
                        }

                        if (_AutoSyncWasCancelled)
                        {
                            // Done
                            this.ResetAutoSyncButton();
                            this.SetSyncStatusAsStopped();
                            return;
                        }

                        // Duplicate detection uses the primary key from the table selection
                        // control. This truncation uses the FixTableNameForSQL form of the name,
                        // while the ordered truncation below uses the name as listed.
                        if (HasDuplicates(this._NameOfTable, My.MyProject.Forms.MainForm.UcTableSelection1.QBTablePrimaryKey))
                        {
                            // Table contains dupes
                            this.TruncateTable(this.FixTableNameForSQL(this._NameOfTable));
                        }

                        if (_TruncateTableBeforeSync)
                        {
                            // Table truncation ordered so do it
                            this.TruncateTable(this._NameOfTable);
                        }


                        // The timer restarts and the grid row is added before the counts are
                        // taken, so even a skipped table gets a timed row.
                        this.ElapsedTimeTableSync.ReStartElapsedTime();
                        this.AddRowToSyncgrid_SyncStarting();

                        // This flag picks the counting branch below and also controls the second
                        // empty-table check further down.
                        bool hasTimeModifiedField = this.TableHasTimeModifiedField(this._NameOfTable);
                        if (hasTimeModifiedField)
                        {
                            this.GetSQLRecordCountForTable(this._NameOfTable);
                            // We need to see if there are any records in QB that aren't in SQL, this only works for tables with TimeCreated or TimeModified field, but those are most of the tables
                            this.GetQuickBooksRecordCountForTable(Conversions.ToString(table));
                            // _QBRecordCount holds the value just set by
                            // GetQuickBooksRecordCountForTable; zero means the table is unchecked,
                            // saved and shown as skipped.
                            if (this._QBRecordCount == 0)
                            {
                                // It's empty...uncheck
                                My.MyProject.Forms.MainForm.UcTableSelection1.UnCheckCurrentTable(_NameOfTable, true);
                                My.MyProject.Forms.MainForm.UcTableSelection1.SaveCheckedTables(false);
                                IncrementTotalProgress();
                                // Tell the grid it was skipped
                                this.UpdateGridRow(GridFields.SQL, Conversions.ToString(0));
                                this.UpdateRowForSyncGrid_SyncEnding();
                                this.CalculateSyncTimeForTable();
                            }
                        }
                        else
                        {
                            this.GetQuickBooksRecordCountForTable(Conversions.ToString(table));
                        }

                        // Tables without a time-modified field are checked here against their own
                        // record count; empty tables with that field were handled above.
                        if (!hasTimeModifiedField && this._QBRecordCount == 0)
                        {
                            // It's empty...uncheck
                            SELVETIA.My.MyProject.Forms.MainForm.UcTableSelection1.UnCheckCurrentTable(_NameOfTable, true);
                            SELVETIA.My.MyProject.Forms.MainForm.UcTableSelection1.SaveCheckedTables(false);
                            this.IncrementTotalProgress();
                            // Tell the grid it was skipped
                            this.UpdateGridRow(GridFields.SQL, Conversions.ToString(0));
                            this.UpdateRowForSyncGrid_SyncEnding();
                            this.CalculateSyncTimeForTable();
                        }
                        // These three cells are reset to 0 for every table, skipped ones included.
                        this.UpdateGridRow(GridFields.TotalRecords, Conversions.ToString(0));
                        this.UpdateGridRow(GridFields.RecordsInserted, Conversions.ToString(0));
                        this.UpdateGridRow(GridFields.RecordsDeleted, Conversions.ToString(0));
                        Application.DoEvents();
                        // Only tables with at least one record go through the schema,
                        // code-generation and execution stages.
                        if (this._QBRecordCount > 0)
                        {
                            this.lblRecordCount.Text = "Executing...";
                            SELVETIA.My.MyProject.Forms.MainForm.UcTableSelection1.GetSchema();
                            this.UpdateNumberOfTablesProcessed();
                            this.GenerateDynamicCodeForTable();
                            try
                            {
                                // Each stage runs only if the one before it returned true. A false
                                // result from either of the first two initializers falls through
                                // with no exception and no Failed mark. A failed run or error
                                // check throws, and the catch below handles it.
                                if (this.InitializeCodeDomProvider())
                                {
                                    if (this.InitializeCodeDomExecutingInstance())
                                    {
                                        if (this.RunCodeDomExecutingInstance())
                                        {
                                            if (!this.CheckForErrorsInCodeDomExecutingInstance())
                                            {
                                                this.ShowSuccessForCodeDomExecutingInstance();
                                                this.UpdateRowForSyncGrid_SyncEnding();
                                                this.CalculateSyncTimeForTable();
                                            }
                                            else
                                            {
                                                // The last row of gridData has column 4 set to
                                                // Failed before the exception is raised.
                                                int lastRow = checked(this.gridData.Rows.Count - 1);
                                                this.gridData.Rows[lastRow].Cells[4].Value = "Failed";
                                                Application.DoEvents();
                                                // The exception is thrown inside the try, so the
                                                // catch below logs it and marks the row again. The
                                                // loop then goes on to the next table.
                                                throw new ExceptionOf<Critical>(string.Format("CheckForErrorsInCodeDomExecutingInstance() Failed On Table {0}", this._NameOfTable));
                                            }
                                        }
                                        else
                                        {
                                            throw new ExceptionOf<Critical>(string.Format("RunCodeDomExecutingInstance() Failed On Table {0}", this._NameOfTable));
                                        }
                                    }
                                }
                            }
                            catch (Exception codeDomEx)
                            {
                                // The exception is logged with a " Version3Sync" suffix and not
                                // rethrown, so one table's failure does not stop the remaining
                                // tables.
                                ProjectData.SetProjectError(codeDomEx);
                                var ex = codeDomEx;
                                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString() + " Version3Sync");
                                int lastRow = checked(this.gridData.Rows.Count - 1);
                                this.gridData.Rows[lastRow].Cells[4].Value = "Failed";
                                Application.DoEvents(); ProjectData.ClearProjectError();
                            }
                            // This is the second progress step for a table that went through the
                            // code stages.
                            this.IncrementTotalProgress();
                            this.ucTableProgressBar.Value1 = 0;
                            this.lblRecordCount.Text = "Finalizing...";
                        }

                    }
                    finally
                    {
                        if (executingInstance != null)
                        {
                            ((IDisposable)executingInstance).Dispose();
                        }
                    }
                }
                // Reached only when the loop finishes without an early return.
                SyncIsRunning = false;
                modTelerikHelper.GridViewScrollToRow(this.gridData, 0);
                this.CalculateTotalSyncTime();


                // Each event delegate is copied to a local before the null check. They fire in
                // this order: finalization, progress reset, index rebuild, log truncation, next
                // run time, post-sync.
                var SyncFinalizationEventEvent = this.SyncFinalizationEvent;
                if (SyncFinalizationEventEvent != null)
                    SyncFinalizationEventEvent();

                var ProgressResetEventEvent = this.ProgressResetEvent;
                if (ProgressResetEventEvent != null)
                    ProgressResetEventEvent();

                var RebuildIndexesEventEvent = this.RebuildIndexesEvent;
                if (RebuildIndexesEventEvent != null)
                    RebuildIndexesEventEvent();

                var LogFileTruncatingEventEvent = this.LogFileTruncatingEvent;
                if (LogFileTruncatingEventEvent != null)
                    LogFileTruncatingEventEvent();

                var GetNextScheduledRunTimeEventEvent = this.GetNextScheduledRunTimeEvent; // Was deferred until this point
                if (GetNextScheduledRunTimeEventEvent != null)
                    GetNextScheduledRunTimeEventEvent();

                var PostSyncExecuteEventEvent = this.PostSyncExecuteEvent;
                if (PostSyncExecuteEventEvent != null)
                    PostSyncExecuteEventEvent();
            }
            catch (Exception evt)
            {
                // Any exception that escapes the loop or the event handlers is logged here; the
                // finally block still runs afterwards.
                ProjectData.SetProjectError(evt);
                var ex = evt;
                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString() + " Version3Sync");
                ProjectData.ClearProjectError();
            }
            finally
            {
                // This runs after a normal finish, an exception or an early return, so the header
                // reads Completed in every case.
                this.lblRecordCount.Text = "Idle...";
                modInstanceInfo.BuildCompanyFileInfo();
                this.ResetTableProgress();
                this.ResetTotalProgress();
                this.ResetCodeDomInstances();
                this.ResetSyncButton();

                // This is where most finalization work is done

                this.lblHeader.Text = "<html><span><font=Arial><Color=White><size=18>SELVETIA Synchronizing: </span>" + "<span><font=Arial><Color=White><size=14>" + modClassInitization.oBELNELIXHelper.ActiveCompanyName + " Completed.</span></html>";
            }

            // Skipped when the try block returned early, because the return leaves the method once
            // the finally has run.
            if (PerformCircularSync)
            {
                var CircularSyncCompletedEventEvent = this.CircularSyncCompletedEvent;
                if (CircularSyncCompletedEventEvent != null)
                    CircularSyncCompletedEventEvent();

                // PauseTime counts minutes added to the current time; for example, 15 puts
                // TargetDT 15 minutes ahead. The countdown timer then ticks every 500 ms.
                if (PauseTime > 0)
                {
                    tmrCountdown.Interval = 500;
                    TargetDT = DateAndTime.DateAdd(DateInterval.Minute, PauseTime, DateAndTime.Now); // Add the delay time
                    tmrCountdown.Start();
                    // The paused flag is set before ExecuteCircularSync runs. ExecuteCircularSync
                    // is called whether or not a pause was started.
                    CircularSyncIsPaused = true;
                }
                ExecuteCircularSync();
            }
            else
            {
                // A run that is not circular ends by generating the HTML report.
                SELVETIA.My.MyProject.Forms.MainForm.UcEmail1.GenerateHTMLReport();
            }
        }

        /// <summary>
        /// Every tick recomputes the time left until TargetDT. It shows the countdown while time
        /// remains and resumes circular sync once it runs out.
        /// </summary>
        private void tmrCountdown_Tick(object sender, EventArgs e)
        {
            ts = TargetDT.Subtract(DateTime.Now);
            // While time remains, each part is padded with Right("00" + n, 2); for example, 5
            // minutes 7 seconds left shows as 00h:05m:07s. TimeSpan.Hours leaves out whole days.
            if (ts.TotalMilliseconds > 0d)
            {
                // We're still waiting
                SELVETIA.My.MyProject.Forms.MainForm.Text = "SELVETIA: " + Strings.Trim(modInstanceInfo.CompanyDisplayName) + " Paused For: " + Strings.Right("00" + Conversions.ToString(ts.Hours), 2) + "h:" + Strings.Right("00" + Conversions.ToString(ts.Minutes), 2) + "m:" + Strings.Right("00" + Conversions.ToString(ts.Seconds), 2) + "s";
                lblHeader.Text = "<html><span><font=Arial><Color=White><size=14>SELVETIA: " + Strings.Trim(modInstanceInfo.CompanyDisplayName) + " Paused For: " + Strings.Right("00" + Conversions.ToString(ts.Hours), 2) + "h:" + Strings.Right("00" + Conversions.ToString(ts.Minutes), 2) + "m:" + Strings.Right("00" + Conversions.ToString(ts.Seconds), 2) + "s</span></html>";
                // The same countdown is also written into the next-run-time info frame on the main
                // form.
                SELVETIA.My.MyProject.Forms.MainForm.UcInfoFrameNextRunTime.OuterFrameBackColor = modUI.ApplicatiopnHeaderRGB();
                SELVETIA.My.MyProject.Forms.MainForm.UcInfoFrameNextRunTime.Info_Title = "<html><span><font=Arial><Color=Blue><size=16>Paused For</span></html>";
                SELVETIA.My.MyProject.Forms.MainForm.UcInfoFrameNextRunTime.Info_Subject = string.Format("<html><span><font=Arial><Color=Black><size=16>{0}</span></html>", Strings.Trim(modInstanceInfo.CompanyDisplayName));
                SELVETIA.My.MyProject.Forms.MainForm.UcInfoFrameNextRunTime.Info_Information = "<html><span><font=Arial><Color=Black><size=32><span><size=18>" + Strings.Right("00" + Conversions.ToString(ts.Hours), 2) + "h:" + Strings.Right("00" + Conversions.ToString(ts.Minutes), 2) + "m:" + Strings.Right("00" + Conversions.ToString(ts.Seconds), 2) + "s</span></html>";
                Application.DoEvents();
                // Flag we're still paused so the GetNextRunTime function doesn't start another timer
                CircularSyncIsPaused = true;
            }
            else
            {
                // Done waiting
                SELVETIA.My.MyProject.Forms.MainForm.Text = "SELVETIA: " + Strings.Trim(modInstanceInfo.CompanyDisplayName);
                Application.DoEvents();
                // The flag is cleared and the timer stopped before GetCircularSyncData runs, so no
                // further ticks fire for this pause.
                CircularSyncIsPaused = false;
                tmrCountdown.Stop();
                // ts goes back to a zero TimeSpan once the wait is over.
                ts = default;
                GetCircularSyncData();
            }
        }

        internal int CurrentSyncSequence
        {
            get
            {
                return this._CurrentSyncSequence;
            }
            set
            {
                this._CurrentSyncSequence = value;
            }
        }

        /// <summary>
        /// Setting this to true loads circular-sync data unless a pause is in progress; any other
        /// assignment resets the sequence.
        /// </summary>
        internal bool PerformCircularSync
        {
            get
            {
                return this._PerformCircularSync;
            }

            set
            {
                this._PerformCircularSync = value;
                // The non-short-circuit & evaluates both operands. Setting true while a countdown
                // is active takes the else branch, so CurrentSyncSequence drops to 0 instead of
                // fetching data.
                if (value & !this.CircularSyncIsPaused)
                {
                    SELVETIA.My.MyProject.Forms.MainForm.CircularSync1.GetCircularSyncPauseTime();
                    this.GetCircularSyncData();
                }
                else
                {
                    this.CurrentSyncSequence = 0;
                }
            }
        }

        /// <summary>
        /// Lets pending UI messages run first, then loads the circular-sync data.
        /// </summary>
        internal void ExecuteCircularSync()
        {
            Application.DoEvents();
            GetCircularSyncData();
        }

        /// <summary>
        /// Returns the smallest enabled sequence number greater than CurrentSeq whose schedule
        /// covers the current day and time, or 0 when none qualifies.
        /// </summary>
        private int GetNextSequenceNo(int CurrentSeq)
        {
            int nextSeq = 0;

            modClassInitization.InitializeVistaDB();
            // GetDayAndTimeValues is called before the query reads DayNumberToday and
            // CurrentMilitaryTimeAsInteger from the same object.
            modClassInitization.oDateTimes.GetDayAndTimeValues();

            string strSQL = "SELECT TOP (1) CircularSyncScheduledTimes.ID, CircularSyncScheduledTimes.CompanyID, CircularSyncScheduledTimes.CompanyDisplayName, CircularSyncScheduledTimes.ConnectionFileName, LastUsedConnection.CompanyFileName, CircularSyncScheduledTimes.Sequence, LastUsedConnection.SQLServerName + '.' + LastUsedConnection.DatabaseName AS DatabaseName, CircularSyncScheduledTimes.Sequence  ";
            strSQL += "FROM CircularSyncScheduledTimes ";
            // The left outer join keeps schedule rows that have no matching LastUsedConnection
            // entry; their joined columns come back null.
            strSQL += "LEFT OUTER JOIN LastUsedConnection ON CircularSyncScheduledTimes.ConnectionFileName = LastUsedConnection.ConnectionFileName ";
            strSQL += "WHERE CircularSyncScheduledTimes.Enabled = 1 ";
            strSQL += "AND DayValue = " + Conversions.ToString(modClassInitization.oDateTimes.DayNumberToday) + " ";
            // Both time bounds are inclusive, so a row whose start or end equals the current time
            // value still qualifies.
            strSQL += "AND StartTimeAsInteger <= " + Conversions.ToString(modClassInitization.oDateTimes.CurrentMilitaryTimeAsInteger) + " ";
            strSQL += "AND EndTimeAsInteger >= " + Conversions.ToString(modClassInitization.oDateTimes.CurrentMilitaryTimeAsInteger) + " ";
            // Strictly greater than, ascending order and TOP (1) together pick the next sequence.
            // For example, with active sequences 1, 3 and 5, a CurrentSeq of 3 gives 5, and a
            // CurrentSeq of 5 gives 0.
            strSQL += "AND CircularSyncScheduledTimes.Sequence > " + Conversions.ToString(CurrentSeq) + " ";
            strSQL += "ORDER BY CircularSyncScheduledTimes.Sequence";

            var dt = modDatabase.oVDB.GetDataTable(strSQL);
            if (dt.Rows.Count > 0) // IF data was returned
            {
                // Because of TOP (1), this loop runs at most once.
                foreach (DataRow dr in dt.Rows)
                {
                    // Assign the new sequence no
                    nextSeq = Conversions.ToInteger(dr["Sequence"]);
                    // PKID takes the row's ID column; the DataRow indexer falls back to a
                    // case-insensitive name match when no column matches exactly.
                    SELVETIA.My.MyProject.Forms.MainForm.UsCircularSyncInfo1.PKID = Conversions.ToInteger(dr["id"]);
                }
            }
            else
            // Use 0
            {
                // With no qualifying row the result is 0, and passing 0 back in starts again from
                // the lowest sequence above 0.
                nextSeq = 0;
            }

            return nextSeq;
        }
    }
}
