using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Reflection;
using System.Data.Odbc;
using System.Data.OleDb;
using System.IO;

using Microsoft.VisualBasic;
using IC = System.Runtime.InteropServices;

using BitFactory.Logging;
using DAL;

namespace SELVETIA
{
    public partial class CreditMemo : IDisposable
    {
        protected bool disposed = false;

        public const string SingleQuote = "";
        public const string dblQuote = "\"";
        public const string Comma = ", ";
        /// <summary>
        /// These suffixes turn a bare date into the first and last whole second of that day.
        /// Together they give inclusive day bounds for date-range filters.
        /// </summary>
        public const string StartDateSuffix = " 00:00:00.000";
        public const string EndDateSuffix = " 23:59:59.000";
        public const string Retrieving_QuickBooks_Data = "Retrieving QuickBooks Data";
        public const string Retrieving_SQL_Server_Data = "Retrieving SQL Server Data";
        public const string Parsing_QuickBooks_Data = "Parsing QuickBooks Data";
        public const string Parsing_SQL_Server_Data = "Parsing SQL Server Data";
        public const string Detecting_Changes_Between_QuickBooks_And_SQL_Server_Data = "Detecting Changes Between QuickBooks And SQL Server Data";
        public const string Updating_SQL_Server = "Updating SQL Server";
        public const string No_Changes_Detected = "No Changes Detected";
        public const string Deep_Scan_Executing = "Deep Scan Executing";
        public const string Table_Synchronization_Completed = "Table Synchronization Completed";


        public void Dispose()
        {
            try
            {
                // This class has no finaliser shown and holds no unmanaged state here, so Dispose
                // only marks the object as disposed. Any exception from SuppressFinalize is
                // ignored.
                GC.SuppressFinalize(this);
            }
            catch (Exception ex)
            {
            }
            disposed = true;
        }
        public void Close()
        {
        }










        // Temporary storage for incoming data from Quickbooks Point of Sale
        // either as a standalone table, or as a child table in the 
        // txnLines table below.
        private System.Data.DataTable _QBDataTable;
        public System.Data.DataTable QBDataTable
        {
            get
            {
                return _QBDataTable;
            }
            set
            {
                _QBDataTable = value;
            }
        }
        // Temporary storage for the incoming data from Microsoft SQL Server 
        // Express, formerly Microsoft SQL Server Desktop System Edition [MSDE]
        private System.Data.DataTable _SQLDataTable;
        public System.Data.DataTable SQLDataTable
        {
            get
            {
                return _SQLDataTable;
            }
            set
            {
                _SQLDataTable = value;
            }
        }

        // Date field needed to update the initial setup timestamp field SQLServer field
        // DatePOSTableLastCheckThrough
        private string dateToday;


        // Used for the purpose of logging when the program initially starts
        private string StartTime;

        // Flag to determine if logging should be turned on or off

        private bool LogToFile;


        // Connection information for QuickBooks POS and SQL Server using
        // strings instead of the OdbcConnect class files.
        private string cnSQL;
        private string cnBELNELIX;

        // The original select statement that is not monkeyed with,
        // as is the case with _SQLSelect
        private string _SQLSelectOriginal;
        // For 8.0+ data handling where the single Credit Memo table contains the information
        // that is routed to the appropriate SQLServer Credit Memo Tables (TxnLine and Sales Reps)
        private string _SQLSelect;
        private string _QBSelect;
        private string _QBWhere;

        private BitFactory.Logging.LogSeverity _BitFactoryLogSeverityThreshold;

        private FileLogger Logger;
        private string _BitFactoryLogFilePath;
        public string BitFactoryLogFilePath
        {
            get
            {
                return _BitFactoryLogFilePath;
            }
            set
            {
                _BitFactoryLogFilePath = value;
            }
        }
        private string _BitFactoryLogFileName;
        public string BitFactoryLogFileName
        {
            get
            {
                return _BitFactoryLogFileName;
            }
            set
            {
                _BitFactoryLogFileName = value;
            }
        }

        // Generic strings that must be populated before utilizing the three
        // generic subroutines that are located in the Core.vb library in this class library
        private string _SQLSelectStatement;
        public string SQLSelectStatement
        {
            get
            {
                return _SQLSelectStatement;
            }
            set
            {
                _SQLSelectStatement = value;
            }
        }
        private string _SQLInsertStatement;
        public string SQLInsertStatement
        {
            get
            {
                return _SQLInsertStatement;
            }
            set
            {
                _SQLInsertStatement = value;
            }
        }
        private string _SQLInsertValuesStatement;
        public string SQLInsertValuesStatement
        {
            get
            {
                return _SQLInsertValuesStatement;
            }
            set
            {
                _SQLInsertValuesStatement = value;
            }
        }

        private int _iDeleted;
        public int iDeleted
        {
            get
            {
                return _iDeleted;
            }
            set
            {
                _iDeleted = value;
            }
        }
        private int _iInserted;
        public int iInserted
        {
            get
            {
                return _iInserted;
            }
            set
            {
                _iInserted = value;
            }
        }


        // QuickBooks Table Synchronization process and the
        // ODBC fields associated with the QuickBooks Point
        // of Sale product that are particular to each table that is
        // being synchronized
        // Please leave up higher in the code for greater visibility
        // of flags.  I may have to put them somewhere else, if I find a better place for
        // them or if I find out that they don't fit in here.

        // Record counting information for the QuickBooks Credit Memo secondary table
        // as well as the QuickBooks Credit Memo ret table.
        // At some point, combine this info into TimerTransactionsRecordCount
        // when we bring in the logic for tables, line items and line item
        // ret information.
        private int _QBTableRecordCount;
        public int QBTableRecordCount
        {
            get
            {
                return _QBTableRecordCount;
            }
            set
            {
                _QBTableRecordCount = value;
            }
        }
        private int _QBQueryRecordCount;
        public int QBQueryRecordCount
        {
            get
            {
                return _QBQueryRecordCount;
            }
            set
            {
                _QBQueryRecordCount = value;
            }
        }
        private int _QBTotalRecordCount;
        public int QBTotalRecordCount
        {
            get
            {
                return _QBTotalRecordCount;
            }
            set
            {
                _QBTotalRecordCount = value;
            }
        }
        // Dates that are used to key off the fields in QuickBooks
        // Point Of Sale to retrieve the data from QuickBooks 
        // records that will be compared against the SQLServer
        // table to determine if data needs to be added or removed.
        private string _QBFromDate;
        public string QBFromDate
        {
            get
            {
                return _QBFromDate;
            }
            set
            {
                _QBFromDate = value;
            }
        }
        private string _QBFromDateString;
        public string QBFromDateString
        {
            get
            {
                return _QBFromDateString;
            }
            set
            {
                _QBFromDateString = value;
            }
        }
        private string _QBFromTimeStampString;
        public string QBFromTimeStampString
        {
            get
            {
                return _QBFromTimeStampString;
            }
            set
            {
                _QBFromTimeStampString = value;
            }
        }
        private DateTime _QBToDate;
        public DateTime QBToDate
        {
            get
            {
                return _QBToDate;
            }
            set
            {
                _QBToDate = value;
            }
        }
        private DateTime _QBMaxCreatedDate;
        public DateTime QBMaxCreatedDate
        {
            get
            {
                return _QBMaxCreatedDate;
            }
            set
            {
                _QBMaxCreatedDate = value;
            }
        }
        private string _QBToDateString;
        public string QBToDateString
        {
            get
            {
                return _QBToDateString;
            }
            set
            {
                _QBToDateString = value;
            }
        }
        private string _QBToTimeStampString;
        public string QBToTimeStampString
        {
            get
            {
                return _QBToTimeStampString;
            }
            set
            {
                _QBToTimeStampString = value;
            }
        }
        // Flags for setting the look back date
        // times for QuickBooks and SQLServer.
        private string _qbDays;
        public string qbDays
        {
            get
            {
                return _qbDays;
            }
            set
            {
                _qbDays = value;
            }
        }
        private string _qbMonths;
        public string qbMonths
        {
            get
            {
                return _qbMonths;
            }
            set
            {
                _qbMonths = value;
            }
        }
        private string _qbYears;
        public string qbYears
        {
            get
            {
                return _qbYears;
            }
            set
            {
                _qbYears = value;
            }
        }

        // VistaDB member variables
        // SQLLookBackDaysBack and SQLLookBackDaysBack replaces qbDaysBack and _qbDaysBack
        // since integer counters are more easy to deal with than string based values
        private object _oVDB;
        public object oVDB
        {
            get
            {
                return _oVDB;
            }
            set
            {
                _oVDB = value;
            }
        }
        private int _DaysBack;
        public int DaysBack
        {
            get
            {
                return _DaysBack;
            }
            set
            {
                _DaysBack = value;
            }
        }
        // When a Deep Scan is performed, we need to store the total records
        // inserted to determine if the Deep Scan Completed image needs to 
        // be replaced/displayed.
        private int _DeepScanRecordsInsertedCount;
        public int DeepScanRecordsInsertedCount
        {
            get
            {
                return _DeepScanRecordsInsertedCount;
            }
            set
            {
                _DeepScanRecordsInsertedCount = value;
            }
        }
        private int _RecordCountThreshold;
        public int RecordCountThreshold
        {
            get
            {
                return _RecordCountThreshold;
            }
            set
            {
                _RecordCountThreshold = value;
            }
        }
        private int _DeepScanDaysBack;
        public int DeepScanDaysBack
        {
            get
            {
                return _DeepScanDaysBack;
            }
            set
            {
                _DeepScanDaysBack = value;
            }
        }

        private string _CompanyName;
        public string CompanyName
        {
            get
            {
                return _CompanyName;
            }
            set
            {
                _CompanyName = value;
            }
        }
        private string _NameOfTable;
        public string NameOfTable
        {
            get
            {
                return _NameOfTable;
            }
            set
            {
                _NameOfTable = value;
            }
        }
        private object _DeepScanImage;
        public object DeepScanImage
        {
            get
            {
                return _DeepScanImage;
            }
            set
            {
                _DeepScanImage = value;
            }
        }
        private object _DeepScanCompletedImage;
        public object DeepScanCompletedImage
        {
            get
            {
                return _DeepScanCompletedImage;
            }
            set
            {
                _DeepScanCompletedImage = value;
            }
        }
        private string _CurrentEvent;
        public string CurrentEvent
        {
            get
            {
                return _CurrentEvent;
            }
            set
            {
                _CurrentEvent = value;
            }
        }

        private bool _VerboseMessages;
        public bool VerboseMessages
        {
            get
            {
                return _VerboseMessages;
            }
            set
            {
                _VerboseMessages = value;
            }
        }
        private object _SyncActionBeingExecutedListView;
        public object SyncActionBeingExecutedListView
        {
            get
            {
                return _SyncActionBeingExecutedListView;
            }
            set
            {
                _SyncActionBeingExecutedListView = value;
            }
        }
        private string _SyncActionBeingExecuted;
        public string SyncActionBeingExecuted
        {
            get
            {
                return _SyncActionBeingExecuted;
            }
            set
            {
                _SyncActionBeingExecuted = value;
            }
        }
        private bool _PerformingDeepScan;
        public bool PerformingDeepScan
        {
            get
            {
                return _PerformingDeepScan;
            }
            set
            {
                _PerformingDeepScan = value;
            }
        }
        private bool _DeepScanOccurred;
        public bool DeepScanOccurred
        {
            get
            {
                return _DeepScanOccurred;
            }
            set
            {
                _DeepScanOccurred = value;
            }
        }

        private string _PointOfSale;
        public string PointOfSale
        {
            get
            {
                return _PointOfSale;
            }
            set
            {
                _PointOfSale = value;
            }
        }
        private string _InstanceAction;
        public string InstanceAction
        {
            get
            {
                return _InstanceAction;
            }
            set
            {
                _InstanceAction = value;
            }
        }
        private object _EventListBox;
        public object EventListBox
        {
            get
            {
                return _EventListBox;
            }
            set
            {
                _EventListBox = value;
            }
        }
        private bool _AllowPerformDeepScan;
        public bool AllowPerformDeepScan
        {
            get
            {
                return _AllowPerformDeepScan;
            }
            set
            {
                _AllowPerformDeepScan = value;
            }
        }
        private DateTime _MaxTimeModifiedFromSQL;
        public DateTime MaxTimeModifiedFromSQL
        {
            get
            {
                return _MaxTimeModifiedFromSQL;
            }
            set
            {
                _MaxTimeModifiedFromSQL = value;
            }
        }

        private string _MaxTimeModifiedTimeStampFromSQL;
        public string MaxTimeModifiedTimeStampFromSQL
        {
            get
            {
                return _MaxTimeModifiedTimeStampFromSQL;
            }
            set
            {
                _MaxTimeModifiedTimeStampFromSQL = value;
            }
        }
        // Flag to determine whether the Audit Trail is saved off
        // for each row of data that is being synchronized between the
        // two databases.
        private bool _RecordAuditTrail;
        public bool RecordAuditTrail
        {
            get
            {
                return _RecordAuditTrail;
            }
            set
            {
                _RecordAuditTrail = value;
            }
        }
        // Transition of field placeholders to VistaDB instead of SQLServer
        // Remainders of goodie good goodness from the SQLServer 3260 error.
        private bool _Error3260;
        public bool Error3260
        {
            get
            {
                return _Error3260;
            }
            set
            {
                _Error3260 = value;
            }
        }

        /// <summary>
        /// A single SQLServer helper is created per CreditMemo instance and is not released by
        /// Dispose.
        /// </summary>
        public SQLServer oSQL = new SQLServer();
        private int _SQLTotalRecordCount;
        public int SQLTotalRecordCount
        {
            get
            {
                return _SQLTotalRecordCount;
            }
            set
            {
                _SQLTotalRecordCount = value;
            }
        }
        // Dates that are used to key off the fields in QuickBooks
        // Point Of Sale to retrieve the data from QuickBooks 
        // records that will be compared against the VistaDB
        // table to determine if data needs to be added or removed.
        private string _SQLFromDate;
        public string SQLFromDate
        {
            get
            {
                return _SQLFromDate;
            }
            set
            {
                _SQLFromDate = value;
            }
        }
        private string _SQLFromDateString;
        public string SQLFromDateString
        {
            get
            {
                return _SQLFromDateString;
            }
            set
            {
                _SQLFromDateString = value;
            }
        }
        private string _SQLFromTimeStampString;
        public string SQLFromTimeStampString
        {
            get
            {
                return _SQLFromTimeStampString;
            }
            set
            {
                _SQLFromTimeStampString = value;
            }
        }
        private DateTime _SQLToDate;
        public DateTime SQLToDate
        {
            get
            {
                return _SQLToDate;
            }
            set
            {
                _SQLToDate = value;
            }
        }
        private DateTime _SQLMaxCreatedDate;
        public DateTime SQLMaxCreatedDate
        {
            get
            {
                return _SQLMaxCreatedDate;
            }
            set
            {
                _SQLMaxCreatedDate = value;
            }
        }

        private string _SQLToDateString;
        public string SQLToDateString
        {
            get
            {
                return _SQLToDateString;
            }
            set
            {
                _SQLToDateString = value;
            }
        }
        private string _SQLToTimeStampString;
        public string SQLToTimeStampString
        {
            get
            {
                return _SQLToTimeStampString;
            }
            set
            {
                _SQLToTimeStampString = value;
            }
        }
        private int _iInsertedToRemoveCount;
        private int iInsertedToRemoveCount
        {
            get
            {
                return _iInsertedToRemoveCount;
            }
            set
            {
                _iInsertedToRemoveCount = value;
            }
        }

        private string _SQLConnectionString;
        public string SQLConnectionString
        {
            get
            {
                return _SQLConnectionString;
            }
            set
            {
                _SQLConnectionString = value;
            }
        }
        private string _SQLWhere;
        private string SQLWhere
        {
            get
            {
                return _SQLWhere;
            }
            set
            {
                _SQLWhere = value;
            }
        }
        private string _SQLOrderBy;
        private string SQLOrderBy
        {
            get
            {
                return _SQLOrderBy;
            }
            set
            {
                _SQLOrderBy = value;
            }
        }
        // The Visibility and utilization of the _VDB key in Core.vb
        // is absolutely crucial to ensure that we have someone to
        // pass around on this one, and that it better be correct.
        private object _VDB;
        public object VDB
        {
            get
            {
                return _VDB;
            }
            set
            {
                _VDB = value;
            }
        }

        private string _VistaDBConnectionString;
        public string VistaDBConnectionString
        {
            get
            {
                return _VistaDBConnectionString;
            }
            set
            {
                _VistaDBConnectionString = value;
            }
        }
        private string _VDBCNFileName;
        public string VDBCNFileName
        {
            get
            {
                return _VDBCNFileName;
            }
            set
            {
                _VDBCNFileName = value;
            }
        }

        private object _oODBC;
        public object oODBC
        {
            get
            {
                return _oODBC;
            }
            set
            {
                _oODBC = value;
            }
        }
        private string _QBConnectionString;
        public string QBConnectionString
        {
            get
            {
                return _QBConnectionString;
            }
            set
            {
                _QBConnectionString = value;
            }
        }


        // Setup variables to determine where the qbOPT file resides, with the
        // expectation that multiple applications will be sharing the
        // local file having it populated ahead of time by the product.

        private string _OPTFileLocation;
        public string OPTFileLocation
        {
            get
            {
                return _OPTFileLocation;
            }
            set
            {
                _OPTFileLocation = value;
            }
        }
        private bool _UseOptFile;
        public bool UseOptFile
        {
            get
            {
                return _UseOptFile;
            }
            set
            {
                _UseOptFile = value;
            }
        }

        // Storage room for the QuickBooks Primary Key Field Name.
        // The advent of SynchronizationDatetime fields in SQLServer
        // will cause the system to go find the existing RECORDID from the
        // associated table and try and match them up, to the best of its
        // can (of course)
        private string _QBTablePrimaryKey;
        public string QBTablePrimaryKey
        {
            get
            {
                return _QBTablePrimaryKey;
            }
            set
            {
                _QBTablePrimaryKey = value;
            }
        }


        private bool _IsLicensed;
        public bool IsLicensed
        {
            get
            {
                return _IsLicensed;
            }
            set
            {
                _IsLicensed = value;
            }
        }


        public string UpdateEventListBox(string sMessage)
        {
            string UpdateEventListBoxRet = default(string);

            string sReturnVal;
            sReturnVal = "";
            try
            {
                ((dynamic)EventListBox).SuspendLayout();

                ((dynamic)EventListBox).Items.Add(_NameOfTable + ": " + sMessage);

                ((dynamic)EventListBox).ResumeLayout();

            }
            catch (System.Exception excep)
            {

            }
            // The return value is always an empty string. Callers get nothing back from it.
            UpdateEventListBoxRet = sReturnVal;
            // DoEvents pumps pending window messages so the new line is painted during long
            // synchronous work. It also lets other queued UI events run re-entrantly at this
            // point.
            Application.DoEvents();

            return UpdateEventListBoxRet;
        }


        private void UpdateGridRow(object orgvTableLastStatus, GridFields ColumnToUpdate, string ColumnValue)
        {
            try
            {
                dynamic _lastRow = null;
                dynamic _lastCell = null;
                    // Only the last grid row is touched. With an empty grid the index is -1, the
                    // access throws, and the error is silently ignored. The column index comes
                    // from the GridFields enum value, so the enum order must match the grid's
                    // column order.
                    _lastRow = ((dynamic)orgvTableLastStatus).Rows[((dynamic)orgvTableLastStatus).Rows.Count - 1];
                    _lastCell = _lastRow.Cells[(int)ColumnToUpdate];
                    _lastCell.Value = ColumnValue;
            }
            catch (System.Exception excep)
            {


            }
            Application.DoEvents();

        }

        private void InstantiateLogging()
        {
            // Only Error-level entries are kept by default, which matches WriteToLogFile, which
            // always logs at Error.
            _BitFactoryLogSeverityThreshold = BitFactory.Logging.LogSeverity.Error;
            // Set the appplication to log on a default mode for all items that are failures.

            if (!(System.IO.Directory.Exists(BitFactoryLogFilePath)))
            {
                System.IO.Directory.CreateDirectory(BitFactoryLogFilePath);
            }

            // The directory and the table name are joined with no separator in between.
            // BitFactoryLogFilePath therefore needs its own trailing separator; without one, the
            // table name is appended to the last folder name instead of becoming a file inside it.
            // _NameOfTable must be set before the first error is logged.
            Logger = new FileLogger(Convert.ToString(BitFactoryLogFilePath + _NameOfTable));

        }
        internal LogSeverity LogSeverityThreshold
        {
            get
            {
                // When the logger's own threshold is zero, the value returned is derived from the
                // stored threshold rather than the stored threshold itself: Error maps to -1 and
                // any other level maps to 0. Only when the logger threshold is non-zero is the
                // stored value returned unchanged. Logger must already exist here, since this
                // getter does not create it.
                return (Logger.SeverityThreshold == 0) ? (LogSeverity)(_BitFactoryLogSeverityThreshold == LogSeverity.Error ? -1 : 0) : _BitFactoryLogSeverityThreshold;
            }
            set
            {
                _BitFactoryLogSeverityThreshold = value;
            }
        }
        private void WriteToLogFile(string OriginatingRoutine, string ErrorMessage)
        {
            // Create an instance of the event log, this occurs if an instance has been destroyed
            // or hasn't been created yet...  Otherwise reuse what we have here...
            if (Logger == null)
            {
                // The logger is created lazily on the first error, so the log directory is only
                // created once something actually fails.
                InstantiateLogging();
            }

            // _CompanyName is dereferenced here, so it must be set before any error is logged;
            // otherwise the logging call itself throws. Each failure is written to the file and
            // then echoed to the on-screen list.
            Logger.Log(BitFactory.Logging.LogSeverity.Error, _CompanyName.ToString() + " :  " + OriginatingRoutine + "\r\n" + ErrorMessage);
            _InstanceAction = "ERROR: " + OriginatingRoutine + " Routine: " + ErrorMessage;
            UpdateEventListBox(_InstanceAction);

        }

        // This function will convert the incoming datetime to a string value
        // in a date/time stamp format in one string value to be passed back to
        // the calling routine.
        //
        // Sample SQLServer DateTime Definition 2007-11-30 00:02:37.000
        private string ConvertDateToTimeStamp(DateTime theDate, int NumSecondsToAdd)
        {
            string ConvertDateToTimeStampRet = default(string);


            string vResults;
            string vDay;
            string vMonth;
            string vYear;
            string vHour;
            string vMinute;
            string vSecond;

            DateTime vAdjDate = DateTime.MinValue;
            vResults = "";
            vDay = "";
            vMonth = "";
            vYear = "";
            vHour = "";
            vMinute = "";
            vSecond = "";
            // new DateTime(0) is the same value as DateTime.MinValue, so vAdjDate stays at
            // MinValue until DateAdd succeeds.
            vAdjDate = new DateTime(0);
            try
            {
                // NumSecondsToAdd may be negative to step back in time. Each part below is taken
                // from the adjusted date, so a shift that crosses midnight also rolls the day,
                // month and year.
                vAdjDate = DateAndTime.DateAdd(DateInterval.Second, NumSecondsToAdd, theDate);
                // Day component of return value
                vDay = Convert.ToString(DateAndTime.DatePart(DateInterval.Day, vAdjDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));
                if ((vDay.Length == 1))
                {
                    vDay = "0" + vDay;
                }
                // Month component of return value
                vMonth = Convert.ToString(DateAndTime.DatePart(DateInterval.Month, vAdjDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));

                if ((vMonth.Length == 1))
                {
                    vMonth = "0" + vMonth;
                }

                // Year component of return value
                vYear = Convert.ToString(DateAndTime.DatePart(DateInterval.Year, vAdjDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));

                // Only a two-digit year is given a "20" prefix. Years of other lengths are written
                // as DatePart returns them.
                if ((vYear.Length == 2))
                {
                    vYear = "20" + vYear;
                }

                // Hour component of return value
                vHour = Convert.ToString(DateAndTime.DatePart(DateInterval.Hour, vAdjDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));

                // DatePart returns the hour on a 24-hour clock, so zero-padding alone yields HH.
                // For example, 7 becomes "07" and 19 stays "19".
                if ((vHour.Length == 1))
                {
                    vHour = "0" + vHour;
                }
                // Minute component of return value
                vMinute = Convert.ToString(DateAndTime.DatePart(DateInterval.Minute, vAdjDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));
                if ((vMinute.Length == 1))
                {
                    vMinute = "0" + vMinute;
                }
                // Second component of return value
                vSecond = Convert.ToString(DateAndTime.DatePart(DateInterval.Second, vAdjDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));
                if ((vSecond.Length == 1))
                {
                    vSecond = "0" + vSecond;
                }

                // The result uses the ODBC timestamp escape {ts 'yyyy-MM-dd HH:mm:ss.000'}, so it
                // can be placed straight into SQL text without regional date parsing. Milliseconds
                // are always written as .000, and any fraction of a second in theDate is dropped.
                // For example, 13:05:09.7 plus 1 second gives "... 13:05:10.000". If anything
                // fails, the error is logged and an empty string is returned.
                vResults = "{ts '" + vYear + "-" + vMonth + "-" + vDay + " " + vHour + ":" + vMinute + ":" + vSecond + ".000'}";
            }
            catch (System.Exception excep)
            {
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), excep.ToString());
            }
            ConvertDateToTimeStampRet = vResults;

            return ConvertDateToTimeStampRet;
        }


        internal string AddBracesToTableName()
        {
            string AddBracesToTableNameRet = default(string);

            string bResult = _NameOfTable;
            string sOriginal = _NameOfTable;

            // Only an opening '[' counts as already bracketed. A name that contains '[' anywhere
            // is returned as-is, and every other name is wrapped whole. For example, Credit Memo
            // becomes [Credit Memo].
            if ((Strings.InStr(_NameOfTable, "[", CompareMethod.Binary) > 0))
            {


                bResult = _NameOfTable;

            }
            else
            {


                sOriginal = "[" + sOriginal + "]";

                bResult = sOriginal;

            }

            AddBracesToTableNameRet = bResult;

            return AddBracesToTableNameRet;
        }


        internal string RemoveBracesFromTableName()
        {
            string sNewValue = _NameOfTable;
            try
            {
                string sOriginal = _NameOfTable;
                // A name with neither '[' nor a space is returned unchanged straight away.
                // Otherwise every '[' and ']' in the name is removed, not just the outer pair. A
                // name with a space but no brackets takes the second path and comes back the same,
                // since there is nothing to remove.
                if (((Strings.InStr(sOriginal, "[", CompareMethod.Binary)) == 0) && ((Strings.InStr(sOriginal, " ", CompareMethod.Binary)) == 0))
                {


                    sNewValue = sOriginal;
                    return sNewValue;
                }
                else
                {


                    sOriginal = Strings.Replace(_NameOfTable, "[", "", 1, -1, CompareMethod.Binary);

                    sOriginal = Strings.Replace(sOriginal, "]", "", 1, -1, CompareMethod.Binary);

                    sNewValue = sOriginal;
                }

            }
            catch (System.Exception excep)
            {
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), excep.ToString());
            }
            return sNewValue;
        }


        // -------------------------------------------------------
        // Split the incoming value into the part before and the
        // part after its decimal point.
        // -------------------------------------------------------
        internal void PadDecimalValue(string MyValue, ref string IntValue, ref string DecimalValue)
        {
            // DecimalValue is reset to "0" before the split. When there is no '.', it is left as
            // "0" and IntValue gets the whole input. IntValue is not cleared, so if MyValue is
            // null and the call throws, the caller's previous IntValue survives.
            DecimalValue = Convert.ToString(0);
            int iPos = 0;
            try
            {
                iPos = Strings.InStr(MyValue, ".", CompareMethod.Binary);
                if ((iPos > 0))
                {

                    // Strings.InStr and Strings.Mid are 1-based, so iPos - 1 characters form the
                    // integer part and the fraction starts at iPos + 1. Asking Mid for
                    // MyValue.Length characters simply takes the rest of the string. Only the
                    // first '.' splits the value. For input "12.50", IntValue becomes "12" and
                    // DecimalValue becomes "50".
                    IntValue = Strings.Mid(MyValue, 1, iPos - 1);
                    DecimalValue = Strings.Mid(MyValue, iPos + 1, MyValue.Length);
                }
                else
                {

                    IntValue = MyValue;
                }
            }
            catch (System.Exception excep)
            {
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), excep.ToString());
            }
        }

        // -------------------------------------------------------
        // Pad any incoming input with MyPadCharacter to create the
        // desired number of spaces that is specified in the
        // incoming MyPaddedLength variable.
        // -------------------------------------------------------
        internal string Rpad(string MyValue, string MyPadCharacter, int MyPaddedLength)
        {
            string RpadRet = default(string);

            string sResults;
            int iCount;
            string sPaddedCharacters;
            int lngAmountToPad;

            sResults = "";
            sPaddedCharacters = "";
            lngAmountToPad = 0;
            try
            {
                // A negative or zero amount means the loop body never runs, so values already at
                // or over the target length come back unchanged rather than cut. For example,
                // Rpad("2", "0", 4) gives "2000", while Rpad("12345", "0", 4) gives "12345". If
                // MyPadCharacter is longer than one character, each step adds the whole string.
                lngAmountToPad = MyPaddedLength - Strings.Len(MyValue);

                for (iCount = 1; iCount <= +lngAmountToPad; iCount++)
                {
                    sPaddedCharacters = MyPadCharacter + sPaddedCharacters;
                }
                sResults = MyValue + sPaddedCharacters;
            }
            catch (System.Exception excep)
            {
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), excep.ToString());
            }

            RpadRet = sResults;

            return RpadRet;
        }


        // -------------------------------------------------------
        // Get the date and time String in format that is
        // compatible with SQLServer as well as Windows naming
        // conventions for filenames.
        //
        // Sample Format:  yyyy_MM_dd_HH_mm
        // -------------------------------------------------------
        public string GetDateTimeString(DateTime vDate)
        {
            string GetDateTimeStringRet = default(string);

            string Results;

            Results = "";
            try
            {

                //'Evaluate today and prepare a string
                //'value as appropriate for either use in Windows or SQLServer, primarly
                //'used for a unique string identifier
                string sDateFormat;

                sDateFormat = "yyyy-MM-dd HH:mm";

                DateTime vDateVal;

                // The string is built from vDate, with separators replaced so it fits
                // both file names and SQL text. The format "yyyy-MM-dd HH:mm" turns into
                // yyyy_MM_dd_HH_mm. Because it has minute precision, two calls within the same
                // minute return the same identifier.
                vDateVal = vDate;
                string sDate;
                sDate = vDateVal.ToString(sDateFormat);
                sDate = Strings.Replace(sDate, "-", "_", 1, -1, CompareMethod.Binary);
                sDate = Strings.Replace(sDate, " ", "_", 1, -1, CompareMethod.Binary);
                sDate = Strings.Replace(sDate, ":", "_", 1, -1, CompareMethod.Binary);
                Results = sDate;
            }
            catch (System.Exception excep)
            {
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), excep.ToString());
            }

            GetDateTimeStringRet = Results;

            return GetDateTimeStringRet;
        }

        // Convert a false and true value to its integer counterpart
        // since BELNELIX really doesn't support this all that well, do
        // they?
        internal int ConvertBitFlag(string myValue)
        {
            int Result = 0;
            int ptrReturn = Result;
            try
            {
                // Only the exact, case-sensitive text "True" yields 1. "true", "1", an empty
                // string and anything else yield 0. A null input throws on ToString, is logged,
                // and returns 0.
                if ((myValue.ToString() == "True"))
                {
                    Result = 1;
                }

                ptrReturn = Result;
                return ptrReturn;
            }
            catch (System.Exception excep)
            {
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), excep.ToString());
            }
            return ptrReturn;
        }


        // Transposing the Sequence Number so that is handled the same way
        // as the other fields above to get around the issue of a zero length
        // string, or in reality nothing showing up in the Sequence Number field
        internal string ConvertSeqNumber(string myValue)
        {
            string Result = "0";
            string ptrReturn = Result;
            try
            {
                // Any non-empty text is passed through unvalidated, and only an empty value
                // becomes "0". A null input throws, is logged, and also returns "0".
                if ((!(myValue.ToString() == "")))
                {
                    Result = myValue;
                }

                ptrReturn = Result;
                return ptrReturn;
            }
            catch (System.Exception excep)
            {
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), excep.ToString());
            }
            return ptrReturn;
        }

        // Convert a BELNELIX decimal value back to a Microsoft SQL Server decimal value
        // to remove any possible conversion errors back from VB.NET 2005 to SQLServer
        // Since the decimal place is removed through code tinkering, the key is put
        // back in place by virtue of this routine, because SQLServer does not
        // handle code to perform the conversions like:
        //
        // CONVERT(money, 4.2/100*.05)  Throws error mathematical ???error  style
        // CONVERT(money, 4./100*.05)   Throws error doesn't like it, either
        internal string ConvertDecimal(string MyValue, int RPadLength)
        {
            string ptrReturn = "";
            string DecimalValue = "";
            string IntValue = "";
            string Result = MyValue;
            try
            {

                // An empty input is treated as zero, so an empty field still becomes a valid
                // decimal literal.
                if ((Result == ""))
                {
                    Result = "0";
                }

                // Fix INTs that hang out WITHOUT any decimals
                if ((Strings.InStr(Result, ".", CompareMethod.Binary) == 0))
                {
                    // For a value with no decimal point, DecimalValue is still empty at this
                    // point, so the fraction is all pad characters. For example, "7" with
                    // RPadLength 4 gives "7.0000", and an empty input becomes "0" and then
                    // "0.0000".
                    Result = Result + "." + Rpad(DecimalValue, "0", RPadLength);
                }

                // Fix Real values that have a decimal value
                else
                {
                    // For a value with a decimal point, the text is split at the first '.', and
                    // only the fraction is padded on the right. For example, "4.2" with RPadLength
                    // 4 gives "4" and "2", which yields "4.2000". Rpad never truncates, so
                    // "4.12345" with RPadLength 2 stays "4.12345".
                    PadDecimalValue(Result, ref IntValue, ref DecimalValue);

                    Result = IntValue + "." + Rpad(DecimalValue, "0", RPadLength);

                }
                ptrReturn = Result;

                return ptrReturn;
            }
            catch (System.Exception excep)
            {
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), excep.ToString());
            }
            return ptrReturn;
        }

        // 1-1-1900 Kludgy Date -- BELNELIX throws a hissy fit if you attempt to insert
        // a value that is NULL in QuickBooks unless you e.g. use a workaround to
        // translate this back into a reasonable equivalent that SQLServer will accept
        // as valid date of actual null value because there isn't a valid date that reflects
        // an actual state of actually not being able to have a database supply a date that
        // has "not yet been chosen or documented"
        internal string FixDate1900(string myValue)
        {
            string ptrReturn = default(string);
            string Result = "0";
            string tempValue = myValue;

            // The "a. m." and "p. m." spellings are folded to "am" and "pm" before returning, so
            // callers get a shorter meridian marker. This only changes the returned text, not the
            // sentinel comparison below.
            if ((Strings.InStr(tempValue, "a. m.", CompareMethod.Binary) > 0))
            {

                tempValue = Strings.Replace(tempValue, "a. m.", "am", 1, -1, CompareMethod.Binary);
            }
            if ((Strings.InStr(tempValue, "p. m.", CompareMethod.Binary) > 0))
            {
                tempValue = Strings.Replace(tempValue, "p. m.", "pm", 1, -1, CompareMethod.Binary);
            }

            try
            {
                // The sentinel check tests the untouched input, not the normalised tempValue. Only
                // the exact text "1/1/1900 12:00:00 AM" maps to an empty string, which stands for
                // "no date". Any other spelling of that moment passes through with only the am/pm
                // normalisation. A null input throws here, is logged, and falls through to the
                // return of tempValue.
                if ((myValue.ToString() == "1/1/1900 12:00:00 AM"))
                {
                    Result = "";
                    tempValue = Result;
                    ptrReturn = tempValue;

                    return ptrReturn;
                }
            }
            catch (System.Exception excep)
            {
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), excep.ToString());
            }
            ptrReturn = tempValue;

            return ptrReturn;
        }
    }
}
