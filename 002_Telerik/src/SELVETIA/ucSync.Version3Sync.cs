/*
 * Synchronizes each table checked in the table selection with QuickBooks, one table at a time,
 * then runs post-sync work and an optional circular repeat. Tables are taken in sorted order; for
 * each one it checks for cancellation, truncates it when duplicates are found or truncation is
 * set, reads record counts, and for tables with QuickBooks records generates code and runs it
 * through a new VBCodeProvider and executing instance, writing the outcome into gridData.
 * Per-table state lives in shared fields such as _NameOfTable and _QBRecordCount, which this
 * method reads after calling its helpers. Its finally block resets progress, the indicator and the
 * buttons whether the run ended normally, failed or was cancelled.
 */
#pragma warning disable RS0016
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using BitFactory.Logging;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls.Taskbar;
namespace SELVETIA;

#pragma warning disable CA1416
public partial class ucSync
{
    /// <summary>
    /// A call made while SyncIsRunning is already true does nothing, so overlapping runs are
    /// ignored rather than queued.
    /// </summary>
    internal void Version3Sync()
    {
        // This sub will process the Syncronization with QuickBooks

        if (SyncIsRunning == true)
        {
        }
        else
        {
            // While a circular sync is counting down its pause, a call returns before any state,
            // indicator or UI is touched; CircularSyncIsPaused is set further down when the
            // countdown starts.
            if (PerformCircularSync == true && CircularSyncIsPaused == true)
            {
                return;
            }

            // Create SELVETIA Status Record and Connection
            SELVETIAIndicator Indicator = new SELVETIAIndicator();
            Indicator.CnSQL = modDatabase._cnSQL;

            // InitializeBELNELIX is called with false before the run, and with true on the cancel
            // path and again at the end of the finally block.
            bool initializeBELNELIXFlag = false;
            InitializeBELNELIX(ref initializeBELNELIXFlag);
            // -- Kludge.  Belnelix takes awhile to initialize the first time.  This forces it to initialize 
            modDatabase.InitializeSQLServer(true);

            // -- Set that the Sync Is Running
            SyncIsRunning = true;
            // SetSyncStatusAsStopped is called at the end of the method and on the two in-loop
            // cancel returns.
            SetSyncStatusAsRunning();

            // In circular mode the execute button becomes a cancel button, with an enabled Stop
            // image, for the length of the run.
            if (PerformCircularSync == true)
            {
                modUI.ButtonElementExecuteCircularSync.Image = My.Resources.Resources._Stop;
                modUI.ButtonElementExecuteCircularSync.Text = "Cancel" + "\r\n" + "Circular Sync";
                modUI.ButtonElementExecuteCircularSync.Enabled = true;
            }

            // Indeterminate while tables run; the finally block sets it back to NoProgress.
            My.MyProject.Forms.MainForm.RadTaskbarButton1.ProgressState = TaskbarProgressState.Indeterminate;

            try
            {
                ResetTotalProgress();

                // Force The CodeDom Instances to be rebuilt. 
                ResetCodeDomInstances();

                // -- This creates the new CodeDomProvider
                _CodeDomProvider = new VBCodeProvider();

                lblRecordCount.Text = "Initializing...";

                // -- Some DLL's have to be loaded, so we do that here
                InitializeVer3ForSync();
                InitializeCodeDomParameters();

                // The checked tables are reloaded and their texts copied into _TablesCheckedArray,
                // then sorted so tables run in sorted name order.
                My.MyProject.Forms.MainForm.UcTableSelection1.LoadCheckedTables();
                Application.DoEvents();

                _TablesCheckedArray = new ArrayList();
                foreach (var CheckedItem in My.MyProject.Forms.MainForm.UcTableSelection1.Tables.CheckedItems)
                    _TablesCheckedArray.Add(CheckedItem.Text);
                _TablesCheckedArray.Sort();

                // Precedence makes this Count + (1 * Count), that is twice the table count; for 5
                // tables the maximum is 10. Each table increments the total twice: once at the top
                // of the loop and once on whichever path it ends on.
                SetTotalProgressBarMax(_TablesCheckedArray.Count + 1 * _TablesCheckedArray.Count);

                Application.DoEvents();
                // Set once before the loop; the finally block sets the completed indicator.
                Indicator.SetSELVETIARunningIndicator();

                foreach (object TableItem in _TablesCheckedArray)
                {
                    // Cancellation is checked before each table. The return still passes through
                    // the outer finally, but it skips the circular-sync and stop-status code after
                    // it.
                    if (SyncCancelled == true)
                    {
                        initializeBELNELIXFlag = true;
                        InitializeBELNELIX(ref initializeBELNELIXFlag);
                        return;
                    }

                    // -- Do this to make sure we don't run out of memory
                    GC.Collect();
                    lblRecordCount.Text = "Query QB...";
                    Application.DoEvents();

                    DetermineARSatSyncLevel();

                    // The table name is stored in _NameOfTable, in the table selection's
                    // CurrentTable and in the status table, so the helpers called below see it.
                    _NameOfTable = Conversions.ToString(TableItem);
                    My.MyProject.Forms.MainForm.UcTableSelection1.CurrentTable = _NameOfTable;
                    UpdateSELVETIAStatusTableName(_NameOfTable);

                    // Force The CodeDom Instances to be rebuilt here
                    // so things get cleared at the end of the sync.
                    ResetCodeDomInstances();

                    // First of the two per-table increments counted in the progress maximum.
                    IncrementTotalProgress();

                    // -- This creates the new CodeDomProvider
                    _CodeDomProvider = new VBCodeProvider();

                    // The header names the table being synchronized.
                    lblHeader.Text = string.Format("<html><span><font=Arial><Color=White><size=18>SELVETIA Is Synchronizing Table: {0}</span></html>", _NameOfTable);

                    // This runs all the table Syncronization
                    Application.DoEvents();

                    // The using block disposes the value _CodeDomExecutingInstance held on entry;
                    // the instance created inside for this table is disposed by the inner finally
                    // instead.
                    using ((IDisposable)_CodeDomExecutingInstance)
                    {
                        // These paths call SetSyncStatusAsStopped themselves, because returning
                        // skips the call at the end of the method; the outer finally still runs.
                        if (_SyncCancelled == true)
                        {
                            ResetSyncButton();
                            SetSyncStatusAsStopped();
                            return;
                        }
                        else if (_AutoSyncWasCancelled == true)
                        {
                            ResetAutoSyncButton();
                            SetSyncStatusAsStopped();
                            return;
                        }

                        // -- Check For Duplicate Based on the Primary Key
                        if (HasDuplicates(_NameOfTable, My.MyProject.Forms.MainForm.UcTableSelection1.QBTablePrimaryKey))
                        {
                            // Duplicates by primary key clear the table by its SQL-adjusted name,
                            // while the truncate option below uses the raw name; with both true
                            // the table is truncated twice.
                            TruncateTable(FixTableNameForSQL(_NameOfTable));
                        }

                        if (_TruncateTableBeforeSync == true)
                            TruncateTable(_NameOfTable);

                        // The elapsed timer is restarted and a grid row added for each table
                        // before its counts are read.
                        ElapsedTimeTableSync.ReStartElapsedTime();
                        AddRowToSyncgrid_SyncStarting();

                        // Both counts are read for tables with a modified-time field; other
                        // tables read only their QuickBooks count.
                        if (TableHasTimeModifiedField(_NameOfTable))
                        {
                            GetSQLRecordCountForTable(_NameOfTable);
                            GetQuickBooksRecordCountForTable(Conversions.ToString(TableItem));

                            // New Null Query Protection
                            if (_QBRecordCount == 0)
                            {
                                My.MyProject.Forms.MainForm.UcTableSelection1.UnCheckCurrentTable(_NameOfTable, true);
                                My.MyProject.Forms.MainForm.UcTableSelection1.SaveCheckedTables(false);

                                IncrementTotalProgress();
                                UpdateGridRow(GridFields.SQL, Conversions.ToString(0));
                                UpdateRowForSyncGrid_SyncEnding();
                                CalculateSyncTimeForTable();
                                continue;
                            }
                        }
                        else
                        {
                            GetQuickBooksRecordCountForTable(Conversions.ToString(TableItem));
                        }

                        // -- See if there is any records to Sync.
                        if (_QBRecordCount == 0)
                        {
                            // -- Update The Table List And Remove Schema For Table For No Records
                            My.MyProject.Forms.MainForm.UcTableSelection1.UnCheckCurrentTable(_NameOfTable, true);

                            // -- Update ConnectionToTables
                            SQL = string.Format(
                                "DELETE FROM ConnectionToTables Where ConnectionStringFile = {0} AND TableName = {1}",
                                modDatabase.SQLText(modInstanceInfo.CnFileName), modDatabase.SQLText(_NameOfTable));
                            modDatabase.oVDB.ExecuteNonQuery(SQL);
                            // The first database error is shown in a blocking message box; the run
                            // then goes on with the next steps.
                            if (modDatabase.oVDB.Errors.Count > 0)
                            {
                                Microsoft.VisualBasic.Interaction.MsgBox(modDatabase.oVDB.Errors[0], MsgBoxStyle.OkOnly);
                            }

                            My.MyProject.Forms.MainForm.UcTableSelection1.SaveCheckedTables(false);

                            IncrementTotalProgress();
                            UpdateGridRow(GridFields.SQL, Conversions.ToString(0));
                            UpdateRowForSyncGrid_SyncEnding();
                            CalculateSyncTimeForTable();
                        }

                        // Totals, inserts and deletes start at zero for every table that reaches
                        // this point, including zero-count ones.
                        UpdateGridRow(GridFields.TotalRecords, Conversions.ToString(0));
                        UpdateGridRow(GridFields.RecordsInserted, Conversions.ToString(0));
                        UpdateGridRow(GridFields.RecordsDeleted, Conversions.ToString(0));

                        Application.DoEvents();

                        // -- MAIN LOOP
                        if (_QBRecordCount > 0)
                        {
                            lblRecordCount.Text = "Executing...";

                            // The schema is loaded and dynamic code generated before the CodeDom
                            // steps, which run in this order and each proceed only if the previous
                            // one returned true.
                            My.MyProject.Forms.MainForm.UcTableSelection1.GetSchema();
                            UpdateNumberOfTablesProcessed();
                            GenerateDynamicCodeForTable();
                            try
                            {
                                // A false from InitializeCodeDomProvider or
                                // InitializeCodeDomExecutingInstance skips the table without an
                                // exception or a Failed mark.
                                if (InitializeCodeDomProvider())
                                {
                                    if (InitializeCodeDomExecutingInstance())
                                    {
                                        if (RunCodeDomExecutingInstance())
                                        {
                                            if ((CheckForErrorsInCodeDomExecutingInstance() == false))
                                            {
                                                ShowSuccessForCodeDomExecutingInstance();
                                                UpdateRowForSyncGrid_SyncEnding();
                                                CalculateSyncTimeForTable();
                                            }
                                            else
                                            {
                                                // Cells[4] of the last grid row receives the status;
                                                // the exception thrown next is caught just below,
                                                // which logs it and writes Failed again.
                                                gridData.Rows[gridData.Rows.Count - 1].Cells[4].Value = "Failed";
                                                Application.DoEvents();
                                                throw new ExceptionOf<Critical>(string.Format("CheckForErrorsInCodeDomExecutingInstance() Failed On Table {0}", _NameOfTable));
                                            }
                                        }
                                        else
                                        {
                                            // Exceptions thrown here are caught in this method, so
                                            // a failed table is logged and marked while the loop
                                            // moves on to the next table.
                                            throw new ExceptionOf<Critical>(string.Format("RunCodeDomExecutingInstance() Failed On Table {0}", _NameOfTable));
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure of one table is logged with the method name and marked
                                // Failed in the last grid row, and the loop continues rather than
                                // ending the whole run.
                                ProjectData.SetProjectError(ex);
                                modLogging.Logger.Log(LogSeverity.Error,
                                    MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString() + " " + "Version3Sync");
                                gridData.Rows[gridData.Rows.Count - 1].Cells[4].Value = "Failed";
                                Application.DoEvents();
                                ProjectData.ClearProjectError();
                            }
                            finally
                            {
                                // -- Why put this here.  Because here - it is garaunteed to run.
                                (_CodeDomExecutingInstance as IDisposable)?.Dispose();
                                // Clearing the fields and disposing the provider here means each
                                // table needs its own new VBCodeProvider, which is created before
                                // this block for every table.
                                _CodeDomExecutingInstance = null;
                                _CodeDomAssembly = null;
                                _CodeDomProvider.Dispose();
                            }

                            // Second per-table progress increment for tables that had records.
                            IncrementTotalProgress();
                            ucTableProgressBar.Value1 = 0;
                            // Working-set memory is shown before and after the collection, so the
                            // label shows the effect of MyGCCollet.
                            My.MyProject.Forms.MainForm.lblMemoryUsage.Text = modMemoryUsage.GetMemoryUseageSize(MemoryType.WorkingSet64, false, true);
                            Application.DoEvents();

                            // -- Garbage Collect because memory usage gets crazy high
                            MyGCCollet();

                            My.MyProject.Forms.MainForm.lblMemoryUsage.Text = modMemoryUsage.GetMemoryUseageSize(MemoryType.WorkingSet64, false, true);
                            Application.DoEvents();

                            lblRecordCount.Text = "Finalizing...";
                        }
                    }
                }

                // -- Done Syncing Tables
                SyncIsRunning = false;
                modTelerikHelper.GridViewScrollToRow(gridData, 0);
                CalculateTotalSyncTime();

                // -- Triggering Some Events Here
                SyncFinalizationEvent?.Invoke();

                ProgressResetEvent?.Invoke();

                RebuildIndexesEvent?.Invoke();

                LogFileTruncatingEvent?.Invoke();

                GetNextScheduledRunTimeEvent?.Invoke();

                PostSyncExecuteEvent?.Invoke();

                // -- Reload the Schedule Grid
                My.MyProject.Forms.MainForm.SyncSchedule1.LoadScheduledTasks();
                My.MyProject.Forms.MainForm.SyncSchedule1.GetNextScheduledRunTime();
            }
            catch (Exception ex)
            {
                // Any error from the whole run is logged here, and the cleanup
                // in finally still runs.
                ProjectData.SetProjectError(ex);
                modLogging.Logger.Log(LogSeverity.Error,
                    MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString() + " " + "Version3Sync");
                ProjectData.ClearProjectError();
            }
            finally
            {
                // Runs on normal completion, after a logged error and on cancel returns alike.
                lblRecordCount.Text = "Idle...";
                SyncIsRunning = false;

                // -- Refresh The Quickbooks Data Only Once
                modInstanceInfo.BuildCompanyFileInfo();
                ResetTableProgress();
                ResetTotalProgress();
                // Clearing the CodeDom instances and progress bars here leaves nothing from the
                // last table for the next run.
                ResetCodeDomInstances();

                Indicator.SetSELVETIACompletedIndicator();
                // Pairs with the indeterminate state set before the run.
                My.MyProject.Forms.MainForm.RadTaskbarButton1.ProgressState = TaskbarProgressState.NoProgress;

                // -- Check For Post Syncs
                try
                {
                    // Back orders have their own try block, so a failure there is logged and the
                    // remaining cleanup still runs.
                    if (My.MyProject.Forms.MainForm.UcPostSync1.ChkGetBackOrders.CheckState == CheckState.Checked)
                    {
                        My.MyProject.Forms.MainForm.UcPostSync1.GetBackOrders();
                        var Message = "Back Orders";
                        // The added row uses "!" in the first column, the shared success/fail
                        // image and the start time of the last table's timer, with the remaining
                        // six columns empty.
                        gridData.Rows.Add(new object[]
                        {
                            "!",
                            _SuccessFailImage,
                            ChangeClassNameToTableNameForSync(ChangeClassNameToTableNameForSync(Message)),
                            ElapsedTimeTableSync.StartDateTimeAmPm,
                            "",
                            "",
                            "",
                            "",
                            "",
                            ""
                        });
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception errorForPostSyncExecution = ex;
                    modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "GetBackOrders\r\n" +
                                                  errorForPostSyncExecution.Message);
                    ProjectData.ClearProjectError();
                }

                ResetSyncButton();
                // The header reports completion for oBELNELIXHelper.ActiveCompanyName, even when
                // the run ended by error.
                lblHeader.Text =
                    "<html><span><font=Arial><Color=White><size=18>SELVETIA Synchronizing: </span><span><font=Arial><Color=White><size=14>" +
                    modClassInitization.oBELNELIXHelper.ActiveCompanyName + " Completed.</span></html>";

                initializeBELNELIXFlag = true;
                // Called with true here at the end of every run that enters the try block.
                InitializeBELNELIX(ref initializeBELNELIXFlag);
            }

            // -- Do Circular Sync
            if (PerformCircularSync == true)
            {
                // Circular mode either starts a countdown or goes straight to the next sync;
                // non-circular runs build the HTML email report instead.
                CircularSyncCompletedEvent?.Invoke();

                // -- Pause... This will start the countdown
                if (PauseTime > 0)
                {
                    tmrCountdown.Interval = 500;
                    // TargetDT is now plus PauseTime minutes; with PauseTime 15 and a current time
                    // of 10:00 it is 10:15. The timer ticks every 500 ms while counting down to
                    // it.
                    TargetDT = DateAndTime.DateAdd(DateInterval.Minute, PauseTime, DateAndTime.Now);
                    tmrCountdown.Start();
                    // While this flag is true, a call into this method returns at once, as checked
                    // at the top.
                    CircularSyncIsPaused = true;

                    // -- This Puts some information in the next run time panel  Very Helpful.  
                    My.MyProject.Forms.MainForm.UcInfoFrameNextRunTime.OuterFrameBackColor = modUI.ApplicatiopnHeaderRGB();
                    // The next-run panel shows TargetDT so the pause is visible to the user.
                    My.MyProject.Forms.MainForm.UcInfoFrameNextRunTime.Info_Title =
                        "<html><span><font=Arial><Color=Blue><size=16>Next Sync Time</span></html>";
                    My.MyProject.Forms.MainForm.UcInfoFrameNextRunTime.Info_Information =
                        string.Format("<html><span><font=Arial><Color=Black><size=32><span><size=18>{0}</span></html>", TargetDT);
                    Application.DoEvents();
                }

                // -- No Pause - Just Go
                else
                {
                    ExecuteCircularSync();
                }
            }
            else
            {
                My.MyProject.Forms.MainForm.UcEmail1.GenerateHTMLReport();
            }

            // -- Close Quickbooks Before Leaving
            if (My.MySettingsProperty.Settings.CloseQuickBooksAfterSync == true)
            {
                // QuickBooks is closed only when the CloseQuickBooksAfterSync setting is on, after
                // the circular or report step.
                CloseQuickbooks();
            }

            // -- Stop the SELVETIA Status Indicator
            SetSyncStatusAsStopped();

            // Reached only by runs that do not return early; it resets the status record's table
            // name to "Idle".
            UpdateSELVETIAStatusTableName("Idle");
        }
    }
}
