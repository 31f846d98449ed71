/*
 * Compares a table reached through oODBC (the QB side) with its SQL Server copy, and keeps that
 * copy up to date. GetRecordCountAndTimeDataFromSQLandQBTable runs one aggregate query on both
 * sides and stores row counts and earliest and latest created and modified dates in shared fields.
 * BuildWhereClause turns _MaxTimeModifiedTimeStampFromSQL into incremental filters, and
 * GetRecordCountFromQBTable then counts only the QB rows that the filter in _QBWhere matches.
 * DeepScanIsRequired compares the two stored totals with a batch size to decide whether a full
 * rescan is needed. Other methods read, truncate or back up the SQL table named by _NameOfTable.
 * Most methods log failures through WriteToLogFile and return a default value instead of throwing.
 */
using System;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI.Data;
using System.Data;
using Telerik.WinControls.Enumerations;
using DAL;
using BitFactory.Logging;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
    public partial class Customer : IDisposable
    {
        /// <summary>
        /// Counts the matching rows through oODBC's DBLookup, called late-bound. DBLookup takes a
        /// bare condition, so every "WHERE " is stripped from _QBWhere first: " WHERE  TimeModified
        /// &gt;= X" becomes "  TimeModified &gt;= X".
        /// </summary>
        internal int GetRecordCountFromQBTable()
        {
            int functionReturnValue = 0;

            try
            {
                string strRecordCount = ""; string SQLWhere = "";
                SQLWhere = Strings.Replace(_QBWhere, "WHERE ", "", 1, -1, CompareMethod.Binary);  
                // Strings.Replace returns null when its input is empty, so an empty _QBWhere would
                // otherwise pass null on as the condition.
                if (SQLWhere == null) 
                {
                    SQLWhere = "";
                }
                // CallByName with CallType.Get invokes DBLookup by name with the aggregate, the
                // table, the condition and an empty fourth argument, and the result is turned into
                // a string.
                strRecordCount = Conversions.ToString(Interaction.CallByName(oODBC, "DBLookup", CallType.Get, "Count(*)", _NameOfTable, SQLWhere, ""));
                // An empty lookup result is read as zero rows, not as a failure.
                if (string.IsNullOrEmpty(strRecordCount))
                {
                    strRecordCount = "0";
                }
                // On any failure the result is -1, so a failed count can be told apart from an
                // empty table.
                functionReturnValue = Conversions.ToInteger(strRecordCount);
            }
            catch (Exception e)
            {
                functionReturnValue = -1;
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), e.ToString());
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Puts double quotes around the column names Desc and Memo so the ODBC side does not read
        /// them as keywords. A match needs a leading space and a following comma or space, and is
        /// case-sensitive, so "SELECT Desc, Memo FROM T" becomes "SELECT \"Desc\", \"Memo\" FROM
        /// T".
        /// </summary>
        private string FixODBCReservedWordFieldName(string SQLText)
        {
            string functionReturnValue = SQLText;

            try
            {
                string sQuery = SQLText;
                functionReturnValue = sQuery;
                if (Strings.InStr(sQuery, "", CompareMethod.Binary) != 0)
                {
                    sQuery = Strings.Replace(sQuery, "", "", 1, -1, CompareMethod.Binary);
                }
                // InStr is 1-based and returns 0 when the text is absent, so a result above 0
                // means the token occurs. Replace with start 1 and count -1 changes every
                // occurrence.
                if (Strings.InStr(sQuery, " Desc,", CompareMethod.Binary) > 0)
                {
                    sQuery = Strings.Replace(sQuery, " Desc,", " \"Desc\",", 1, -1, CompareMethod.Binary);
                }
                if (Strings.InStr(sQuery, " Desc ", CompareMethod.Binary) > 0)
                {
                    sQuery = Strings.Replace(sQuery, " Desc ", " \"Desc\" ", 1, -1, CompareMethod.Binary);
                }
                if (Strings.InStr(sQuery, " Memo ", CompareMethod.Binary) > 0)
                {
                    sQuery = Strings.Replace(sQuery, " Memo ", " \"Memo\" ", 1, -1, CompareMethod.Binary);
                }
                if (Strings.InStr(sQuery, " Memo,", CompareMethod.Binary) > 0)
                {
                    sQuery = Strings.Replace(sQuery, " Memo,", " \"Memo\",", 1, -1, CompareMethod.Binary);
                }
                functionReturnValue = sQuery;
            }
            catch (Exception e)
            {
                // If an exception is thrown, the result is the unchanged input set before the try,
                // and any partial replacements are lost.
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), e.ToString());
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Fills the QB and SQL totals and date-range fields by running the same SQL text first
        /// through oODBC and then against SQL Server. Both sides therefore share one table name and
        /// one set of column aliases.
        /// </summary>
        private void GetRecordCountAndTimeDataFromSQLandQBTable()
        {
            DataTable dt = null;

            SQLServer oSQL = new SQLServer();
            oSQL.ConnectionString = _SQLConnectionString;
            oSQL.InitializeLogging(_BitFactoryLogFilePath);

            var SQLText = ""; string strMinCreated = "";
            string strMaxCreated = ""; var strMaxTimeModified = "";
            var strRecordCount = ""; string NameOfTable = ""; string sMinCreated = null; string sMaxCreated = null; string sMaxModified = null;
            // The braced name goes into the query text. _NameOfTable itself is used for the name
            // comparisons below, so those comparisons test both forms.
            NameOfTable = AddBracesToTableName();

            // Whether TimeModified exists decides whether date aggregates are queried at all.
            bool blnTimeModifiedIsPresent = true; blnTimeModifiedIsPresent = TableHasTimeModifiedField(_NameOfTable);

            bool blnTxnDateISPresent = false;

            if (blnTimeModifiedIsPresent == true)
            {
                // An aggregate query with no GROUP BY returns one row. The three date aliases are
                // what the row-reading code below expects.
                SQLText = "SELECT COUNT(*) AS RecordCount, Min(TimeCreated) AS MinTimeCreated, Max(TimeCreated) AS MaxTimeCreated, Max(TimeModified) AS MaxTimeModified FROM " + NameOfTable;
            }
            else
            {
                // This table has no TimeModified, so TxnDate fills all three date aliases and the
                // same reading code works. The name is checked with and without brackets because
                // _NameOfTable may hold either.
                if (string.Compare(_NameOfTable, "[ReceivePaymentToDeposit]", false) == 0 | string.Compare(_NameOfTable, "ReceivePaymentToDeposit", false) == 0)
                {
                    SQLText = "SELECT COUNT(*) AS RecordCount, Min(TxnDate) AS MinTimeCreated, Max(TxnDate) AS MaxTimeCreated, Max(TxnDate) AS MaxTimeModified FROM " + NameOfTable;
                    blnTxnDateISPresent = true;
                }
                else if (string.Compare(_NameOfTable, "ItemAssembliesCanBuild", false) == 0 | string.Compare(_NameOfTable, "[ItemAssembliesCanBuild]", false) == 0)
                {
                    // Count only. The date fields are left as they were, and the catch below does
                    // not log failures for this table.
                    SQLText = "SELECT COUNT(*) AS RecordCount FROM " + NameOfTable;
                    blnTxnDateISPresent = false;
                }
                else
                {
                    // Any other table without TimeModified gets a count only, so no date field is
                    // updated for it.
                    SQLText = "SELECT COUNT(*) AS RecordCount FROM " + NameOfTable;
                }
            }

            try
            {
                DataTable oTable = default;
                // GetDataTable is called late-bound on oODBC with the query text as its only
                // argument.
                oTable = (DataTable) Interaction.CallByName(oODBC, "GetDataTable", CallType.Get, SQLText);
                // The loop sees the single aggregate row. The TimeModified and TxnDate flags
                // decide which date columns are read, because count-only queries have no such
                // columns.
                foreach (DataRow oRow in oTable.Rows)
                {
                    strRecordCount = oRow["RecordCount"].ToString();
                    _QBTotalRecordCount = Conversions.ToInteger(strRecordCount);
                    if (blnTimeModifiedIsPresent == true)
                    {
                        sMinCreated = oRow["MinTimeCreated"].ToString();
                    }

                    if (blnTimeModifiedIsPresent == true)
                    {
                        sMaxCreated = oRow["MaxTimeCreated"].ToString();
                    }

                    if (blnTimeModifiedIsPresent == true)
                    {
                        sMaxModified = oRow["MaxTimeModified"].ToString();
                    }

                    if (blnTxnDateISPresent == true)
                    {
                        sMinCreated = oRow["MinTimeCreated"].ToString();
                    }

                    if (blnTxnDateISPresent == true)
                    {
                        sMaxCreated = oRow["MaxTimeCreated"].ToString();
                    }

                    if (blnTxnDateISPresent == true)
                    {
                        sMaxModified = oRow["MaxTimeModified"].ToString();
                    }

                }

                // Dates are processed only when one of the two date-bearing queries ran.
                if (blnTimeModifiedIsPresent == true | blnTxnDateISPresent == true)
                {
                    // MIN and MAX over an empty table give DBNull, whose text is empty and is not
                    // a date. Such values, and any other value that is not a date, become
                    // 01/01/1900.
                    if (!Microsoft.VisualBasic.Information.IsDate(sMinCreated))
                    {
                        sMinCreated = "01/01/1900";
                    }

                    // _QBFromDate is kept as a string and parsed again for both formatted forms.
                    // The from date uses the beginning of the day and the to date uses the end of
                    // the day, so the range covers whole days.
                    _QBFromDate = Conversions.ToString(Conversions.ToDate(sMinCreated));
                    _QBFromDateString = ConvertDateToQBDateString(Conversions.ToDate(_QBFromDate), BeginingOrEndingOfDay.BeginningOfDay, DateFormatStyle.StandardDate);
                    _QBFromTimeStampString = ConvertDateToQBDateString(Conversions.ToDate(_QBFromDate), BeginingOrEndingOfDay.NoOption, DateFormatStyle.StandardDate);

                    if (!Microsoft.VisualBasic.Information.IsDate(sMaxCreated))
                    {
                        sMaxCreated = "01/01/1900";
                    }

                    _QBMaxCreatedDate = Conversions.ToDate(sMaxCreated);

                    if (!Microsoft.VisualBasic.Information.IsDate(sMaxModified))
                    {
                        sMaxModified = "01/01/1900";
                    }

                    _QBToDate = Conversions.ToDate(sMaxModified);
                    _QBToDateString = ConvertDateToQBDateString(_QBToDate, BeginingOrEndingOfDay.EndOfDay, DateFormatStyle.StandardDate);
                    _QBToTimeStampString = ConvertDateToQBDateString(_QBToDate, BeginingOrEndingOfDay.EndOfDay, DateFormatStyle.DateTimeStamp);
                }

                // The same query text now runs against SQL Server, so the column aliases read
                // below match the QB read above.
                dt = oSQL.GetDataTable(SQLText);
                foreach (DataRow oRow in dt.Rows)
                {
                    strRecordCount = oRow["RecordCount"].ToString();
                    if (blnTimeModifiedIsPresent == true)
                    {
                        strMinCreated = oRow["MinTimeCreated"].ToString();
                    }

                    if (blnTimeModifiedIsPresent == true)
                    {
                        strMaxCreated = oRow["MaxTimeCreated"].ToString();
                    }

                    if (blnTimeModifiedIsPresent == true)
                    {
                        strMaxTimeModified = oRow["MaxTimeModified"].ToString();
                    }

                    if (blnTxnDateISPresent == true)
                    {
                        strMinCreated = oRow["MinTimeCreated"].ToString();
                    }

                    if (blnTxnDateISPresent == true)
                    {
                        strMaxCreated = oRow["MaxTimeCreated"].ToString();
                    }

                    if (blnTxnDateISPresent == true)
                    {
                        strMaxTimeModified = oRow["MaxTimeModified"].ToString();
                    }

                }

                // When the SQL table is empty, its date strings are blank and are filled from the
                // QB minimum created date. That value was already made a valid date above, so the
                // SQL range starts where the QB data starts.
                if (Conversions.ToInteger(strRecordCount) == 0)
                {
                    if (blnTimeModifiedIsPresent == true | blnTxnDateISPresent == true)
                    {
                        if (string.Compare(strMinCreated, "", false) == 0)
                        {
                            strMinCreated = Conversions.ToString(Conversions.ToDate(sMinCreated));
                        }

                        if (string.Compare(strMaxCreated, "", false) == 0)
                        {
                            strMaxCreated = Conversions.ToString(Conversions.ToDate(sMinCreated));
                        }

                        if (string.Compare(strMaxTimeModified, "", false) == 0)
                        {
                            strMaxTimeModified = Conversions.ToString(Conversions.ToDate(sMinCreated));
                        }

                        sMinCreated = strMinCreated;
                        sMaxCreated = strMinCreated;
                    }
                }

                // This total is what DeepScanIsRequired compares against _QBTotalRecordCount.
                _SQLTotalRecordCount = Conversions.ToInteger(strRecordCount);
                if (blnTimeModifiedIsPresent == true | blnTxnDateISPresent == true)
                {
                    if (!Microsoft.VisualBasic.Information.IsDate(strMinCreated))
                    {
                        strMinCreated = "01/01/1900";
                    }

                    _SQLFromDate = Conversions.ToString(Conversions.ToDate(strMinCreated));
                    // FormatDateTime with ShortDate follows the current culture, while the
                    // timestamp forms come from ConvertDateToTimeStamp.
                    _SQLFromDateString = Strings.FormatDateTime(Conversions.ToDate(_SQLFromDate), DateFormat.ShortDate).ToString();
                    _SQLFromTimeStampString = ConvertDateToTimeStamp(Conversions.ToDate(_SQLFromDate), 0);
                    if (!Microsoft.VisualBasic.Information.IsDate(strMaxCreated))
                    {
                        strMaxCreated = "01/01/1900";
                    }

                    _SQLMaxCreatedDate = Conversions.ToDate(strMaxCreated);
                    if (!Microsoft.VisualBasic.Information.IsDate(strMaxTimeModified))
                    {
                        strMaxTimeModified = "01/01/1900";
                    }

                    _SQLToDate = Conversions.ToDate(strMaxTimeModified);
                    _SQLToDateString = Strings.FormatDateTime(_SQLToDate, DateFormat.ShortDate).ToString();
                    _SQLToTimeStampString = ConvertDateToTimeStamp(_SQLToDate, 0);
                    // The second argument 1 is the same one
                    // GetMaxTimeStampModifiedFromSQLTablePlusOneSecond passes. BuildWhereClause
                    // reads this field to build both incremental filters.
                    _MaxTimeModifiedTimeStampFromSQL = ConvertDateToTimeStamp(_SQLToDate, 1);
                }
            }
            catch (Exception e)
            {
                // Fields set before the exception keep their new values. The query text is added
                // to the log to help trace the failure.
                if (string.Compare(_NameOfTable, "ItemAssembliesCanBuild", false) != 0)
                {
                    WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), e.ToString() + "\r\n" + SQLText);
                }
            }
        }

        /// <summary>
        /// Builds the incremental filters used on the next read. The QB filter always tests
        /// TimeModified, while the SQL filter tests the column passed in, for example " WHERE
        /// TimeModified &gt;= &lt;timestamp&gt;". The timestamp is joined in as-is, so its text
        /// must already be a valid literal for both sides.
        /// </summary>
        private void BuildWhereClause(string ColumnName)
        {
            try
            {
                // Both filters are cleared first, so a table without TimeModified, or with no SQL
                // timestamp yet, is read in full instead of reusing the previous table's filter.
                _QBWhere = "";
                _SQLWhere = "";
                bool Exists = TableHasTimeModifiedField(_NameOfTable);
                if (Exists == true)
                {
                    if (!string.IsNullOrEmpty(_MaxTimeModifiedTimeStampFromSQL))
                    {
                        _QBWhere = " WHERE  TimeModified >= " + _MaxTimeModifiedTimeStampFromSQL;
                    }

                    if (!string.IsNullOrEmpty(_MaxTimeModifiedTimeStampFromSQL))
                    {
                        _SQLWhere = " WHERE  " + ColumnName + " >= " + _MaxTimeModifiedTimeStampFromSQL;
                    }
                }
            }
            catch (Exception e)
            {
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), e.ToString());
            }
        }

        /// <summary>
        /// Turns text into a quoted SQL string literal by doubling each single quote, trimming,
        /// then wrapping in quotes after a leading space: "O'Neil " becomes " 'O''Neil'". On
        /// failure the input is returned unquoted.
        /// </summary>
        internal string SQLText(string sText)
        {
            string functionReturnValue = sText;
            try
            {
                functionReturnValue = " '" + Strings.Trim(Strings.Replace(sText, "'", "''", 1, -1, CompareMethod.Binary)) + "'";
            }
            catch (Exception e)
            {
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), e.ToString());
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Loads the full result of _SQLSelect from SQL Server into _SQLDataTable after the bracket
        /// fix for reserved column names. On failure _SQLDataTable keeps its earlier value.
        /// </summary>
        private void GetSQLData()
        {
            SQLServer oSQL = new SQLServer();
            oSQL.ConnectionString = _SQLConnectionString;
            oSQL.InitializeLogging(_BitFactoryLogFilePath);
            try
            {
                // The status is stored in both fields before it is shown, so other code reading
                // _CurrentEvent sees the same step.
                _CurrentEvent = Retrieving_SQL_Server_Data;
                _InstanceAction = Retrieving_SQL_Server_Data;
                UpdateEventListBox(_InstanceAction);
                _SQLDataTable = oSQL.GetDataTable(FixSQLServerReservedWordFieldName(_SQLSelect));
            }
            catch (Exception e)
            {
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), e.ToString());
            }
            finally
            {
                oSQL = null;
            }
        }

        /// <summary>
        /// Does the same job as FixODBCReservedWordFieldName but uses square brackets and also
        /// covers Name before a comma. For example "SELECT Name, Desc FROM T" becomes "SELECT
        /// [Name], [Desc] FROM T". Matching is case-sensitive and needs a leading space.
        /// </summary>
        private string FixSQLServerReservedWordFieldName(string SQLText)
        {
            string functionReturnValue = SQLText;

            try
            {
                string SQLText2 = SQLText;
                functionReturnValue = SQLText2;
                if (Strings.InStr(SQLText2, "", CompareMethod.Binary) != 0)
                {
                    SQLText2 = Strings.Replace(SQLText2, "", "", 1, -1, CompareMethod.Binary);
                }

                if (Strings.InStr(SQLText2, " Desc,", CompareMethod.Binary) > 0)
                {
                    SQLText2 = Strings.Replace(SQLText2, " Desc,", " [Desc],", 1, -1, CompareMethod.Binary);
                }

                if (Strings.InStr(SQLText2, " Desc ", CompareMethod.Binary) > 0)
                {
                    SQLText2 = Strings.Replace(SQLText2, " Desc ", " [Desc] ", 1, -1, CompareMethod.Binary);
                }

                if (Strings.InStr(SQLText2, " Memo,", CompareMethod.Binary) > 0)
                {
                    SQLText2 = Strings.Replace(SQLText2, " Memo,", " [Memo],", 1, -1, CompareMethod.Binary);
                }

                if (Strings.InStr(SQLText2, " Memo ", CompareMethod.Binary) > 0)
                {
                    SQLText2 = Strings.Replace(SQLText2, " Memo ", " [Memo] ", 1, -1, CompareMethod.Binary);
                }

                if (Strings.InStr(SQLText2, " Name,", CompareMethod.Binary) > 0)
                {
                    SQLText2 = Strings.Replace(SQLText2, " Name,", " [Name],", 1, -1, CompareMethod.Binary);
                }

                functionReturnValue = SQLText2;
            }
            catch (Exception e)
            {
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), e.ToString());
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Reads MAX(TimeModified) of the SQL table with no condition and turns it into a timestamp
        /// with option 1. An empty table gives no date, so the result is based on 01/01/1900. An
        /// exception gives an empty string.
        /// </summary>
        internal string GetMaxTimeStampModifiedFromSQLTablePlusOneSecond()
        {
            string functionReturnValue = "";
            try
            {
                SQLServer oSQL = new SQLServer();
                oSQL.ConnectionString = _SQLConnectionString;
                oSQL.InitializeLogging(_BitFactoryLogFilePath);
                // The final true is passed to DBLookup together with an empty condition and an
                // empty fourth argument.
                var sMaxTimeModified = oSQL.DBLookup("MAX(TimeModified)", _NameOfTable, "", "", true);
                if (Information.IsDate(sMaxTimeModified))
                {
                    functionReturnValue = ConvertDateToTimeStamp(Conversions.ToDate(sMaxTimeModified), 1);
                }
                else
                {
                    functionReturnValue = ConvertDateToTimeStamp(Conversions.ToDate("01/01/1900"), 1);
                }
            }
            catch (Exception e)
            {
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), e.ToString());
            }
            finally
            {
                oSQL = null;
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Starts at -1 so that a failure can be told apart from an empty table.
        /// </summary>
        internal int GetRecordCountFromSQLTable()
        {
            int functionReturnValue = -1;
            try
            {
                SQLServer oSQL = new SQLServer();
                oSQL.ConnectionString = _SQLConnectionString;
                oSQL.InitializeLogging(_BitFactoryLogFilePath);
                // GetRecordCountForTables fills the RecordCount property that is read next, and it
                // is given the name without braces.
                oSQL.GetRecordCountForTables(RemoveBracesFromTableName());

                functionReturnValue = oSQL.RecordCount;
            }
            catch (Exception e)
            {
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), e.ToString());
            }
            finally
            {
                oSQL = null;
            }

            return functionReturnValue;
        }

        /// <summary>
        /// TRUNCATE removes every row with no condition. The result is 0 when it ran and -1 when
        /// it failed.
        /// </summary>
        internal int DeleteAllRecordsFromSQLTable()
        {
            int functionReturnValue = -1;

            SQLServer oSQL = new SQLServer();
            oSQL.ConnectionString = _SQLConnectionString;
            oSQL.InitializeLogging(_BitFactoryLogFilePath);
            try
            {
                // The status text and the TRUNCATE use the same braced name.
                _InstanceAction = "DeleteAllRecordsFromSQLTable(" + AddBracesToTableName() + ") Function Executing";
                UpdateEventListBox(_InstanceAction);
                oSQL.ExecuteNonQuery("TRUNCATE TABLE " + AddBracesToTableName());
                functionReturnValue = 0;
            }
            catch (Exception e)
            {
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), e.ToString());
            }
            finally
            {
                oSQL = null;
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Copies the SQL table into a new table named &lt;table&gt;_Backup_ followed by
        /// GetDateTimeString of the current time. SELECT INTO creates that table. The result is
        /// true whether or not rows were copied, and false only when an exception is caught.
        /// </summary>
        internal bool BackupSQLTable()
        {
            bool functionReturnValue = false;

            SQLServer oSQL = new SQLServer();
            oSQL.ConnectionString = _SQLConnectionString;
            oSQL.InitializeLogging(_BitFactoryLogFilePath);
            try
            {
                _InstanceAction = "BackupSQLTableBackupSQLTable(" + _NameOfTable + ") Function Executing";
                UpdateEventListBox(_InstanceAction);

                // The count uses the name with braces removed, like GetRecordCountFromSQLTable.
                oSQL.GetRecordCountForTables(RemoveBracesFromTableName());

                // An empty table is not copied, so no empty backup table is created.
                if (oSQL.RecordCount > 0)
                {
                    oSQL.ExecuteNonQuery("SELECT * INTO " + RemoveBracesFromTableName() + "_Backup_" + GetDateTimeString(DateAndTime.Now) + " FROM " + AddBracesToTableName());
                }

                functionReturnValue = true;
            }
            catch (Exception e)
            {
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), e.ToString());
            }
            finally
            {
                oSQL = null;
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Decides whether a full rescan is needed from the QB and SQL totals and the number of
        /// rows just read. For example, QB 120000, SQL 100000 and batch 5000 give a difference of
        /// 20000, which is above 5000, so the result is true and the status is posted. Checked
        /// subtraction throws on overflow, and the catch then returns false.
        /// </summary>
        internal bool DeepScanIsRequired(int DataTableRecordCount)
        {
            bool functionReturnValue = false;

            try
            {
                int StartingDifference = checked(_QBTotalRecordCount - _SQLTotalRecordCount);
                if (StartingDifference > DataTableRecordCount)
                {
                    _InstanceAction = "A DEEP SCAN IS REQUIRED ON " + _NameOfTable;
                    UpdateEventListBox(_InstanceAction);
                    functionReturnValue = true;
                    return functionReturnValue;
                }

                // This also catches the SQL side being larger. For QB 1000, SQL 5000 and batch 100
                // the difference is -4000, its absolute value 4000 is above 100, and the result is
                // true.
                if (Math.Abs(checked(_QBTotalRecordCount - _SQLTotalRecordCount)) > DataTableRecordCount)
                {
                    _InstanceAction = "A DEEP SCAN IS REQUIRED ON " + _NameOfTable;
                    UpdateEventListBox(_InstanceAction);
                    functionReturnValue = true;
                    return functionReturnValue;
                }

                if (StartingDifference > 0)
                {
                    if (StartingDifference > DataTableRecordCount)
                    {
                        if (checked(StartingDifference - DataTableRecordCount) > DataTableRecordCount)
                        {
                            _InstanceAction = "A DEEP SCAN IS REQUIRED ON " + _NameOfTable;
                            UpdateEventListBox(_InstanceAction);
                            functionReturnValue = true;
                            return functionReturnValue;
                        }
                    }
                }

                // An empty SQL table with a batch no larger than _RecordCountThreshold needs no
                // deep scan.
                if (_SQLTotalRecordCount == 0 & DataTableRecordCount <= _RecordCountThreshold)
                {
                    functionReturnValue = false;
                    return functionReturnValue;
                }

                // QB 60000, SQL 0 and batch 60000 pass every earlier test, but 60000 - 50000 =
                // 10000 > 0, so the result is true, here without a status message.
                if (checked(_QBTotalRecordCount - _RecordCountThreshold) > _SQLTotalRecordCount)
                {
                    functionReturnValue = true;
                    return functionReturnValue;
                }
            }
            catch (Exception e)
            {
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), e.ToString());
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Sets every state field to a known default. Text fields start empty and counts start at
        /// 0, so the methods above never read an unset value.
        /// </summary>
        public Customer()
        {
            disposed = false;
            // The parts are joined with zero padding, so 5 March 2024 gives "20240305", and
            // different dates produce different strings.
            dateToday = Strings.Format(DateAndTime.Now, "yyyyMMdd");
            StartTime = Conversions.ToString(DateAndTime.DatePart(DateInterval.Hour, DateAndTime.Now, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1)) + Conversions.ToString(DateAndTime.DatePart(DateInterval.Minute, DateAndTime.Now, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1));
            LogToFile = false;
            cnSQL = "Data Source=sqlserver.example;Initial Catalog=QB2023;User ID=sa;Password=<password>;";
            cnBELNELIX = "Driver={BELNELIX Driver for QuickBooks};DFQ=D:\\Data\\QuickBooksFiles\\Company\\Company.qbw;SERVER=BELNELIX;OptimizerDBFolder=D:\\Data\\SELVETIA\\SELVETIA\\bin\\Debug\\OPTIMIZER\\;OptimizerSyncAfterUpdate=Y;SyncFromOtherTables=N;IAppReadOnly=Y;OpenMode=F;OpenMode=OptimizerAllowDirtyReads=D;IteratorChunkSize=20000";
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
            // _DaysBack and _DeepScanDaysBack both start at 30.
            _DaysBack = 30;
            _DeepScanRecordsInsertedCount = 0;
            // This is the threshold DeepScanIsRequired uses in its last two tests.
            _RecordCountThreshold = 50000;
            _DeepScanDaysBack = 30;
            _CompanyName = "";
            _NameOfTable = "";
            _CurrentEvent = "";
            _SyncActionBeingExecuted = "";
            _PointOfSale = "";
            _InstanceAction = "";
            // While this is empty, BuildWhereClause builds no filter.
            // GetRecordCountAndTimeDataFromSQLandQBTable fills it from the SQL side.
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
