/*
 * Measures and syncs one table between an ODBC source reached through the late-bound oODBC object
 * (the QB side) and a SQL Server copy reached through DAL's SQLServer class.
 * GetRecordCountAndTimeDataFromSQLandQBTable counts rows and reads earliest and latest creation
 * and modification times on both sides into shared fields. BuildWhereClause turns
 * _MaxTimeModifiedTimeStampFromSQL into incremental WHERE clauses, and DeepScanIsRequired compares
 * _QBTotalRecordCount with _SQLTotalRecordCount, so both read values that the timing method sets.
 * Other helpers quote reserved column names for each dialect, escape text literals, load the SQL
 * select, and truncate or back up the SQL table. Each method catches its own exceptions, logs them
 * through WriteToLogFile and returns a default value.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DAL;
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

namespace SELVETIA
{
    public partial class Invoice : IDisposable
    {
        /// <summary>
        /// Counts QB rows through the late-bound DBLookup, passing Count(*), the table name and
        /// _QBWhere without its WHERE keyword. The result is -1 on failure, so callers can tell a
        /// failed count from an empty table.
        /// </summary>
        internal int GetRecordCountFromQBTable()
        {
            int recordCount = 0;
            try
            {
                // Only the keyword is removed. For example, " WHERE  TimeModified >= T" from
                // BuildWhereClause becomes "  TimeModified >= T", keeping the surrounding spaces.
                string pClause = Strings.Replace(_QBWhere, "WHERE ", "");
                // VB string comparison treats null as equal to an empty string, so a null clause
                // is normalised to "" before it is passed on.
                if (Operators.CompareString(pClause, null, false) == 0)
                {
                    pClause = "";
                }
                object[] arguments = new object[] { "Count(*)", _NameOfTable, pClause, "" };
                // Flags for the table name and the clause let LateGet copy back any ByRef changes
                // DBLookup makes; the checks after the call apply them, so _NameOfTable can be
                // rewritten here.
                bool[] copyBack = new bool[] { false, true, true, false };
                object lookupValue = NewLateBinding.LateGet(oODBC, null, "DBLookup", arguments, null, null, copyBack);
                if (copyBack[1])
                {
                    _NameOfTable = Conversions.ToString(arguments[1]);
                }
                if (copyBack[2])
                {
                    pClause = Conversions.ToString(arguments[2]);
                }
                string lookupResult = Conversions.ToString(lookupValue);
                // An empty lookup result is counted as zero rows. Any exception gives -1.
                if (Operators.CompareString(lookupResult, "", false) == 0)
                {
                    lookupResult = "0";
                }
                // A non-numeric lookup result throws here and ends in the catch, which returns -1.
                recordCount = Conversions.ToInteger(lookupResult);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                recordCount = -1;
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                ProjectData.ClearProjectError();
            }
            return recordCount;
        }

        /// <summary>
        /// Wraps the column names Desc and Memo in double quotes for the ODBC side. A match needs a
        /// leading space and a trailing comma or space, e.g. "SELECT TxnID, Memo, Desc FROM T"
        /// turns " Memo," into " \"Memo\",". If anything throws, the text is returned as it was on
        /// entry.
        /// </summary>
        private string FixODBCReservedWordFieldName(string SQLText)
        {
            string result = SQLText;
            try
            {
                string sQuery = SQLText;
                result = sQuery;
                if (Strings.InStr(sQuery, "", Microsoft.VisualBasic.CompareMethod.Binary) != 0)
                {
                    sQuery = Strings.Replace(sQuery, "", "");
                }
                if (Strings.InStr(sQuery, " Desc,", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                {
                    sQuery = Strings.Replace(sQuery, " Desc,", " \"Desc\",");
                }
                if (Strings.InStr(sQuery, " Desc ", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                {
                    sQuery = Strings.Replace(sQuery, " Desc ", " \"Desc\" ");
                }
                if (Strings.InStr(sQuery, " Memo ", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                {
                    sQuery = Strings.Replace(sQuery, " Memo ", " \"Memo\" ");
                }
                if (Strings.InStr(sQuery, " Memo,", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                {
                    sQuery = Strings.Replace(sQuery, " Memo,", " \"Memo\",");
                }
                result = sQuery;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                ProjectData.ClearProjectError();
            }
            return result;
        }

        /// <summary>
        /// Builds one aggregate query, runs it first on the QB side and then, with the same text,
        /// on SQL Server, and stores counts, date ranges and timestamps for both sides in fields.
        /// The query shape depends on whether the table has a TimeModified column.
        /// </summary>
        private void GetRecordCountAndTimeDataFromSQLandQBTable()
        {
            SQLServer server = new SQLServer
            {
                ConnectionString = _SQLConnectionString
            };
            server.InitializeLogging(_BitFactoryLogFilePath);
            string query = "";
            string recordCount = "";
            string qbMaxTimeModified = "";
            string qbMinTimeCreated = "";
            string qbMaxTimeCreated = "";
            string sqlMaxTimeModified = "";
            string sqlMinTimeCreated = "";
            string sqlMaxTimeCreated = "";
            string tableName = AddBracesToTableName();
            bool tableHasTimeModifiedField = true;
            // The initial true is overwritten at once, so the column check alone decides which
            // query is built and which columns are read below.
            tableHasTimeModifiedField = TableHasTimeModifiedField(_NameOfTable);
            bool specialTable = false;
            if (tableHasTimeModifiedField)
            {
                // The four aggregates are aliased so both result sets can be read by column name
                // in the loops below.
                query = "SELECT COUNT(*) AS RecordCount, Min(TimeCreated) AS MinTimeCreated, Max(TimeCreated) AS MaxTimeCreated, Max(TimeModified) AS MaxTimeModified FROM " + tableName;
            }
            else if (Operators.CompareString(_NameOfTable, "[ReceivePaymentToDeposit]", false) == 0 || Operators.CompareString(_NameOfTable, "ReceivePaymentToDeposit", false) == 0)
            {
                // This table has no TimeModified, so TxnDate stands in for all three date columns.
                // specialTable makes the reads below pick them up.
                query = "SELECT COUNT(*) AS RecordCount, Min(TxnDate) AS MinTimeCreated, Max(TxnDate) AS MaxTimeCreated, Max(TxnDate) AS MaxTimeModified FROM " + tableName;
                specialTable = true;
            }
            else if (Operators.CompareString(_NameOfTable, "ItemAssembliesCanBuild", false) == 0 || Operators.CompareString(_NameOfTable, "[ItemAssembliesCanBuild]", false) == 0)
            {
                // This builds the same count-only query as the default branch. The catch below
                // skips logging errors for the unbraced form of this name.
                query = "SELECT COUNT(*) AS RecordCount FROM " + tableName;
                specialTable = false;
            }
            else
            {
                query = "SELECT COUNT(*) AS RecordCount FROM " + tableName;
            }
            try
            {
                object[] arguments = new object[] { query };
                // The flag lets GetDataTable rewrite the query by reference, and the rewritten
                // text is the one then sent to SQL Server.
                bool[] copyBack = new bool[] { true };
                object dataTableValue = NewLateBinding.LateGet(oODBC, null, "GetDataTable", arguments, null, null, copyBack);
                if (copyBack[0])
                {
                    query = Conversions.ToString(arguments[0]);
                }
                DataTable table = (DataTable)dataTableValue;
                // An aggregate query yields a single row; if more came back, the last row's values
                // would be kept.
                foreach (DataRow row in table.Rows)
                {
                    recordCount = row["RecordCount"].ToString();
                    _QBTotalRecordCount = Conversions.ToInteger(recordCount);
                    if (tableHasTimeModifiedField)
                    {
                        qbMinTimeCreated = row["MinTimeCreated"].ToString();
                    }
                    if (tableHasTimeModifiedField)
                    {
                        qbMaxTimeCreated = row["MaxTimeCreated"].ToString();
                    }
                    if (tableHasTimeModifiedField)
                    {
                        qbMaxTimeModified = row["MaxTimeModified"].ToString();
                    }
                    if (specialTable)
                    {
                        qbMinTimeCreated = row["MinTimeCreated"].ToString();
                    }
                    if (specialTable)
                    {
                        qbMaxTimeCreated = row["MaxTimeCreated"].ToString();
                    }
                    if (specialTable)
                    {
                        qbMaxTimeModified = row["MaxTimeModified"].ToString();
                    }
                }
                // Aggregates over an empty table come back as DBNull, whose ToString is "", so
                // IsDate fails and 01/01/1900 is used instead.
                if (tableHasTimeModifiedField || specialTable)
                {
                    if (!Information.IsDate(qbMinTimeCreated))
                    {
                        qbMinTimeCreated = "01/01/1900";
                    }
                    // The from-date is kept as a string and then formatted twice, once with
                    // BeginningOfDay and once with None, both in StandardDate style.
                    _QBFromDate = Conversions.ToString(Conversions.ToDate(qbMinTimeCreated));
                    _QBFromDateString = ConvertDateToQBDateString(Conversions.ToDate(_QBFromDate), BeginingOrEndingOfDay.BeginningOfDay, DateFormatStyle.StandardDate);
                    _QBFromTimeStampString = ConvertDateToQBDateString(Conversions.ToDate(_QBFromDate), BeginingOrEndingOfDay.None, DateFormatStyle.StandardDate);
                    if (!Information.IsDate(qbMaxTimeCreated))
                    {
                        qbMaxTimeCreated = "01/01/1900";
                    }
                    _QBMaxCreatedDate = Conversions.ToDate(qbMaxTimeCreated);
                    if (!Information.IsDate(qbMaxTimeModified))
                    {
                        qbMaxTimeModified = "01/01/1900";
                    }
                    // The QB to-date is the latest TimeModified, or the latest TxnDate for
                    // ReceivePaymentToDeposit, not the latest creation time.
                    _QBToDate = Conversions.ToDate(qbMaxTimeModified);
                    _QBToDateString = ConvertDateToQBDateString(_QBToDate, BeginingOrEndingOfDay.EndOfDay, DateFormatStyle.StandardDate);
                    _QBToTimeStampString = ConvertDateToQBDateString(_QBToDate, BeginingOrEndingOfDay.EndOfDay, DateFormatStyle.DateTimeStamp);
                }
                // The same query runs on SQL Server, and recordCount now holds the SQL count.
                table = server.GetDataTable(query);
                foreach (DataRow sqlRow in table.Rows)
                {
                    recordCount = sqlRow["RecordCount"].ToString();
                    if (tableHasTimeModifiedField)
                    {
                        sqlMinTimeCreated = sqlRow["MinTimeCreated"].ToString();
                    }
                    if (tableHasTimeModifiedField)
                    {
                        sqlMaxTimeCreated = sqlRow["MaxTimeCreated"].ToString();
                    }
                    if (tableHasTimeModifiedField)
                    {
                        sqlMaxTimeModified = sqlRow["MaxTimeModified"].ToString();
                    }
                    if (specialTable)
                    {
                        sqlMinTimeCreated = sqlRow["MinTimeCreated"].ToString();
                    }
                    if (specialTable)
                    {
                        sqlMaxTimeCreated = sqlRow["MaxTimeCreated"].ToString();
                    }
                    if (specialTable)
                    {
                        sqlMaxTimeModified = sqlRow["MaxTimeModified"].ToString();
                    }
                }
                // When the SQL table is empty, each missing SQL date is seeded from the QB
                // earliest creation time. With a QB minimum of D, the SQL from-date, max-created
                // and to-date all become D, and the timestamp at the end is derived from D.
                if (Conversions.ToInteger(recordCount) == 0)
                {
                    if (tableHasTimeModifiedField || specialTable)
                    {
                        if (Operators.CompareString(sqlMinTimeCreated, "", false) == 0)
                        {
                            sqlMinTimeCreated = Conversions.ToString(Conversions.ToDate(qbMinTimeCreated));
                        }
                        if (Operators.CompareString(sqlMaxTimeCreated, "", false) == 0)
                        {
                            sqlMaxTimeCreated = Conversions.ToString(Conversions.ToDate(qbMinTimeCreated));
                        }
                        if (Operators.CompareString(sqlMaxTimeModified, "", false) == 0)
                        {
                            sqlMaxTimeModified = Conversions.ToString(Conversions.ToDate(qbMinTimeCreated));
                        }
                        qbMinTimeCreated = sqlMinTimeCreated;
                        qbMaxTimeCreated = sqlMinTimeCreated;
                    }
                }
                // This is only reached if both queries succeeded; after an exception,
                // _SQLTotalRecordCount keeps whatever value it had before.
                _SQLTotalRecordCount = Conversions.ToInteger(recordCount);
                if (tableHasTimeModifiedField || specialTable)
                {
                    if (!Information.IsDate(sqlMinTimeCreated))
                    {
                        sqlMinTimeCreated = "01/01/1900";
                    }
                    // The SQL from-date comes from sqlMinTimeCreated. After the empty-table branch
                    // above, it matches qbMinTimeCreated.
                    _SQLFromDate = Conversions.ToString(Conversions.ToDate(sqlMinTimeCreated));
                    // The SQL side is formatted differently from the QB side: a culture short date
                    // through FormatDateTime and ConvertDateToTimeStamp with 0, instead of
                    // ConvertDateToQBDateString.
                    _SQLFromDateString = Strings.FormatDateTime(Conversions.ToDate(_SQLFromDate), DateFormat.ShortDate).ToString();
                    _SQLFromTimeStampString = ConvertDateToTimeStamp(Conversions.ToDate(_SQLFromDate), 0);
                    if (!Information.IsDate(sqlMaxTimeCreated))
                    {
                        sqlMaxTimeCreated = "01/01/1900";
                    }
                    _SQLMaxCreatedDate = Conversions.ToDate(sqlMaxTimeCreated);
                    if (!Information.IsDate(sqlMaxTimeModified))
                    {
                        sqlMaxTimeModified = "01/01/1900";
                    }
                    _SQLToDate = Conversions.ToDate(sqlMaxTimeModified);
                    _SQLToDateString = Strings.FormatDateTime(_SQLToDate, DateFormat.ShortDate).ToString();
                    _SQLToTimeStampString = ConvertDateToTimeStamp(_SQLToDate, 0);
                    // The second argument 1 is the same one
                    // GetMaxTimeStampModifiedFromSQLTablePlusOneSecond uses; BuildWhereClause
                    // reads this field to start the next incremental pull.
                    _MaxTimeModifiedTimeStampFromSQL = ConvertDateToTimeStamp(_SQLToDate, 1);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Logged errors carry the query text after a line break so the failing SQL can be
                // seen in the log.
                if (Operators.CompareString(_NameOfTable, "ItemAssembliesCanBuild", false) != 0)
                {
                    WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString() + "\r\n" + query);
                }
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Resets both clauses, then fills them only for tables with TimeModified and a non-empty
        /// _MaxTimeModifiedTimeStampFromSQL, because VB comparison treats null and "" alike. With
        /// timestamp T the QB clause is " WHERE  TimeModified &gt;= T" and the SQL one is " WHERE
        /// &lt;ColumnName&gt; &gt;= T". T is inserted unquoted, exactly as ConvertDateToTimeStamp
        /// produced it.
        /// </summary>
        private void BuildWhereClause(string ColumnName)
        {
            try
            {
                _QBWhere = "";
                _SQLWhere = "";
                if (TableHasTimeModifiedField(_NameOfTable))
                {
                    if (Operators.CompareString(_MaxTimeModifiedTimeStampFromSQL, null, false) != 0)
                    {
                        _QBWhere = " WHERE  TimeModified >= " + _MaxTimeModifiedTimeStampFromSQL;
                    }
                    if (Operators.CompareString(_MaxTimeModifiedTimeStampFromSQL, null, false) != 0)
                    {
                        _SQLWhere = " WHERE  " + ColumnName + " >= " + _MaxTimeModifiedTimeStampFromSQL;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Makes a quoted SQL literal: single quotes are doubled, the result is trimmed, then
        /// wrapped in quotes with a leading space, so "it's " becomes " 'it''s'". If anything
        /// throws, the input comes back unquoted.
        /// </summary>
        internal string SQLText(string sText)
        {
            string result = sText;
            try
            {
                result = " '" + Strings.Trim(Strings.Replace(sText, "'", "''")) + "'";
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                ProjectData.ClearProjectError();
            }
            return result;
        }

        /// <summary>
        /// Publishes a status message to the event list box, then loads _SQLSelect, bracket-quoted
        /// for SQL Server, into _SQLDataTable. On failure _SQLDataTable keeps its previous
        /// contents.
        /// </summary>
        private void GetSQLData()
        {
            SQLServer server = new SQLServer
            {
                ConnectionString = _SQLConnectionString
            };
            server.InitializeLogging(_BitFactoryLogFilePath);
            try
            {
                _CurrentEvent = "Retrieving SQL Server Data";
                _InstanceAction = "Retrieving SQL Server Data";
                UpdateEventListBox(_InstanceAction);
                _SQLDataTable = server.GetDataTable(FixSQLServerReservedWordFieldName(_SQLSelect));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                ProjectData.ClearProjectError();
            }
            finally
            {
                server = null;
            }
        }

        /// <summary>
        /// The SQL Server counterpart of FixODBCReservedWordFieldName: it uses brackets instead of
        /// double quotes and also quotes Name, but only when Name is followed by a comma, so "
        /// Name," becomes " [Name]," while " Name " is left alone.
        /// </summary>
        private string FixSQLServerReservedWordFieldName(string SQLText)
        {
            string result = SQLText;
            try
            {
                string sQuery = SQLText;
                result = sQuery;
                if (Strings.InStr(sQuery, "", Microsoft.VisualBasic.CompareMethod.Binary) != 0)
                {
                    sQuery = Strings.Replace(sQuery, "", "");
                }
                if (Strings.InStr(sQuery, " Desc,", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                {
                    sQuery = Strings.Replace(sQuery, " Desc,", " [Desc],");
                }
                if (Strings.InStr(sQuery, " Desc ", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                {
                    sQuery = Strings.Replace(sQuery, " Desc ", " [Desc] ");
                }
                if (Strings.InStr(sQuery, " Memo,", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                {
                    sQuery = Strings.Replace(sQuery, " Memo,", " [Memo],");
                }
                if (Strings.InStr(sQuery, " Memo ", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                {
                    sQuery = Strings.Replace(sQuery, " Memo ", " [Memo] ");
                }
                if (Strings.InStr(sQuery, " Name,", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                {
                    sQuery = Strings.Replace(sQuery, " Name,", " [Name],");
                }
                result = sQuery;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                ProjectData.ClearProjectError();
            }
            return result;
        }

        /// <summary>
        /// Reads MAX(TimeModified) from the SQL table and converts it with the second argument 1.
        /// When the value is not a date, for example on an empty table, 01/01/1900 is converted
        /// instead. The result is "" only if an exception occurs.
        /// </summary>
        internal string GetMaxTimeStampModifiedFromSQLTablePlusOneSecond()
        {
            string timeStamp = "";
            try
            {
                SQLServer server = new SQLServer
                {
                    ConnectionString = _SQLConnectionString
                };
                server.InitializeLogging(_BitFactoryLogFilePath);
                // The table name is passed as it is held in _NameOfTable, with or without braces.
                string dateString = server.DBLookup("MAX(TimeModified)", _NameOfTable, "", "", true);
                if (Information.IsDate(dateString))
                {
                    timeStamp = ConvertDateToTimeStamp(Conversions.ToDate(dateString), 1);
                    return timeStamp;
                }
                timeStamp = ConvertDateToTimeStamp(Conversions.ToDate("01/01/1900"), 1);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                ProjectData.ClearProjectError();
            }
            finally
            {
                oSQL = null;
            }
            return timeStamp;
        }

        /// <summary>
        /// Asks SQLServer to count the table by its unbraced name, then reads the result from the
        /// server's RecordCount property. The initial -1 is returned if that throws.
        /// </summary>
        internal int GetRecordCountFromSQLTable()
        {
            int recordCount = -1;
            try
            {
                SQLServer server = new SQLServer
                {
                    ConnectionString = _SQLConnectionString
                };
                server.InitializeLogging(_BitFactoryLogFilePath);
                server.GetRecordCountForTables(RemoveBracesFromTableName());
                recordCount = server.RecordCount;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                ProjectData.ClearProjectError();
            }
            finally
            {
                oSQL = null;
            }
            return recordCount;
        }

        /// <summary>
        /// Empties the table with TRUNCATE. The return value is 0 when the call succeeds and -1
        /// when it fails.
        /// </summary>
        internal int DeleteAllRecordsFromSQLTable()
        {
            int result = -1;
            SQLServer server = new SQLServer
            {
                ConnectionString = _SQLConnectionString
            };
            server.InitializeLogging(_BitFactoryLogFilePath);
            try
            {
                _InstanceAction = "DeleteAllRecordsFromSQLTable(" + AddBracesToTableName() + ") Function Executing";
                UpdateEventListBox(_InstanceAction);
                // TRUNCATE uses the braced name; result becomes 0 only after ExecuteNonQuery
                // returns without throwing.
                server.ExecuteNonQuery("TRUNCATE TABLE " + AddBracesToTableName());
                result = 0;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                ProjectData.ClearProjectError();
            }
            finally
            {
                server = null;
            }
            return result;
        }

        /// <summary>
        /// Copies all rows into a new table with SELECT INTO, but only when the SQL table has rows.
        /// The result is true both after a copy and when the table was empty, and false only when
        /// an exception occurs.
        /// </summary>
        internal bool BackupSQLTable()
        {
            bool backedUp = false;
            SQLServer server = new SQLServer
            {
                ConnectionString = _SQLConnectionString
            };
            server.InitializeLogging(_BitFactoryLogFilePath);
            try
            {
                _InstanceAction = "BackupSQLTableBackupSQLTable(" + _NameOfTable + ") Function Executing";
                UpdateEventListBox(_InstanceAction);
                // The count is read with the unbraced table name, like the backup name below.
                server.GetRecordCountForTables(RemoveBracesFromTableName());
                if (server.RecordCount > 0)
                {
                    // The backup name is the unbraced table name plus "_Backup_" plus
                    // GetDateTimeString of the current time, so each run creates a separate table,
                    // while the source is read by its braced name.
                    server.ExecuteNonQuery("SELECT * INTO " + RemoveBracesFromTableName() + "_Backup_" + GetDateTimeString(DateAndTime.Now) + " FROM " + AddBracesToTableName());
                }
                backedUp = true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                ProjectData.ClearProjectError();
            }
            finally
            {
                server = null;
            }
            return backedUp;
        }

        /// <summary>
        /// Decides from the QB and SQL totals and the passed count whether a deep scan is needed,
        /// and stops at the first branch that matches. For example, QB 1000, SQL 400 and a count of
        /// 500 give 600 &gt; 500, so the answer is true. With QB 120000, SQL 60000 and a count of
        /// 80000, the early branches fail and SQL is not zero, but 120000 - 50000 = 70000 &gt;
        /// 60000, so the last branch returns true. An exception returns false.
        /// </summary>
        internal bool DeepScanIsRequired(int DataTableRecordCount)
        {
            bool deepScanRequired = false;
            try
            {
                // The difference is positive when QB holds more rows than SQL.
                int recordDifference = _QBTotalRecordCount - _SQLTotalRecordCount;
                if (recordDifference > DataTableRecordCount)
                {
                    _InstanceAction = "A DEEP SCAN IS REQUIRED ON " + _NameOfTable;
                    UpdateEventListBox(_InstanceAction);
                    deepScanRequired = true;
                }
                else if (Math.Abs((int)(_QBTotalRecordCount - _SQLTotalRecordCount)) > DataTableRecordCount)
                {
                    _InstanceAction = "A DEEP SCAN IS REQUIRED ON " + _NameOfTable;
                    UpdateEventListBox(_InstanceAction);
                    deepScanRequired = true;
                }
                else if ((recordDifference > 0) && ((recordDifference > DataTableRecordCount) && ((recordDifference - DataTableRecordCount) > DataTableRecordCount)))
                {
                    _InstanceAction = "A DEEP SCAN IS REQUIRED ON " + _NameOfTable;
                    UpdateEventListBox(_InstanceAction);
                    deepScanRequired = true;
                }
                else if ((_SQLTotalRecordCount == 0) && (DataTableRecordCount <= _RecordCountThreshold))
                {
                    deepScanRequired = false;
                }
                else if ((_QBTotalRecordCount - _RecordCountThreshold) > _SQLTotalRecordCount)
                {
                    deepScanRequired = true;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                ProjectData.ClearProjectError();
            }
            return deepScanRequired;
        }

        /// <summary>
        /// Sets default state for a sync run. _RecordCountThreshold of 50000 feeds
        /// DeepScanIsRequired, and _DaysBack and _DeepScanDaysBack both start at 30.
        /// </summary>
        public Invoice()
        {
            disposed = false;
            // The date parts are joined with zero padding. Month 3 and day 5 come out as the
            // year followed by "0305".
            dateToday = Strings.Format(DateAndTime.Now, "yyyyMMdd");
            // Hour and minute are joined without padding, so 9:05 gives "95" and 14:30 gives
            // "1430".
            StartTime = Conversions.ToString(DateAndTime.DatePart(DateInterval.Hour, DateAndTime.Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1)) + Conversions.ToString(DateAndTime.DatePart(DateInterval.Minute, DateAndTime.Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1));
            LogToFile = false;
            // Both connection string fields get fixed values here, while the SQL methods above
            // connect through _SQLConnectionString instead.
            cnSQL = "Data Source=db-host.example;Initial Catalog=QB2023;User ID=sa;Password=<password>;";
            cnBELNELIX = "Driver={BELNELIX Driver for QuickBooks};DFQ=D:\\SampleCo\\QuickBooksFiles\\Client\\Company.qbw;SERVER=BELNELIX;OptimizerDBFolder=D:\\SampleCo\\SELVETIA\\SELVETIA\\bin\\Debug\\OPTIMIZER\\;OptimizerSyncAfterUpdate=Y;SyncFromOtherTables=N;IAppReadOnly=Y;OpenMode=F;OpenMode=OptimizerAllowDirtyReads=D;IteratorChunkSize=20000";
            _SQLSelectOriginal = "";
            _SQLSelect = "";
            _QBSelect = "";
            _QBWhere = "";
            Logger = null;
            _BitFactoryLogFilePath = "";
            _BitFactoryLogFileName = "";
            _SQLSelectStatement = "";
            _SQLInsertStatement = "";
            _SQLInsertValuesStatement = "";
            _iDeleted = 0;
            _iInserted = 0;
            _QBTableRecordCount = 0;
            _QBQueryRecordCount = 0;
            _QBTotalRecordCount = 0;
            _QBFromDate = "";
            _QBFromDateString = "";
            _QBFromTimeStampString = "";
            _QBToDateString = "";
            _QBToTimeStampString = "";
            _qbDays = "";
            _qbMonths = "";
            _qbYears = "";
            _DaysBack = 30;
            _DeepScanRecordsInsertedCount = 0;
            _RecordCountThreshold = 50000;
            _DeepScanDaysBack = 30;
            _CompanyName = "";
            _NameOfTable = "";
            _CurrentEvent = "";
            _SyncActionBeingExecuted = "";
            _PointOfSale = "";
            _InstanceAction = "";
            // Starting with "" makes BuildWhereClause leave both WHERE clauses empty until
            // GetRecordCountAndTimeDataFromSQLandQBTable stores a timestamp.
            _MaxTimeModifiedTimeStampFromSQL = "";
            oSQL = null;
            _SQLTotalRecordCount = 0;
            _SQLFromDate = "";
            _SQLFromDateString = "";
            _SQLFromTimeStampString = "";
            _SQLToDateString = "";
            _SQLToTimeStampString = "";
            _iInsertedToRemoveCount = 0;
        }
    }
}
