/*
 * Holds, as plain properties, the settings and running counts for one table's synchronization,
 * with status texts naming QuickBooks and SQL Server stages. It also supplies helpers for status
 * output, error logging and formatting values as SQL text. Status goes to two late-bound UI
 * objects: a list box that gets each message prefixed with the table name, and a grid whose last
 * row has one cell set. Each of these calls pumps the message loop so the form can repaint during
 * long work. Errors go to a file logger created on first use and are then echoed to the same list
 * box, so CompanyName, the log path and the list box should be set before work starts. The
 * formatting helpers turn dates into ODBC timestamp literals, pad decimal strings, map "True" to
 * 1, add or remove brackets on the table name and blank out the 1/1/1900 date; most of them catch
 * their own exceptions and return a default.
 */
namespace SELVETIA
{
    using System;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System.IO;
    using System.Data;
    using BitFactory.Logging;
    using System.Windows.Forms;
    using System.Reflection;
    using DAL;
    using Microsoft.CSharp.RuntimeBinder;

    public partial class Invoice : IDisposable
    {
        /// <summary>
        /// Set to true by Dispose.
        /// </summary>
        protected bool disposed;

        public const string SingleQuote = "";
        public const string dblQuote = "\"";
        public const string Comma = ", ";
        /// <summary>
        /// Each begins with a space so it can follow a date-only string; the pair marks midnight
        /// and 23:59:59.000 of the same day.
        /// </summary>
        public const string StartDateSuffix = " 00:00:00.000";
        public const string EndDateSuffix = " 23:59:59.000";
        /// <summary>
        /// Readable status texts for the stages of a synchronization run, each a fixed literal.
        /// </summary>
        public const string Retrieving_QuickBooks_Data = "Retrieving QuickBooks Data";

        public const string Retrieving_SQL_Server_Data = "Retrieving SQL Server Data";
        public const string Parsing_QuickBooks_Data = "Parsing QuickBooks Data";
        public const string Parsing_SQL_Server_Data = "Parsing SQL Server Data";
        public const string Detecting_Changes_Between_QuickBooks_And_SQL_Server_Data = "Detecting Changes Between QuickBooks And SQL Server Data";
        public const string Updating_SQL_Server = "Updating SQL Server";
        public const string No_Changes_Detected = "No Changes Detected";
        public const string Deep_Scan_Executing = "Deep Scan Executing";
        public const string Table_Synchronization_Completed = "Table Synchronization Completed";

        /// <summary>
        /// The public QBDataTable and SQLDataTable properties hand out these same instances without
        /// copying, so a caller that changes rows changes the tables held here.
        /// </summary>
        private DataTable _QBDataTable;
        private DataTable _SQLDataTable;
        private string dateToday;
        private string StartTime;
        private bool LogToFile;
        private string cnSQL;
        private string cnBELNELIX;
        private string _SQLSelectOriginal;
        private string _SQLSelect;
        private string _QBSelect;
        private string _QBWhere;
        /// <summary>
        /// Set to Error by InstantiateLogging and read back, with an adjustment, through
        /// LogSeverityThreshold.
        /// </summary>
        private LogSeverity _BitFactoryLogSeverityThreshold;
        /// <summary>
        /// Stays null until WriteToLogFile first runs or InstantiateLogging is called.
        /// </summary>
        private FileLogger Logger;
        private string _BitFactoryLogFilePath;
        private string _BitFactoryLogFileName;
        private string _SQLSelectStatement;
        private string _SQLInsertStatement;
        private string _SQLInsertValuesStatement;
        private int _iDeleted;
        private int _iInserted;
        private int _QBTableRecordCount;
        private int _QBQueryRecordCount;
        private int _QBTotalRecordCount;
        private string _QBFromDate;
        private string _QBFromDateString;
        private string _QBFromTimeStampString;
        private DateTime _QBToDate;
        private DateTime _QBMaxCreatedDate;
        private string _QBToDateString;
        private string _QBToTimeStampString;
        private string _qbDays;
        private string _qbMonths;
        private string _qbYears;
        private object _oVDB;
        private int _DaysBack;
        private int _DeepScanRecordsInsertedCount;
        private int _RecordCountThreshold;
        private int _DeepScanDaysBack;
        private string _CompanyName;
        private string _NameOfTable;
        private object _DeepScanImage;
        private object _DeepScanCompletedImage;
        private string _CurrentEvent;
        private bool _VerboseMessages;
        private object _SyncActionBeingExecutedListView;
        private string _SyncActionBeingExecuted;
        private bool _PerformingDeepScan;
        private bool _DeepScanOccurred;
        private string _PointOfSale;
        /// <summary>
        /// Holds the last error text built by WriteToLogFile; the InstanceAction property exposes
        /// it.
        /// </summary>
        private string _InstanceAction;
        private object _EventListBox;
        private bool _AllowPerformDeepScan;
        private DateTime _MaxTimeModifiedFromSQL;
        private string _MaxTimeModifiedTimeStampFromSQL;
        private bool _RecordAuditTrail;
        private bool _Error3260;
        public SQLServer oSQL;
        private int _SQLTotalRecordCount;
        private string _SQLFromDate;
        private string _SQLFromDateString;
        private string _SQLFromTimeStampString;
        private DateTime _SQLToDate;
        private DateTime _SQLMaxCreatedDate;
        private string _SQLToDateString;
        private string _SQLToTimeStampString;
        private int _iInsertedToRemoveCount;
        private string _SQLConnectionString;
        private string _SQLWhere;
        private string _SQLOrderBy;
        private object _VDB;
        private string _VistaDBConnectionString;
        private string _VDBCNFileName;
        private object _oODBC;
        private string _QBConnectionString;
        private string _OPTFileLocation;
        private bool _UseOptFile;
        private string _QBTablePrimaryKey;
        private bool _IsLicensed;

        public DataTable QBDataTable
        {
            get
            {
                return this._QBDataTable;
            }

            set
            {
                this._QBDataTable = value;
            }
        }
        public DataTable SQLDataTable
        {
            get
            {
                return this._SQLDataTable;
            }

            set
            {
                this._SQLDataTable = value;
            }
        }
        /// <summary>
        /// Joined to BitFactoryLogFileName by plain concatenation in InstantiateLogging, so it
        /// needs a trailing directory separator.
        /// </summary>
        public string BitFactoryLogFilePath
        {
            get
            {
                return this._BitFactoryLogFilePath;
            }

            set
            {
                this._BitFactoryLogFilePath = value;
            }
        }
        public string BitFactoryLogFileName
        {
            get
            {
                return this._BitFactoryLogFileName;
            }

            set
            {
                this._BitFactoryLogFileName = value;
            }
        }
        public string SQLSelectStatement
        {
            get
            {
                return this._SQLSelectStatement;
            }

            set
            {
                this._SQLSelectStatement = value;
            }
        }
        public string SQLInsertStatement
        {
            get
            {
                return this._SQLInsertStatement;
            }

            set
            {
                this._SQLInsertStatement = value;
            }
        }
        public string SQLInsertValuesStatement
        {
            get
            {
                return this._SQLInsertValuesStatement;
            }

            set
            {
                this._SQLInsertValuesStatement = value;
            }
        }
        public int iDeleted
        {
            get
            {
                return this._iDeleted;
            }

            set
            {
                this._iDeleted = value;
            }
        }
        public int iInserted
        {
            get
            {
                return this._iInserted;
            }

            set
            {
                this._iInserted = value;
            }
        }
        public int QBTableRecordCount
        {
            get
            {
                return this._QBTableRecordCount;
            }

            set
            {
                this._QBTableRecordCount = value;
            }
        }
        public int QBQueryRecordCount
        {
            get
            {
                return this._QBQueryRecordCount;
            }

            set
            {
                this._QBQueryRecordCount = value;
            }
        }
        public int QBTotalRecordCount
        {
            get
            {
                return this._QBTotalRecordCount;
            }

            set
            {
                this._QBTotalRecordCount = value;
            }
        }
        public string QBFromDate
        {
            get
            {
                return this._QBFromDate;
            }

            set
            {
                this._QBFromDate = value;
            }
        }
        public string QBFromDateString
        {
            get
            {
                return this._QBFromDateString;
            }

            set
            {
                this._QBFromDateString = value;
            }
        }
        public string QBFromTimeStampString
        {
            get
            {
                return this._QBFromTimeStampString;
            }

            set
            {
                this._QBFromTimeStampString = value;
            }
        }
        public DateTime QBToDate
        {
            get
            {
                return this._QBToDate;
            }

            set
            {
                this._QBToDate = value;
            }
        }
        public DateTime QBMaxCreatedDate
        {
            get
            {
                return this._QBMaxCreatedDate;
            }

            set
            {
                this._QBMaxCreatedDate = value;
            }
        }
        public string QBToDateString
        {
            get
            {
                return this._QBToDateString;
            }

            set
            {
                this._QBToDateString = value;
            }
        }
        public string QBToTimeStampString
        {
            get
            {
                return this._QBToTimeStampString;
            }

            set
            {
                this._QBToTimeStampString = value;
            }
        }
        public string qbDays
        {
            get
            {
                return this._qbDays;
            }

            set
            {
                this._qbDays = value;
            }
        }
        public string qbMonths
        {
            get
            {
                return this._qbMonths;
            }

            set
            {
                this._qbMonths = value;
            }
        }
        public string qbYears
        {
            get
            {
                return this._qbYears;
            }

            set
            {
                this._qbYears = value;
            }
        }
        /// <summary>
        /// GetObjectValue stores a separate boxed copy when value is a boxed value type, so later
        /// changes the caller makes to its own box do not show through; reference types are stored
        /// as they are.
        /// </summary>
        public object oVDB
        {
            get
            {
                return this._oVDB;
            }

            set
            {
                this._oVDB = RuntimeHelpers.GetObjectValue(value);
            }
        }
        public int DaysBack
        {
            get
            {
                return this._DaysBack;
            }

            set
            {
                this._DaysBack = value;
            }
        }
        public int DeepScanRecordsInsertedCount
        {
            get
            {
                return this._DeepScanRecordsInsertedCount;
            }

            set
            {
                this._DeepScanRecordsInsertedCount = value;
            }
        }
        public int RecordCountThreshold
        {
            get
            {
                return this._RecordCountThreshold;
            }

            set
            {
                this._RecordCountThreshold = value;
            }
        }
        public int DeepScanDaysBack
        {
            get
            {
                return this._DeepScanDaysBack;
            }

            set
            {
                this._DeepScanDaysBack = value;
            }
        }
        /// <summary>
        /// Starts every log entry; WriteToLogFile calls ToString on it outside any try, so it must
        /// be set before the first error is logged.
        /// </summary>
        public string CompanyName
        {
            get
            {
                return this._CompanyName;
            }

            set
            {
                this._CompanyName = value;
            }
        }
        /// <summary>
        /// Prefixes every list box message and is the input of AddBracesToTableName and
        /// RemoveBracesFromTableName.
        /// </summary>
        public string NameOfTable
        {
            get
            {
                return this._NameOfTable;
            }

            set
            {
                this._NameOfTable = value;
            }
        }
        /// <summary>
        /// Stored through GetObjectValue like the other object-typed properties, so a boxed value
        /// type is kept as its own copy.
        /// </summary>
        public object DeepScanImage
        {
            get
            {
                return this._DeepScanImage;
            }

            set
            {
                this._DeepScanImage = RuntimeHelpers.GetObjectValue(value);
            }
        }
        public object DeepScanCompletedImage
        {
            get
            {
                return this._DeepScanCompletedImage;
            }

            set
            {
                this._DeepScanCompletedImage = RuntimeHelpers.GetObjectValue(value);
            }
        }
        public string CurrentEvent
        {
            get
            {
                return this._CurrentEvent;
            }

            set
            {
                this._CurrentEvent = value;
            }
        }
        public bool VerboseMessages
        {
            get
            {
                return this._VerboseMessages;
            }

            set
            {
                this._VerboseMessages = value;
            }
        }
        public object SyncActionBeingExecutedListView
        {
            get
            {
                return this._SyncActionBeingExecutedListView;
            }

            set
            {
                this._SyncActionBeingExecutedListView = RuntimeHelpers.GetObjectValue(value);
            }
        }
        public string SyncActionBeingExecuted
        {
            get
            {
                return this._SyncActionBeingExecuted;
            }

            set
            {
                this._SyncActionBeingExecuted = value;
            }
        }
        public bool PerformingDeepScan
        {
            get
            {
                return this._PerformingDeepScan;
            }

            set
            {
                this._PerformingDeepScan = value;
            }
        }
        public bool DeepScanOccurred
        {
            get
            {
                return this._DeepScanOccurred;
            }

            set
            {
                this._DeepScanOccurred = value;
            }
        }
        public string PointOfSale
        {
            get
            {
                return this._PointOfSale;
            }

            set
            {
                this._PointOfSale = value;
            }
        }
        public string InstanceAction
        {
            get
            {
                return this._InstanceAction;
            }

            set
            {
                this._InstanceAction = value;
            }
        }
        /// <summary>
        /// Used only through late binding by UpdateEventListBox. Any object with SuspendLayout,
        /// ResumeLayout and an Items collection with Add works there; with null or any other object
        /// that method shows nothing.
        /// </summary>
        public object EventListBox
        {
            get
            {
                return this._EventListBox;
            }

            set
            {
                this._EventListBox = RuntimeHelpers.GetObjectValue(value);
            }
        }
        public bool AllowPerformDeepScan
        {
            get
            {
                return this._AllowPerformDeepScan;
            }

            set
            {
                this._AllowPerformDeepScan = value;
            }
        }
        public DateTime MaxTimeModifiedFromSQL
        {
            get
            {
                return this._MaxTimeModifiedFromSQL;
            }

            set
            {
                this._MaxTimeModifiedFromSQL = value;
            }
        }
        public string MaxTimeModifiedTimeStampFromSQL
        {
            get
            {
                return this._MaxTimeModifiedTimeStampFromSQL;
            }

            set
            {
                this._MaxTimeModifiedTimeStampFromSQL = value;
            }
        }
        public bool RecordAuditTrail
        {
            get
            {
                return this._RecordAuditTrail;
            }

            set
            {
                this._RecordAuditTrail = value;
            }
        }
        public bool Error3260
        {
            get
            {
                return this._Error3260;
            }

            set
            {
                this._Error3260 = value;
            }
        }
        public int SQLTotalRecordCount
        {
            get
            {
                return this._SQLTotalRecordCount;
            }

            set
            {
                this._SQLTotalRecordCount = value;
            }
        }
        public string SQLFromDate
        {
            get
            {
                return this._SQLFromDate;
            }

            set
            {
                this._SQLFromDate = value;
            }
        }
        public string SQLFromDateString
        {
            get
            {
                return this._SQLFromDateString;
            }

            set
            {
                this._SQLFromDateString = value;
            }
        }
        public string SQLFromTimeStampString
        {
            get
            {
                return this._SQLFromTimeStampString;
            }

            set
            {
                this._SQLFromTimeStampString = value;
            }
        }
        public DateTime SQLToDate
        {
            get
            {
                return this._SQLToDate;
            }

            set
            {
                this._SQLToDate = value;
            }
        }
        public DateTime SQLMaxCreatedDate
        {
            get
            {
                return this._SQLMaxCreatedDate;
            }

            set
            {
                this._SQLMaxCreatedDate = value;
            }
        }
        public string SQLToDateString
        {
            get
            {
                return this._SQLToDateString;
            }

            set
            {
                this._SQLToDateString = value;
            }
        }
        public string SQLToTimeStampString
        {
            get
            {
                return this._SQLToTimeStampString;
            }

            set
            {
                this._SQLToTimeStampString = value;
            }
        }

        private int iInsertedToRemoveCount
        {
            get
            {
                return this._iInsertedToRemoveCount;
            }

            set
            {
                this._iInsertedToRemoveCount = value;
            }
        }

        public string SQLConnectionString
        {
            get
            {
                return this._SQLConnectionString;
            }

            set
            {
                this._SQLConnectionString = value;
            }
        }

        private string SQLWhere
        {
            get
            {
                return this._SQLWhere;
            }

            set
            {
                this._SQLWhere = value;
            }
        }

        private string SQLOrderBy
        {
            get
            {
                return this._SQLOrderBy;
            }

            set
            {
                this._SQLOrderBy = value;
            }
        }

        public object VDB
        {
            get
            {
                return this._VDB;
            }

            set
            {
                this._VDB = RuntimeHelpers.GetObjectValue(value);
            }
        }

        public string VistaDBConnectionString
        {
            get
            {
                return this._VistaDBConnectionString;
            }

            set
            {
                this._VistaDBConnectionString = value;
            }
        }

        public string VDBCNFileName
        {
            get
            {
                return this._VDBCNFileName;
            }

            set
            {
                this._VDBCNFileName = value;
            }
        }

        public object oODBC
        {
            get
            {
                return this._oODBC;
            }

            set
            {
                this._oODBC = RuntimeHelpers.GetObjectValue(value);
            }
        }

        public string QBConnectionString
        {
            get
            {
                return this._QBConnectionString;
            }

            set
            {
                this._QBConnectionString = value;
            }
        }

        public string OPTFileLocation
        {
            get
            {
                return this._OPTFileLocation;
            }

            set
            {
                this._OPTFileLocation = value;
            }
        }

        public bool UseOptFile
        {
            get
            {
                return this._UseOptFile;
            }

            set
            {
                this._UseOptFile = value;
            }
        }

        public string QBTablePrimaryKey
        {
            get
            {
                return this._QBTablePrimaryKey;
            }

            set
            {
                this._QBTablePrimaryKey = value;
            }
        }

        public bool IsLicensed
        {
            get
            {
                return this._IsLicensed;
            }

            set
            {
                this._IsLicensed = value;
            }
        }

        /// <summary>
        /// Only marks the object disposed and removes it from finalization; it closes no logger,
        /// table or connection itself.
        /// </summary>
        public void Dispose()
        {
            try
            {
                GC.SuppressFinalize(this);
                this.disposed = true;
            }
            catch (Exception exception1)
            {
                // SetProjectError followed by ClearProjectError sets and then resets the VB Err
                // object, so the exception is swallowed and Dispose never throws.
                ProjectData.SetProjectError(exception1);
                Exception exception = exception1;
                ProjectData.ClearProjectError();
            }
        }

        public void Close()
        {
        }

        public string UpdateEventListBox(string sMessage)
        {
            // Never reassigned, so the method always returns an empty string and carries no status
            // back to the caller.
            string sReturnVal = "";
            try
            {
                // Layout is suspended around the Add so the list box lays out once per message. If
                // _EventListBox is null or lacks one of these members, the late binder throws and
                // the catch drops the message without notice.
                NewLateBinding.LateCall(this._EventListBox, null, "SuspendLayout", new object[0], null, null, null, true);
                // Each entry is prefixed with the table name and a colon: table Invoice with
                // message No Changes Detected shows as "Invoice: No Changes Detected".
                NewLateBinding.LateCall(NewLateBinding.LateGet(this._EventListBox, null, "Items", new object[0], null, null, null), null, "Add", new object[] { this._NameOfTable + ": " + sMessage }, null, null, null, true);
                NewLateBinding.LateCall(this._EventListBox, null, "ResumeLayout", new object[0], null, null, null, true);
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                Exception exception = exception1;
                ProjectData.ClearProjectError();
            }
            // Runs outside the try, so pending window messages are processed even when the add
            // failed; this lets the form repaint during long synchronous work, and it can also run
            // other queued event handlers before this method returns.
            Application.DoEvents();
            return sReturnVal;
        }

        private void UpdateGridRow(object orgvTableLastStatus, GridFields ColumnToUpdate, string ColumnValue)
        {
            try
            {
                // Indexes Rows with Rows.Count minus 1, so only the last row is touched. With an
                // empty grid the index is -1, the call throws, and the catch leaves the grid
                // unchanged.
                object lastRow = NewLateBinding.LateGet(orgvTableLastStatus, null, "Rows", new object[] { Operators.SubtractObject(NewLateBinding.LateGet(NewLateBinding.LateGet(orgvTableLastStatus, null, "Rows", new object[0], null, null, null), null, "Count", new object[0], null, null, null), 1) }, null, null, null);
                // The column enum goes in an argument array with a copy-back flag so that the late
                // binder can report a write to a by-ref argument.
                object[] arguments = new object[] { ColumnToUpdate };
                bool[] copyBack = new bool[] { true };
                object lastCell = NewLateBinding.LateGet(lastRow, null, "cells", arguments, null, null, copyBack);
                // When the binder did write the argument back, the value is converted to
                // GridFields and stored in the local parameter only; the caller's variable is not
                // affected.
                if (copyBack[0])
                {
                    ColumnToUpdate = (GridFields)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(arguments[0]), typeof(GridFields));
                }
                // Writes ColumnValue to the cell's value property by name; a failure here is also
                // swallowed, and the message loop still runs afterwards.
                NewLateBinding.LateSetComplex(lastCell, null, "value", new object[] { ColumnValue }, null, null, false, true);
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                Exception exception = exception1;
                ProjectData.ClearProjectError();
            }
            Application.DoEvents();
        }

        private void InstantiateLogging()
        {
            // Resets the threshold to Error each time the logger is created, overwriting any value
            // set earlier through LogSeverityThreshold.
            this._BitFactoryLogSeverityThreshold = LogSeverity.Error;
            // The folder is created first so that FileLogger can open its file there;
            // CreateDirectory also builds any missing parent folders.
            if (!Directory.Exists(this.BitFactoryLogFilePath))
            {
                Directory.CreateDirectory(this.BitFactoryLogFilePath);
            }
            // Path and name are joined with no separator added, so Logs\ and sync.log give
            // Logs\sync.log.
            this.Logger = new FileLogger(this.BitFactoryLogFilePath + this.BitFactoryLogFileName);
        }

        /// <summary>
        /// Reads Logger.SeverityThreshold, so the logger must already exist; with a null Logger the
        /// getter throws.
        /// </summary>
        internal LogSeverity LogSeverityThreshold
        {
            get
            {
                LogSeverity severity;
                // When the logger reports a zero threshold, the getter returns -1 cast to
                // LogSeverity if the stored value is Error, and 0 otherwise; for any other logger
                // threshold it returns the stored value unchanged.
                if (this.Logger.SeverityThreshold == 0)
                {
                    severity = (LogSeverity)(this._BitFactoryLogSeverityThreshold == LogSeverity.Error ? -1 : 0);
                }
                else
                {
                    severity = this._BitFactoryLogSeverityThreshold;
                }
                return severity;
            }
            set
            {
                // Only the stored field changes; the FileLogger's own threshold is left as it was,
                // and the next InstantiateLogging puts the field back to Error.
                this._BitFactoryLogSeverityThreshold = value;
            }
        }

        private void WriteToLogFile(string OriginatingRoutine, string ErrorMessage)
        {
            // Lazy creation means the first logged error also creates the log folder. An exception
            // from that, or from a null CompanyName, is not caught here and leaves the calling
            // helper, even though the helper calls this from inside its catch block.
            if (this.Logger == null)
            {
                this.InstantiateLogging();
            }
            // Entry layout is company name, a space, a colon, two spaces and the routine, then a
            // line break and the message; every entry is written at Error severity.
            this.Logger.Log(LogSeverity.Error, this._CompanyName.ToString() + " :  " + OriginatingRoutine + "\r\n" + ErrorMessage);
            // The same text is kept in InstanceAction and shown in the event list box, so each
            // error appears both in the file and on screen.
            this._InstanceAction = "ERROR: " + OriginatingRoutine + " Routine: " + ErrorMessage;
            this.UpdateEventListBox(this._InstanceAction);
        }

        private string ConvertDateToTimeStamp(DateTime theDate, int NumSecondsToAdd)
        {
            string vResults = "";
            string vDay = "";
            string vMonth = "";
            string vYear = "";
            string vHour = "";
            string vMinute = "";
            string vSecond = "";
            DateTime vAdjDate = DateTime.MinValue;
            try
            {

                // Seconds are added before the parts are read, so the shift rolls over minutes,
                // hours and days: 2015-03-07 23:59:58 plus 5 seconds gives 2015-03-08 00:00:03. A
                // negative NumSecondsToAdd moves the time back.
                vAdjDate = DateAndTime.DateAdd(DateInterval.Second, NumSecondsToAdd, theDate);
                // Each part is padded to two digits by hand; the FirstDayOfWeek and
                // FirstWeekOfYear arguments have no effect on day, month, year, hour, minute or
                // second.
                vDay = DateAndTime.DatePart(DateInterval.Day, vAdjDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();
                if (vDay.Length == 1)
                {
                    vDay = "0" + vDay;
                }
                vMonth = DateAndTime.DatePart(DateInterval.Month, vAdjDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();
                if (vMonth.Length == 1)
                {
                    vMonth = "0" + vMonth;
                }
                vYear = DateAndTime.DatePart(DateInterval.Year, vAdjDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();
                // DatePart returns the full year, so this branch fires only for years 10 to 99,
                // which get 20 put in front.
                if (vYear.Length == 2)
                {
                    vYear = "20" + vYear;
                }
                // Hour is read in the 0 to 23 range, so the stamp is in 24-hour form and 3 PM
                // becomes 15.
                vHour = DateAndTime.DatePart(DateInterval.Hour, vAdjDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();
                if (vHour.Length == 1)
                {
                    vHour = "0" + vHour;
                }
                vMinute = DateAndTime.DatePart(DateInterval.Minute, vAdjDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();
                if (vMinute.Length == 1)
                {
                    vMinute = "0" + vMinute;
                }
                vSecond = DateAndTime.DatePart(DateInterval.Second, vAdjDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();
                if (vSecond.Length == 1)
                {
                    vSecond = "0" + vSecond;
                }

                // Builds an ODBC timestamp escape with fixed zero milliseconds, such as {ts
                // '2015-03-08 00:00:03.000'}; any milliseconds in theDate are dropped.
                vResults = "{ts '" + vYear + "-" + vMonth + "-" + vDay + " " + vHour + ":" + vMinute + ":" + vSecond + ".000'}";

            }
            catch (Exception exception1)
            {
                // If DateAdd leaves the DateTime range, the error is logged and the method returns
                // an empty string.
                ProjectData.SetProjectError(exception1);
                Exception exception = exception1;
                this.WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), exception.ToString());
                ProjectData.ClearProjectError();
            }
            return vResults;
        }

        internal string AddBracesToTableName()
        {
            string bResult = this._NameOfTable;
            string sOriginal = this._NameOfTable;

            // A name that contains [ anywhere is returned unchanged. Any other name is wrapped
            // whole, so Invoice Line becomes [Invoice Line].
            if (Strings.InStr(this._NameOfTable, "[", CompareMethod.Binary) > 0)
            {
                bResult = this._NameOfTable;
            }
            else
            {
                sOriginal = "[" + sOriginal + "]";
                bResult = sOriginal;
            }
            return bResult;
        }

        internal string RemoveBracesFromTableName()
        {
            string sNewValue = this._NameOfTable;
            try
            {
                string sOriginal = this._NameOfTable;

                // Names with neither [ nor a space are returned at once. A name with a space but
                // no brackets falls through, and the replacements leave it as it was.
                if (Strings.InStr(sOriginal, "[", CompareMethod.Binary) == 0 && Strings.InStr(sOriginal, " ", CompareMethod.Binary) == 0)
                {
                    return sOriginal;
                }
                // Removes every [ and every ], not just the outer pair; a count of -1 means all
                // occurrences. For example, [Invoice Line] gives Invoice Line.
                sOriginal = Strings.Replace(this._NameOfTable, "[", "", 1, -1, CompareMethod.Binary).Replace("]", "");
                sNewValue = sOriginal;
            }
            catch (Exception exception1)
            {
                // On failure sNewValue still holds the original name, and that name is returned.
                ProjectData.SetProjectError(exception1);
                Exception exception = exception1;
                ProjectData.ClearProjectError();
            }
            return sNewValue;
        }

        internal void PadDecimalValue(string MyValue, ref string IntValue, ref string DecimalValue)
        {
            // Set first so that input with no point gets a fractional part of 0; IntValue keeps
            // the caller's value only if an exception occurs before it is assigned.
            DecimalValue = Conversions.ToString(0);
            int iPos = 0;
            try
            {
                // Splits at the first point only: 12.5 gives 12 and 5, .5 gives an empty IntValue
                // and 5, and 1.2.3 gives 1 and 2.3.
                iPos = Strings.InStr(MyValue, ".", CompareMethod.Binary);
                if (iPos > 0)
                {
                    IntValue = Strings.Mid(MyValue, 1, iPos - 1);
                    DecimalValue = Strings.Mid(MyValue, iPos + 1, MyValue.Length);
                }
                else
                {
                    IntValue = MyValue;
                }
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                Exception exception = exception1;
                this.WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), exception.ToString());
                ProjectData.ClearProjectError();
            }
        }

        internal string Rpad(string MyValue, string MyPadCharacter, int MyPaddedLength)
        {
            string sResults = "";
            int iCount = 0;
            string sPaddedCharacters = "";
            int lngAmountToPad = 0;
            try
            {
                // Len counts null as zero characters. When MyValue is already at least
                // MyPaddedLength long, the amount is zero or negative, the loop does not run, and
                // MyValue comes back untruncated.
                lngAmountToPad = MyPaddedLength - Strings.Len(MyValue);
                iCount = 1;
                while (iCount <= lngAmountToPad)
                {
                    // The whole pad string is repeated once per missing character, so Rpad("5",
                    // "0", 3) gives 500, and a two-character pad adds two characters per step.
                    sPaddedCharacters = MyPadCharacter + sPaddedCharacters;
                    iCount++;
                }
                // A null MyValue concatenates as empty, so Rpad(null, "0", 2) returns 00.
                sResults = MyValue + sPaddedCharacters;
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                Exception exception = exception1;
                this.WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), exception.ToString());
                ProjectData.ClearProjectError();
            }
            return sResults;
        }

        /// <summary>
        /// Builds a stamp for use in names, with "-", " " and ":" replaced by "_". For example
        /// 2015-03-07 09:05 gives 2015_03_07_09_05, built from vDate.
        /// </summary>
        public string GetDateTimeString(DateTime vDate)
        {
            string Results = "";
            try
            {
                // Seconds are not part of the format, so two calls within the same minute return
                // the same text.
                string sDateFormat = "yyyy-MM-dd HH:mm";

                DateTime vDateVal = vDate;
                // HH gives hours from 00 to 23, so 9 PM appears as 21.
                string sDate = vDateVal.ToString(sDateFormat);

                sDate = Strings.Replace(sDate, "-", "_", 1, -1, CompareMethod.Binary);
                sDate = Strings.Replace(sDate, " ", "_", 1, -1, CompareMethod.Binary);
                sDate = Strings.Replace(sDate, ":", "_", 1, -1, CompareMethod.Binary);
                Results = sDate;
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                Exception exception = exception1;
                this.WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), exception.ToString());
                ProjectData.ClearProjectError();
            }
            return Results;
        }

        internal int ConvertBitFlag(string myValue)
        {
            int Result = 0;
            int ptrReturn = Result;
            try
            {

                // Only the exact text True, with that casing, maps to 1; true, 1, Yes and empty
                // text all map to 0. A null myValue throws on ToString; that is logged and 0 is
                // returned.
                if (myValue.ToString() == "True")
                {
                    Result = 1;
                }
                ptrReturn = Result;
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                Exception exception = exception1;
                this.WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), exception.ToString());
                ProjectData.ClearProjectError();
            }
            return ptrReturn;
        }

        internal string ConvertSeqNumber(string myValue)
        {
            string Result = "0";
            string ptrReturn = Result;
            try
            {
                // Empty text becomes 0, and any other text, digits or not, passes through
                // unchanged; a null value throws, is logged and gives 0.
                if (myValue.ToString() != "")
                {
                    Result = myValue.ToString();
                }
                ptrReturn = Result;
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                Exception exception = exception1;
                this.WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), exception.ToString());
                ProjectData.ClearProjectError();
            }
            return ptrReturn;
        }

        internal string ConvertDecimal(string MyValue, int RPadLength)
        {
            string ptrReturn = "";
            string intValue = "";
            string decimalValue = "";
            string Result = MyValue;
            try
            {
                // Null or empty input is treated as 0, so it comes back as 0, a point and
                // RPadLength zeros.
                if (string.IsNullOrEmpty(Result))
                {
                    Result = "0";
                }
                // Without a point decimalValue is still empty, so Rpad supplies exactly RPadLength
                // zeros: 12 with 2 gives 12.00, and 12 with 0 gives 12 followed by a bare point.
                if (Strings.InStr(Result, ".", CompareMethod.Binary) == 0)
                {
                    Result = Result + "." + this.Rpad(decimalValue, "0", RPadLength);
                }
                else
                {
                    // With a point the fraction is padded but never cut: 12.5 with 2 gives 12.50,
                    // while 12.345 with 2 stays 12.345.
                    this.PadDecimalValue(Result, ref intValue, ref decimalValue);
                    Result = intValue + "." + this.Rpad(decimalValue, "0", RPadLength);
                }
                ptrReturn = Result;
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                Exception exception = exception1;
                this.WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), exception.ToString());
                ProjectData.ClearProjectError();
            }
            return ptrReturn;
        }

        internal string FixDate1900(string myValue)
        {
            // Result is used only for the "" result; the "0" it starts with is never returned.
            string Result = "0";
            string tempValue = myValue;
            // Runs before the try: the a. m. and p. m. markers are rewritten as am and pm wherever
            // they occur. A null myValue gives zero from InStr, so both rewrites are skipped.
            if (Strings.InStr(tempValue, "a. m.", CompareMethod.Binary) > 0)
            {
                tempValue = Strings.Replace(tempValue, "a. m.", "am", 1, -1, CompareMethod.Binary);
            }
            if (Strings.InStr(tempValue, "p. m.", CompareMethod.Binary) > 0)
            {
                tempValue = Strings.Replace(tempValue, "p. m.", "pm", 1, -1, CompareMethod.Binary);
            }
            // A null myValue throws on ToString inside this try; the error is logged and null is
            // returned.
            try
            {
                // The test is run on the unconverted myValue, not on tempValue, so a Spanish-formatted
                // midnight on 1/1/1900 does not match and is returned converted instead of
                // emptied.
                if (myValue.ToString() == "1/1/1900 12:00:00 AM")
                {
                    Result = "";
                    tempValue = Result;
                    return tempValue;
                }
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                Exception exception = exception1;
                this.WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), exception.ToString());
                ProjectData.ClearProjectError();
            }
      
            // Every other value comes back with only the marker rewrite applied, so 3/5/2015
            // 2:30:00 p. m. becomes 3/5/2015 2:30:00 pm.
            return tempValue;
        }
    }
}
