/*
 * Records the start and end of a run in the SELVETIA_Status table and works out the run's
 * duration. It also defines a read-only record for one column's schema details. SELVETIAIndicator
 * needs CnSQL set before any database method is called, because each call builds a new
 * DAL.SQLServer from it. SetSELVETIARunningIndicator stores the start time and
 * SetSELVETIACompletedIndicator stores the end time. The end call then passes both times through
 * GetRunDuration, so the start call is expected to run first on the same instance. Database
 * failures are logged and not thrown, and in that case the in-memory running flag stays as it was.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
    public class SELVETIAIndicator
    {
        private string _cnsql = "";
        private bool _isRunning = false;

        public string CnSQL
        {
            get { return _cnsql; }
            set { _cnsql = value; }
        }

        public bool SELVETIAIsRunning
        {
            get { return _isRunning; }
            set { _isRunning = value; }
        }

        #region "SELVETIA Re-Run Status Handling"
        /// <summary>
        /// Doubles every single quote, trims, then wraps the value in quotes so it can sit as a
        /// literal in the SQL below. For example, " O'Brien " becomes 'O''Brien'. Trimming happens
        /// after the replace, so quotes are never lost.
        /// </summary>
        internal string SQLText(string sText)
        {
            return "'" + Strings.Trim(Strings.Replace(sText, "'", "''", 1, -1, CompareMethod.Binary)) + "'";
        }

        /// <summary>
        /// Timestamps default to DateTime.MinValue until the matching Set method runs on this
        /// instance.
        /// </summary>
        private string _LastRunTime_ToString = "";
        private DateTime _LastStartTime = DateTime.MinValue;
        private DateTime _LastRunTime = DateTime.MinValue;

        public string LastRunTime_ToString
        {
            get { return _LastRunTime_ToString; }
            set { _LastRunTime_ToString = value; }
        }

        public DateTime LastStartTime
        {
            get { return _LastStartTime; }
        }

        public DateTime LastRunTime
        {
            get { return _LastRunTime; }
        }

        public void SetSELVETIARunningIndicator()
        {
            try
            {
                // The start time is stored before any database work, so it is kept even if the
                // write below fails.
                _LastStartTime = DateAndTime.Now;
                string cnSELVETIA = CnSQL;

                DAL.SQLServer oLog = new DAL.SQLServer();
                oLog.ConnectionString = cnSELVETIA;

                string sQuery = "";
                // The lookup serves as an existence check. An empty or null result means the table
                // has no row yet, so one is inserted; otherwise the existing row is updated.
                string Results = oLog.DBLookup("id", "SELVETIA_Status", "", "", true);

                if (string.IsNullOrEmpty(Results))
                {
                    sQuery = string.Format("INSERT INTO SELVETIA_Status (Running, LastStartTime) VALUES (1, {0})", SQLText(Conversions.ToString(_LastStartTime)));
                    oLog.ExecuteQuery(sQuery);
                }
                else
                {
                    // The UPDATE has no WHERE clause, so it sets Running and LastStartTime on
                    // every row in the table.
                    sQuery = string.Format("UPDATE SELVETIA_Status SET Running = 1, LastStartTime = {0}", SQLText(Conversions.ToString(_LastStartTime)));

                    oLog.ExecuteNonQuery(sQuery);
                }

                // The flag is set only after the write succeeds; an exception skips this line.
                _isRunning = true;
            }
            catch (Exception ex)
            {
                // The log entry holds the current method's signature and the full exception text.
                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, string.Format("SELVETIAIndicator: {0}", System.Reflection.MethodBase.GetCurrentMethod().ToString()) + "\r\n" + ex.ToString() + "\r\n" + "Missing Back Order Schema?");
            }
        }

        /// <summary>
        /// Mirror of SetSELVETIARunningIndicator for the end of a run; also records the duration
        /// text.
        /// </summary>
        public void SetSELVETIACompletedIndicator()
        {
            try
            {
                // The end time must be set before GetRunDuration runs, because the duration is
                // this value minus _LastStartTime.
                _LastRunTime = DateAndTime.Now;
                string cnSELVETIA = CnSQL;

                DAL.SQLServer oLog = new DAL.SQLServer();
                oLog.ConnectionString = cnSELVETIA;

                string sQuery = "";
                string Results = oLog.DBLookup("id", "SELVETIA_Status", "", "", true);

                if (string.IsNullOrEmpty(Results))
                {
                    // The duration is built from the in-memory start time. If
                    // SetSELVETIARunningIndicator never ran on this instance, the start is
                    // DateTime.MinValue and the duration spans from that value.
                    sQuery = string.Format("INSERT INTO SELVETIA_Status (Running, LastRunTime, RunDuration) VALUES (0, {0}, {1})", SQLText(Conversions.ToString(_LastRunTime)), SQLText(GetRunDuration()));
                    oLog.ExecuteQuery(sQuery);
                }
                else
                {
                    // Like the start update, this changes every row, setting Running to 0 and
                    // storing the end time and duration text.
                    sQuery = string.Format("UPDATE SELVETIA_Status SET Running = 0, LastRunTime = {0}, RunDuration = {1}", SQLText(Conversions.ToString(_LastRunTime)), SQLText(GetRunDuration()));

                    oLog.ExecuteNonQuery(sQuery);
                }

                // The flag is cleared only when the database write succeeds.
                _isRunning = false;
            }
            catch (Exception ex)
            {
                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, string.Format("SELVETIAIndicator: {0}", System.Reflection.MethodBase.GetCurrentMethod().ToString()) + "\r\n" + ex.ToString() + "\r\n" + "Missing Back Order Schema?");
            }
        }

        /// <summary>
        /// Reads the stored LastRunTime as text into LastRunTime_ToString. It does not change the
        /// LastRunTime DateTime property.
        /// </summary>
        public void LastRunTimeToString()
        {
            try
            {
                string cnSELVETIA = CnSQL;
                DAL.SQLServer oLog = new DAL.SQLServer();
                oLog.ConnectionString = cnSELVETIA;
                _LastRunTime_ToString = oLog.DBLookup("LastRunTime", "SELVETIA_Status", "", "", true);
            }
            catch (Exception ex)
            {
                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, string.Format("SELVETIAIndicator: {0}", System.Reflection.MethodBase.GetCurrentMethod().ToString()) + "\r\n" + ex.ToString() + "\r\n" + "Missing Back Order Schema?");
            }
        }

        private string GetRunDuration()
        {
            string ret = "";
            try
            {
                DateTime TimeStart = _LastStartTime;
                DateTime TimeEnd = _LastRunTime;

                // For a start of 10:00:00 and an end at 12:30:15 the next day, td is 1 day
                // 2:30:15, which yields "1 Days 2 Hours 30 Minutes 15 Seconds". Milliseconds are
                // dropped.
                TimeSpan td = TimeEnd.Subtract(TimeStart);
                ret = string.Format("{0} Days {1} Hours {2} Minutes {3} Seconds", td.Days, td.Hours, td.Minutes, td.Seconds);
            }
            catch (Exception ex)
            {
                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, string.Format("SELVETIAIndicator: {0}", System.Reflection.MethodBase.GetCurrentMethod().ToString()) + "\r\n" + ex.ToString() + "\r\n" + "Missing Back Order Schema?");
            }

            // If the subtraction or formatting throws, the empty string from the initialisation is
            // returned.
            return ret;
        }
        #endregion
    }

    /// <summary>
    /// Querying for the ODBC Columns Types ordering and data types. One per each column, per table/view.
    /// </summary>
    public class BELNELIXSchemaColumns
    {
        /// <summary>
        /// All values are kept as strings exactly as passed in, with no parsing or validation.
        /// </summary>
        private string AutoIncrement;
        private string FieldName;
        private string ColumnSize;
        private string ColumnPrecision;
        private string ColumnType;
        private string Nullable;

        /// <summary>
        /// The constructor takes column type before size and precision, so callers must pass
        /// arguments in that order.
        /// </summary>
        public BELNELIXSchemaColumns(string AutoIncrementValue, string FieldNameValue, string ColumnTypeValue, string ColumnSizeValue, string ColumnPrecisionValue, string NullableValue)
        {
            AutoIncrement = AutoIncrementValue;
            FieldName = FieldNameValue;
            ColumnSize = ColumnSizeValue;
            ColumnPrecision = ColumnPrecisionValue;
            ColumnType = ColumnTypeValue;
            Nullable = NullableValue;
        }

        /// <summary>
        /// The properties are get-only, so a column record cannot be changed after construction.
        /// </summary>
        public string AutoIncrementValue
        {
            get { return AutoIncrement; }
        }

        public string FieldNameValue
        {
            get { return FieldName; }
        }

        public string ColumnSizeValue
        {
            get { return ColumnSize; }
        }

        public string ColumnPrecisionValue
        {
            get { return ColumnPrecision; }
        }

        public string ColumnTypeValue
        {
            get { return ColumnType; }
        }

        public string NullableValue
        {
            get { return Nullable; }
        }
    }
}
