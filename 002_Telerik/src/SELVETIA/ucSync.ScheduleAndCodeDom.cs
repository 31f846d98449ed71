/*
 * Runs one scheduled pass of the circular sync across company files, and prepares a per-table sync
 * that runs through source code generated and compiled at runtime. GetCircularSyncData finds the
 * schedule row for the next sequence number that is valid now. When that row names a different
 * connection than the active one, it opens that company; it then calls Version3Sync unless a sync
 * is running or a pause is in effect. InitializeVer3ForSync resets counters and the results grid
 * before a sync. For one table, GenerateDynamicCodeForTable fills _GeneratedCode,
 * InitializeCodeDomProvider compiles it into _CodeDomAssembly, and
 * InitializeCodeDomExecutingInstance creates and configures an instance from that assembly. Each
 * of these steps reads the field the previous step fills, and
 * CheckForErrorsInCodeDomExecutingInstance then turns the text in txtErrors into a result message
 * and image.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Reflection;
using System.Diagnostics;
using System.CodeDom.Compiler;

using System.Data;
using Microsoft.VisualBasic.CompilerServices;
using SELVETIA.My.Resources;

namespace SELVETIA
{
    public partial class ucSync
    {
        /// <summary>
        /// Decides what the circular sync does on this call: switch company, start a sync, or show
        /// or clear a pause in the main form title.
        /// </summary>
        private void GetCircularSyncData()
        {
            // The first three branches are empty on purpose in effect: while a sync runs, while a
            // company file is being opened, or when circular sync is off, the method returns
            // without querying or changing anything.
            if (SyncIsRunning)
            {
            }
            else if (_CompanyFileOpening)
            {
            }
            else if (!_PerformCircularSync)
            {
            }
            else
            {
                string SQL = "";
                // The local database must be initialized before oVDB is queried below.
                modClassInitization.InitializeVistaDB();

                // Refreshes today's day number and the current time as an integer, both of which
                // are concatenated into the WHERE clause.
                modClassInitization.oDateTimes.GetDayAndTimeValues();
                // Advances to the next sequence number; a result of 0 is not used as a sequence,
                // so the call is repeated once starting from 0.
                CurrentSyncSequence = GetNextSequenceNo(CurrentSyncSequence);
                if (CurrentSyncSequence == 0)
                {
                    CurrentSyncSequence = GetNextSequenceNo(CurrentSyncSequence);
                }
                // The schedule table is the driving table; both joins are LEFT OUTER on
                // ConnectionFileName, so a schedule row is still returned when it has no matching
                // connection or statistics row.
                SQL = "SELECT CircularSyncScheduledTimes.CompanyID, CircularSyncScheduledTimes.CompanyDisplayName, CircularSyncScheduledTimes.ConnectionFileName, LastUsedConnection.CompanyFileName, CircularSyncScheduledTimes.Sequence, LastUsedConnection.SQLServerName + '.' + LastUsedConnection.DatabaseName AS DatabaseName, CircularSyncStats.CircularSyncCount, CircularSyncStats.SyncTimeInSeconds, CircularSyncStats.AvgSyncTime ";
                SQL = SQL + "FROM CircularSyncScheduledTimes ";
                SQL = SQL + "LEFT OUTER JOIN LastUsedConnection ON CircularSyncScheduledTimes.ConnectionFileName = LastUsedConnection.ConnectionFileName ";
                SQL = SQL + "LEFT OUTER JOIN CircularSyncStats ON CircularSyncScheduledTimes.ConnectionFileName = CircularSyncStats.ConnectionFileName ";
                SQL = SQL + "WHERE CircularSyncScheduledTimes.Enabled = 1 ";
                // Numbers are concatenated straight into the text. For example, with
                // StartTimeAsInteger 800, EndTimeAsInteger 1700 and a current time of 1230, both
                // range tests hold and the row is selected for today's DayValue.
                SQL = SQL + "AND DayValue = " + modClassInitization.oDateTimes.DayNumberToday + " ";
                SQL = SQL + "AND StartTimeAsInteger <= " + modClassInitization.oDateTimes.CurrentMilitaryTimeAsInteger + " ";
                SQL = SQL + "AND EndTimeAsInteger >= " + modClassInitization.oDateTimes.CurrentMilitaryTimeAsInteger + " ";
                // Only rows for the single current sequence number are read, so the table normally
                // holds zero or one row.
                SQL = SQL + "AND CircularSyncScheduledTimes.Sequence = " + this.CurrentSyncSequence + " ";
                SQL = SQL + "ORDER BY CircularSyncScheduledTimes.Sequence";

                // dtCircularSync is a field, so the row count tested below is the one from this
                // query.
                dtCircularSync = modDatabase.oVDB.GetDataTable(SQL);

                // get company info for this sync pass
                int CompanyID = 0;
                string CompanyDisplayName = "";
                string ConnectionFileName = "";
                string CompanyFileName = "";

                // If several rows come back, the values of the last row win. With no rows the
                // defaults stay: CompanyID 0 and empty strings.
                foreach (System.Data.DataRow drCircularSync in dtCircularSync.Rows)
                {
                    CompanyID = Conversions.ToInteger(drCircularSync["CompanyID"]);
                    CompanyDisplayName = Conversions.ToString(drCircularSync["CompanyDisplayName"]);
                    ConnectionFileName = Conversions.ToString(drCircularSync["ConnectionFileName"]);
                    CompanyFileName = Conversions.ToString(drCircularSync["CompanyFileName"]);
                }

                // Exactly one row clears ResetPauseTimeForMultiFileSync, which the branch below
                // checks before it clears the pause.
                if (dtCircularSync.Rows.Count == 1) // first company file in the list
                {
                    ResetPauseTimeForMultiFileSync = 0;
                }

                // A case-sensitive comparison with the active connection. With no rows
                // ConnectionFileName is empty, so this branch is taken whenever a connection is
                // active, but the row-count check below stops any company switch.
                if (Operators.CompareString(ConnectionFileName, modClassInitization.oBELNELIXHelper.ConnectionFileName.ToString(), false) != 0) // a different company file
                {
                    // Refreshes the pause time; ts, read below, decides whether the newly opened
                    // company is paused.
                    My.MyProject.Forms.MainForm.CircularSync1.GetCircularSyncPauseTime();
                    CircularSyncIsPaused = false;
                    if (dtCircularSync.Rows.Count > 0)
                    {
                        // The flag is held true for the whole company switch, so any call to this
                        // method made while the company opens, for example from a timer, falls
                        // into the guard at the top and does nothing.
                        _CompanyFileOpening = true;
                        modInstanceInfo.InitializeNewCompanyInstance(CompanyID, CompanyDisplayName, ConnectionFileName, CompanyFileName);
                        _CompanyFileOpening = false;
                        //---increment sync count for this company file
                        My.MyProject.Forms.MainForm.UsCircularSyncInfo1.IncrementSyncCount();
                        // A nonzero reset value clears the pause so the next company in the cycle
                        // can sync.
                        if (ResetPauseTimeForMultiFileSync != 0) // allow next company in sync cycle to sync!
                        {
                            CircularSyncIsPaused = false;
                        }
                        // This test runs after the reset above, so a positive remaining pause time
                        // overrides it and leaves the company paused.
                        if (ts.TotalMilliseconds > 0)
                        {
                            CircularSyncIsPaused = true;
                        }
                        // Starts the sync only if none is running and no pause was set by the two
                        // tests above.
                        if (!SyncIsRunning & !CircularSyncIsPaused)
                        {
                            _CompanyFileOpening = false;
                            Version3Sync();
						}
					}
				}
				else // current company still in effect
                {
                    My.MyProject.Forms.MainForm.CircularSync1.GetCircularSyncPauseTime();
                    // Same company as before: a sync starts only when none is running, a
                    // connection file is active and no pause is set.
                    if ((!SyncIsRunning && Operators.CompareString(modClassInitization.oBELNELIXHelper.ConnectionFileName.ToString(), "", false) != 0) & !CircularSyncIsPaused)
                    {
                        _CompanyFileOpening = false;
                        Version3Sync();
                    }
				    else if (ts.TotalMilliseconds > 0)
				    {
					    // Shows the remaining pause in the title. Each part is padded through
					    // Right("00" + n, 2): 5 minutes gives "005", then "05", so 1 h 5 m 9 s
					    // shows as "01h:05m:09s"; only the last two digits of each part are kept.
					    CircularSyncIsPaused = true;
					    My.MyProject.Forms.MainForm.Text = "SELVETIA: " + Strings.Trim(CompanyDisplayName) + " Paused For: " + Strings.Right("00" + ts.Hours, 2) + "h:" + Strings.Right("00" + ts.Minutes, 2) + "m:" + Strings.Right("00" + ts.Seconds, 2) + "s";
					    // Lets the form repaint the new title before control returns.
					    Application.DoEvents();
				    }
				    else
				    {
					    // No pause time remains, so the pause is lifted and the title shows only
					    // the company name.
					    CircularSyncIsPaused = false;
					    My.MyProject.Forms.MainForm.Text = "SELVETIA: " + Strings.Trim(CompanyDisplayName);
					    Application.DoEvents();
				    }
                }
            }
        }

        /// <summary>
        /// Resets per-sync counters and the results grid and records the sync start time; any
        /// earlier table failures are dropped by the new list.
        /// </summary>
        private void InitializeVer3ForSync()
        {
            maxRamUseage = 0;
            RecordsScanned = 0;
            RecordsInserted = 0;
            RecordsDeleted = 0;
            TableFailures = new System.Collections.ArrayList();
            try
            {
                // The tables to sync are read from the table selection control; if that fails, the
                // error is logged and the previous array and count stay in place.
                _TablesCheckedArray = My.MyProject.Forms.MainForm.UcTableSelection1.TablesCheckedArray;
                _TablesArrayCount = _TablesCheckedArray.Count;
            }
            catch (Exception ex)
            {
                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, System.Reflection.MethodBase.GetCurrentMethod() + "\r\n" + ex.ToString());
            }
            // Makes sure the current company has a schedule row before the sync starts.
            UpdateCircularSyncScheduledTimes();
            // The grid is unbound before LoadGrid, so rows can then be added by hand.
            gridData.DataSource = null;
            LoadGrid();
            try
            {
                lblHeader.Text = @"<html><span><font=Arial><Color=White><size=18>SELVETIA Synchronizing: </span><span><font=Arial><Color=White><size=14>" + modClassInitization.oBELNELIXHelper.ActiveCompanyName + @"</span></html>";
            }
            catch (Exception ex)
            {
                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, System.Reflection.MethodBase.GetCurrentMethod() + "\r\n" + ex.ToString() + @" Version3Sync - B");
            }
            ElapsedTimeTotalSync.ReStartElapsedTime();

            // Adds the company row with its icon and display name; it is pinned so it stays at the
            // top while table rows are added below it.
            gridData.Rows.Add("", Resources.company16, modInstanceInfo.CompanyDisplayName, "", "", "", "", "");
            // Cell 3 receives the start time, which only holds this sync's time because the timer
            // was restarted just above.
            gridData.Rows[0].Cells[3].Value = ElapsedTimeTotalSync.StartDateTimeAmPm;
            gridData.Rows[0].IsPinned = true;

            // In verbose mode a banner line with the company and start time is written to the
            // events list.
            if (_isVerbose)
            {
                My.MyProject.Forms.MainForm.EventsList.Items.Add("********************************************************************************");
                My.MyProject.Forms.MainForm.EventsList.Items.Add("Synchronization Started For Company " + modInstanceInfo.CompanyDisplayName + " " + ElapsedTimeTotalSync.StartDateTimeAmPm);
                My.MyProject.Forms.MainForm.EventsList.Items.Add("********************************************************************************");
            }
            // Lets the grid and header repaint before the sync work starts.
            Application.DoEvents();
        }

        /// <summary>
        /// Inserts a default schedule row for the active connection when none exists; an existing
        /// row is left untouched.
        /// </summary>
        private void UpdateCircularSyncScheduledTimes()
        {
            string SQL = "";
            modClassInitization.InitializeVistaDB();
            // An empty lookup result means the connection has no schedule row yet.
            string id = modDatabase.oVDB.DBLookup("id", "CircularSyncScheduledTimes", "ConnectionFileName = " + modDatabase.SQLText(modClassInitization.oBELNELIXHelper.ConnectionFileName), "");
            if (Operators.CompareString(id, "", false) == 0) // insert
            {
                SQL = "INSERT INTO CircularSyncScheduledTimes (CompanyID, CompanyDisplayName, ConnectionFileName, DayValue, Weekday, StartTime, EndTime, StartTimeAsInteger, EndTimeAsInteger, CompanyName, Sequence, Enabled) VALUES ";
                SQL = SQL + "(";
                // CompanyID is taken from the id of the matching LastUsedConnection row.
                SQL = SQL + modDatabase.oVDB.DBLookup("id", "LastUsedConnection", "ConnectionFileName = " + modDatabase.SQLText(modClassInitization.oBELNELIXHelper.ConnectionFileName), "");
                SQL = SQL + "," + modDatabase.SQLText(modClassInitization.oBELNELIXHelper.ActiveCompanyName) + " "; // ActiveCompanyName
                SQL = SQL + "," + modDatabase.SQLText(modClassInitization.oBELNELIXHelper.ConnectionFileName) + " "; // ConnectionFileName
                // DayValue comes from GetWeekDayInteger("1") and the Weekday column stores the
                // text "1".
                SQL = SQL + "," + Conversions.ToString(modClassInitization.oDateTimes.GetWeekDayInteger(1.ToString())) + " ";
                SQL = SQL + "," + modDatabase.SQLText(1.ToString()) + " ";
                // Start and end times are both midnight, stored once as text and once as integers
                // below.
                SQL = SQL + "," + modDatabase.SQLText("00:00:00");
                SQL = SQL + "," + modDatabase.SQLText("00:00:00");
                SQL = SQL + "," + modClassInitization.oDateTimes.ConvertStandardTimeToMilitaryTime("00:00:00", false);
                SQL = SQL + "," + modClassInitization.oDateTimes.ConvertStandardTimeToMilitaryTime("00:00:00", false);
                SQL = SQL + "," + modDatabase.SQLText(modInstanceInfo.CompanyDisplayName);
                // Sequence 0 and Enabled 0 mean the new row is not matched by the Enabled = 1
                // filter in GetCircularSyncData until it is changed.
                SQL = SQL + "," + "0"; // .Sequence
                SQL = SQL + "," + "0"; // .Enabled
                SQL = SQL + ")";
                modDatabase.oVDB.ExecuteNonQuery(SQL);
                // Reloads the circular sync info grid so the new row appears.
                My.MyProject.Forms.MainForm.UsCircularSyncInfo1.LoadGrid();
            }
        }

        /// <summary>
        /// The generator object is created only once, but the braced block is not governed by the
        /// if, so the connection strings and file name are copied on every call and follow the
        /// active company.
        /// </summary>
        private void InitializeCodeGen()
        {
            if (oCodeGen == null)
                oCodeGen = new CodeGen.Produce();
            {
                oCodeGen.cnSQL = modDatabase._cnSQL;
                oCodeGen.cnVDB = modDatabase._cnVDB;
                oCodeGen.cnBELNELIX = modClassInitization.oBELNELIXHelper.BELNELIXConnectionString;
                oCodeGen.VDBCNFileName = modInstanceInfo.CnFileName;
            }
        }

        /// <summary>
        /// Builds the full source for one table class by concatenating generator fragments in a
        /// fixed order: imports, class start, members inside a region, routines, then the class
        /// end. The text only forms one valid class when EndClass comes last.
        /// </summary>
        internal string GenerateCodeForTables(string _NameOfTable)
        {
            InitializeCodeGen();
            string strFinalGeneratedCode = "";
            string generatedCode = "";
            // Fills schemaTable for the table before any generator method runs; rowCount then
            // holds its row count.
            GetSchemaForQuickBooksTable(_NameOfTable);
            rowCount = schemaTable.Rows.Count;
            generatedCode = generatedCode + oCodeGen.GenerateImportRoutines();
            generatedCode = generatedCode + oCodeGen.StartClass(_NameOfTable);
            generatedCode = generatedCode + oCodeGen.GenerateIDisposable();
            generatedCode = generatedCode + oCodeGen.CreateRegion(" Constants, Enumerations & Properties ");
            generatedCode = generatedCode + oCodeGen.GenerateConstants();
            generatedCode = generatedCode + oCodeGen.GenerateEnumerations();
            generatedCode = generatedCode + oCodeGen.DataTableProperties();
            generatedCode = generatedCode + oCodeGen.GeneratePrivateVariables();
            // GenerateProperties returns an object, so this step joins through ConcatenateObject
            // and converts back to a string.
            generatedCode = Conversions.ToString(Operators.ConcatenateObject(generatedCode, oCodeGen.GenerateProperties()));
            generatedCode = generatedCode + oCodeGen.CreateEndRegion();
            generatedCode = generatedCode + oCodeGen.GenerateUIElements();
            generatedCode = generatedCode + oCodeGen.GenerateLoggingFileRoutines();
            generatedCode = generatedCode + oCodeGen.CreateDataTransformationRoutines();
            generatedCode = generatedCode + oCodeGen.ValidationRoutines();
            generatedCode = generatedCode + oCodeGen.GCCollect();
            // The table's primary key is passed into the generated initialize routine.
            generatedCode = generatedCode + oCodeGen.CreateSubInitialize(modClassInitization.oBELNELIXHelper.GetPrimaryKeyForQuickBooksTable(_NameOfTable));
            generatedCode = generatedCode + oCodeGen.VistaDBRoutines();
            generatedCode = generatedCode + oCodeGen.QODBCDBRoutines();
            generatedCode = generatedCode + oCodeGen.SQLDBRoutines();
            generatedCode = generatedCode + oCodeGen.DeepScanRoutines();
            generatedCode = generatedCode + oCodeGen.CreateSubNew();
            generatedCode = generatedCode + oCodeGen.SynchronizeTablesRoutine();
            generatedCode = generatedCode + oCodeGen.FixDuplicateSeqNosSalesOrderLineRoutine();
            // The select, insert and insert-values column lists are built once and shared by the
            // refresh, update and deep-scan routines below.
            string strColumnsFromBELNELIX = modClassInitization.oBELNELIXHelper.BuildSelectStatment(ref _NameOfTable);
            string strColumnsForInsert = modClassInitization.oBELNELIXHelper.BuildInsertStatement(ref _NameOfTable);
            string strColumnsForInsertValues = modClassInitization.oBELNELIXHelper.BuildInsertValuesStatement(ref _NameOfTable);
            generatedCode = generatedCode + oCodeGen.RefreshNoDateTableRoutine(strColumnsForInsert, strColumnsForInsertValues);
            generatedCode = generatedCode + oCodeGen.UpdateRoutine(strColumnsFromBELNELIX, strColumnsForInsert, strColumnsForInsertValues);
            generatedCode = generatedCode + oCodeGen.DeepScanRoutine(strColumnsForInsert, strColumnsForInsertValues);
            generatedCode = generatedCode + oCodeGen.EndClass();
            strFinalGeneratedCode = generatedCode;

            return strFinalGeneratedCode;
        }

        /// <summary>
        /// Produces the source for the current table and, only when modUI.SCW is set and a debugger
        /// is attached, shows it in a single reused code viewer.
        /// </summary>
        private void GenerateDynamicCodeForTable()
        {
            try
            {
                // The table name is turned into a class name before generation.
                _GeneratedCode = GenerateCodeForTables(ChangeTableNameToClassNameForSync(_NameOfTable)); // this code using VB.NET
                if (modUI.SCW & Debugger.IsAttached)
                {
                    if (modClassInitization.oCodeViewer == null)
                    {
                        modClassInitization.oCodeViewer = new CodeViewer();
                    }
                    modClassInitization.oCodeViewer.txtSourceCode.Text = _GeneratedCode;
                    modClassInitization.oCodeViewer.Show();
                }
            }
            catch (Exception ex)
            {
                // On failure the error is logged and _GeneratedCode keeps whatever it held before.
                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, System.Reflection.MethodBase.GetCurrentMethod() + "\r\n" + ex.ToString());
            }
            
        }

        /// <summary>
        /// Compiles the generated source. Compiler messages are shown in a message box, but the
        /// method carries on. It returns false when the results hold errors or an exception is
        /// thrown. Warnings alone do not mark the compile as failed.
        /// </summary>
        private bool InitializeCodeDomProvider()
        {
            bool bSuccess = true;
            try
            {
                {
                    // _CodeDomProvider and _CodeDomParams must be set up before this runs; the
                    // source is passed as a single-element array.
                    _CodeDomResults = _CodeDomProvider.CompileAssemblyFromSource(_CodeDomParams, new[] { _GeneratedCode });
                    if (_CodeDomResults.Errors.HasErrors)
                    {
                        string CompilerErrorsMessage = "";
                        // Every compiler message is written to the console and joined with line
                        // breaks into one message box, which blocks until it is closed.
                        foreach (CompilerError error in _CodeDomResults.Errors)
                        {
                            Console.WriteLine("  {0}", error.ToString());
                            Console.WriteLine();
                            CompilerErrorsMessage = CompilerErrorsMessage + error.ToString() + "\r\n";
                        }
                        Interaction.MsgBox(CompilerErrorsMessage);
                    }

                    try
                    {
                        // Loading the compiled assembly is wrapped on its own, so a load failure
                        // is logged instead of skipping the steps that follow.
                        _CodeDomAssembly = _CodeDomResults.CompiledAssembly;
                    }
                    catch (Exception ex)
                    {
                        modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, System.Reflection.MethodBase.GetCurrentMethod() + "\r\n" + ex.ToString());
                        if (Debugger.IsAttached & Operators.CompareString(modCommon._ComputerName, "devhost-a.example", false) == 0
                            | Operators.CompareString(modCommon._ComputerName, "devhost-b.example", false) == 0)
                        {
                            Interaction.MsgBox(_CodeDomResults.Errors[0].ErrorText);
                        }
                    }
                    // The type and instance are looked up by _NameOfTable; when _CodeDomAssembly
                    // is null, the exception goes to the outer catch and the method returns false.
                    _CodeDomScriptType = _CodeDomAssembly.GetType(_NameOfTable);
                    _CodeDomInstance = _CodeDomAssembly.CreateInstance(_NameOfTable);
                    // Only a compile without errors adds the table start message to the events
                    // list.
                    if (!_CodeDomResults.Errors.HasErrors)
                    {
                        _CodeDomAssembly = _CodeDomResults.CompiledAssembly;
                        My.MyProject.Forms.MainForm.EventsList.Items.Add("Synchronization Started  On Table " + _NameOfTable + " At " + Conversions.ToString(DateAndTime.Now));
                    }
                    else
                    {
                        // With errors, a warning overlay is set on the taskbar icon and the result
                        // becomes false.
                        foreach (CompilerError error in _CodeDomResults.Errors)
                        {
                            modClassInitization.oTaskBarIcon.SetIconOverlay(Handle, Resources.Warning, null);
                            bSuccess = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from compiling or from creating the instance is logged, and the
                // method returns false.
                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, System.Reflection.MethodBase.GetCurrentMethod() + "\r\n" + ex.ToString());
                bSuccess = false;
            }
            finally
            {
            }

            return bSuccess;
        }

        private bool InitializeCodeDomExecutingInstance()
        {
            bool bSuccess = true;
            // The per-run log file name is the cleaned company display name, an underscore, the
            // current date value and ".txt".
            string formattedDate = ConvertSQLDateToIntegerWithHoursAndMinutes(DateAndTime.Now);
            string strBitFactoryFileName = modCommon.RemoveIllegalCharsFromFileName(modInstanceInfo.CompanyDisplayName) + "_" + formattedDate + ".txt";
            // Memory is collected before a new instance is created.
            GCCollect(); // dispose of objects in memory
            // Without a compiled assembly no instance is created and false is returned.
            if (_CodeDomAssembly == null)
            {
                bSuccess = false;
            }
            else
            {
                try
                {
                    // using assemblyname.TypeName 
                    _CodeDomExecutingInstance = _CodeDomAssembly.CreateInstance(ChangeTableNameToClassNameForSync(_NameOfTable));
                    // Properties are set by name through late binding with CallType.Let; if any
                    // member is missing or rejects a value, the exception jumps to the catch, the
                    // remaining settings are skipped and false is returned.
                    Interaction.CallByName(_CodeDomExecutingInstance, "CompanyName", CallType.Let, modInstanceInfo.CompanyDisplayName);
                    Interaction.CallByName(_CodeDomExecutingInstance, "NameOfTable", CallType.Let, _NameOfTable);
                    Interaction.CallByName(_CodeDomExecutingInstance, "oODBC", CallType.Let, modClassInitization.oBELNELIXHelper.oBELNELIX);
                    Interaction.CallByName(_CodeDomExecutingInstance, "VDBCNFileName", CallType.Let, modClassInitization.oBELNELIXHelper.VDBCNFileName);
                    Interaction.CallByName(_CodeDomExecutingInstance, "oVDB", CallType.Let, modDatabase.oVDB);
                    Interaction.CallByName(_CodeDomExecutingInstance, "BitFactoryLogFilePath", CallType.Let, modLogging.ErrorLogFilePath);
                    Interaction.CallByName(_CodeDomExecutingInstance, "BitFactoryLogFileName", CallType.Let, strBitFactoryFileName);
                    // Initialize runs after the company, table, database objects and log file
                    // settings are in place; the settings after it are applied to the already
                    // initialized instance.
                    Interaction.CallByName(_CodeDomExecutingInstance, "Initialize", CallType.Method);
                    Interaction.CallByName(_CodeDomExecutingInstance, "AllowPerformDeepScan", CallType.Let, true);
                    Interaction.CallByName(_CodeDomExecutingInstance, "VerboseMessages", CallType.Let, isVerbose);
                    Interaction.CallByName(_CodeDomExecutingInstance, "EventListBox", CallType.Let, My.MyProject.Forms.MainForm.EventsList);
                    Interaction.CallByName(_CodeDomExecutingInstance, "SQLConnectionString", CallType.Let, modDatabase._cnSQL);
                    // The deep scan looks back 60 days.
                    Interaction.CallByName(_CodeDomExecutingInstance, "DeepScanDaysBack", CallType.Let, 60); // every two months!
                    // The record count threshold passed to the instance is 100000.
                    Interaction.CallByName(_CodeDomExecutingInstance, "RecordCountThreshold", CallType.Let, 100000);
                    Interaction.CallByName(_CodeDomExecutingInstance, "NameOfTable", CallType.Let, _NameOfTable);
                    Interaction.CallByName(_CodeDomExecutingInstance, "DeepScanImage", CallType.Let, Resources.DeepScan16);
                    Interaction.CallByName(_CodeDomExecutingInstance, "DeepScanCompletedImage", CallType.Let, Resources.information16);
                    Interaction.CallByName(_CodeDomExecutingInstance, "RecordAuditTrail", CallType.Let, false);
                }
                catch (Exception ex)
                {
                    modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, System.Reflection.MethodBase.GetCurrentMethod() + "\r\n" + ex.ToString());
                    bSuccess = false;
                }
                
            }
            return bSuccess;
        }

        /// <summary>
        /// Returns true whenever txtErrors holds any text, after choosing a result image and
        /// message; returns false when it is empty or when an exception is thrown before a branch
        /// finishes.
        /// </summary>
        private bool CheckForErrorsInCodeDomExecutingInstance()
        {
            bool CheckForErrorsInCodeDomExecutingInstance = false;
            try
            {
                if (Operators.CompareString(txtErrors.Text, "", false) != 0)
                {
                    // Failed is the default image for every error; some branches below replace it.
                    _SuccessFailImage = Resources.Failed;
                    // InStr with a binary compare is case-sensitive and returns 0 when the text is
                    // absent, so "> 0" means "contains". The tests run in order and the first
                    // match wins.
                    if (Strings.InStr(txtErrors.Text, "Invalid column name", CompareMethod.Binary) > 0)
                    {
                        modTelerikHelper.ShowMessageBox(My.MyProject.Forms.MainForm, "Unexpected Error", @"<html><span style=color:#0000FF;font-family:Arial;><size=10>Failed To Execute On Table " + _NameOfTable + @" because it appears that the QuickBooks table has more or different columns than the SQL Server table!<br>You need to update the SQL Server Database Schema by running a Database Schema Update before you can proceed.</span></html>", 400, 30, MessageBoxButtons.OK, Telerik.WinControls.RadMessageIcon.Exclamation);
                        CheckForErrorsInCodeDomExecutingInstance = true;
                        return CheckForErrorsInCodeDomExecutingInstance;
                    }
                    else if (Strings.InStr(txtErrors.Text, "SQL Server service has been paused.", CompareMethod.Binary) > 0)
                    {
                        _SuccessFailMessage = "SQL Server Connection Lost\r\n";
                        CheckForErrorsInCodeDomExecutingInstance = true;
                        return CheckForErrorsInCodeDomExecutingInstance;
                    }
                    else if (Strings.InStr(txtErrors.Text, "The server was not found or was not accessible.", CompareMethod.Binary) > 0)
                    {
                        _SuccessFailMessage = "SQL Server not found or is not accessible\r\n";
                        CheckForErrorsInCodeDomExecutingInstance = true;
                        return CheckForErrorsInCodeDomExecutingInstance;
                    }
                    else if (Strings.InStr(txtErrors.Text, "3250", CompareMethod.Binary) > 0 || Strings.InStr(txtErrors.Text, "3120", CompareMethod.Binary) > 0)
                    {
                        _SuccessFailImage = Resources.FeatureNotEnabled;
                        _SuccessFailMessage = "Feature Not Enabled";
                        rtbMessages.Focus();
                        rtbMessages.AppendText(_NameOfTable + ": This feature is not enabled or not available in this version of QuickBooks.\r\n");
                        CheckForErrorsInCodeDomExecutingInstance = true;
                        return CheckForErrorsInCodeDomExecutingInstance;
                    }
                    else if (Strings.InStr(txtErrors.Text, "3260", CompareMethod.Binary) > 0 || Strings.InStr(txtErrors.Text, "3260", CompareMethod.Binary) > 0)
                    {
                        _SuccessFailImage = Resources.FeatureNotEnabled;
                        _SuccessFailMessage = "Insufficient permission level to perform this action";
                        rtbMessages.Focus();
                        rtbMessages.AppendText(_NameOfTable + ": Insufficient permission level to perform this action.\r\n");
                        CheckForErrorsInCodeDomExecutingInstance = true;
                        return CheckForErrorsInCodeDomExecutingInstance;
                    }
                    // Failed to Invoke Member
                    else if (Operators.CompareString(txtErrors.Text, "Failed to Invoke Member", false) == 0)
                    {
                        _SuccessFailMessage = "Failed to Invoke Member";
                        rtbMessages.Focus();
                        rtbMessages.AppendText("Failed to Invoke Member on Table: " + _NameOfTable);
                        CheckForErrorsInCodeDomExecutingInstance = true;
                        return CheckForErrorsInCodeDomExecutingInstance;
                    }
                    else
                    {
                        // Any other error keeps the full text, followed by a line break, as the
                        // result message.
                        _SuccessFailMessage = txtErrors.Text + "\r\n";
                        CheckForErrorsInCodeDomExecutingInstance = true;
                        return CheckForErrorsInCodeDomExecutingInstance;
                    }

                }
            }
            catch (Exception ex)
            {
                // The exception is logged and the method returns false, even though txtErrors held
                // text.
                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, System.Reflection.MethodBase.GetCurrentMethod() + "\r\n" + ex.ToString());
            }
            
            return CheckForErrorsInCodeDomExecutingInstance;
        }
    }
}
