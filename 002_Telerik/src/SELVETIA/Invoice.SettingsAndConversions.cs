/*
 * Helpers of the Invoice class for reading settings through late-bound calls on oVDB, counting and
 * loading rows through oODBC, formatting values as SQL text, hashing text, and building ODBC {d}
 * and {ts} escape literals for a date range. The methods pass values through shared instance
 * fields: _NameOfTable and _VDBCNFileName select what is looked up. GetDaysBackForTable fills
 * DaysBack, which ConvertDateFromQBDateString reads on its first call to fix _QBFromDate, and all
 * three date converters leave their parts in qbDays, qbMonths and qbYears. Initialize sets the
 * default key and reads the opt-file settings. Most methods catch exceptions, log them through
 * WriteToLogFile and return a default such as "", 0 or DateTime.MinValue.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace SELVETIA
{
    public partial class Invoice : IDisposable
    {
        /// <summary>
        /// Builds the text sintval + "." + Rpad(sTfnum, "0", NumberOfDecimalPlaces). The sign is
        /// kept away from PadDecimalValue: the minus is removed first and put back in front at the
        /// end. An exception inside the try is logged and the method returns "", so on failure
        /// callers get an empty string rather than a number.
        /// </summary>
        internal string FixDecimalValue(string CurrencyValue, int NumberOfDecimalPlaces)
        {
            string returnstr = "";

            string sTfnum = "";

            // Starts at "0" and is passed by ref, so the integer part is whatever PadDecimalValue
            // leaves in it.
            string sintval = "0";

            bool bIsNeg = false;

            string sCntr = CurrencyValue;

            // CompareString treats null and "" alike, so both null and empty input go on as "0".
            if (Operators.CompareString(sCntr, "", false) == 0)
            {
                sCntr = "0";
            }

            // A minus anywhere counts, and every minus is removed. So "5-" and "-5" both come out
            // negative, and "1-2" is handled as negative "12".
            if ((Strings.InStr(sCntr, "-", CompareMethod.Binary) > 0))
            {
                bIsNeg = true;

                sCntr = Strings.Replace(sCntr, "-", "", 1, -1, CompareMethod.Binary);
            }

            try
            {
                PadDecimalValue(sCntr, ref sintval, ref sTfnum);

                sCntr = sintval + "." + Rpad(sTfnum, "0", NumberOfDecimalPlaces);

                if (bIsNeg)
                {
                    sCntr = "-" + sCntr;
                }

                returnstr = sCntr;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                ProjectData.ClearProjectError();
            }

            return returnstr;
        }

        /// <summary>
        /// Empty or null input becomes the literal text NULL, because CompareString equates the
        /// two, so the result can go straight into SQL text. Any other string, including
        /// non-numeric text, is returned unchanged.
        /// </summary>
        internal string FixInt32Value(string Int32Value)
        {
            string returnstr = "";

            try
            {

                if (Operators.CompareString(Int32Value, "", false) == 0)
                {
                    returnstr = "NULL";
                }
                else
                {
                    returnstr = Int32Value;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                ProjectData.ClearProjectError();
            }

            return returnstr;
        }

        /// <summary>
        /// Encodes the text as UTF-16 little-endian bytes (UnicodeEncoding), hashes them with MD5
        /// and returns the 16-byte digest as a 24-character Base64 string. Because of this
        /// encoding, the same characters hashed as UTF-8 give a different result. Null input throws
        /// in GetBytes, is logged, and yields "".
        /// </summary>
        internal string GenerateHash(string SourceText)
        {
            string returnstr = "";

            string returnValue = returnstr;

            try
            {
                var ueEncoding = new UnicodeEncoding();

                byte[] ByteSourceText = ueEncoding.GetBytes(SourceText);

                var md5 = new MD5CryptoServiceProvider();

                byte[] ByteHash = md5.ComputeHash(ByteSourceText);

                returnstr = Convert.ToBase64String(ByteHash).ToString();

                returnValue = returnstr;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                ProjectData.ClearProjectError();
            }

            return returnValue;
        }

        /// <summary>
        /// True only when _QBTotalRecordCount equals the result of GetRecordCountFromSQLTable; a
        /// difference in either direction gives false. There is no try here, so an exception from
        /// the count call reaches the caller.
        /// </summary>
        internal bool RecordCountsMatch()
        {
            bool returnval = true;

            if (_QBTotalRecordCount != GetRecordCountFromSQLTable())
            {
                returnval = false;
            }

            return returnval;
        }

        /// <summary>
        /// The second Collect reclaims objects whose finalizers ran during
        /// WaitForPendingFinalizers, which the first pass could only queue.
        /// </summary>
        private void GCCollect()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// InstantiateLogging runs before GetOptFileSettings, whose catch block writes through
        /// WriteToLogFile. The key set here is only a default that GetPrimaryKeyForTable can
        /// replace.
        /// </summary>
        public void Initialize()
        {
            GCCollect();

            InstantiateLogging();

            _QBTablePrimaryKey = "TxnID";

            GetOptFileSettings();

            IsDeepScanAllowed();
        }

        /// <summary>
        /// Runs "SP_PRIMARYKEYS " followed by _NameOfTable through GetDataTable on oODBC. Each row
        /// overwrites _QBTablePrimaryKey, so with several key columns the last row wins. With no
        /// rows, the previous value stays, such as "TxnID" from Initialize. There is no try here,
        /// so lookup errors reach the caller.
        /// </summary>
        private void GetPrimaryKeyForTable()
        {
            var dtMasterPrimaryKeys = (DataTable)NewLateBinding.LateGet(oODBC, null, "GetDataTable", new object[] { "SP_PRIMARYKEYS " + _NameOfTable }, null, null, null);

            foreach (DataRow drRecord in dtMasterPrimaryKeys.Rows)
            {

                _QBTablePrimaryKey = drRecord["COLUMNNAME"].ToString();
            }
        }

        /// <summary>
        /// Reads OptFileLocation and UseOptFile from the OptFileLocations row whose
        /// ConnectionFileName matches _VDBCNFileName, storing them in _OPTFileLocation and
        /// _UseOptFile. It returns 0 on every path; the results exist only in the fields. With an
        /// empty _VDBCNFileName nothing is read and the fields keep their values.
        /// </summary>
        public int GetOptFileSettings()
        {
            int returnval = 0;

            if (Operators.CompareString(_VDBCNFileName, "", false) == 0)
            {

            }
            else
            {
                try
                {

                    string SQL = "SELECT OptFileLocation, UseOptFile From OptFileLocations Where ConnectionFileName = " + SQLText(_VDBCNFileName);

                    DataTable dtOptDataTable;

                    object[] Args6 = { SQL };

                    // CopyBack lets LateGet write a by-ref argument back into Args6; the check
                    // below copies it into SQL if the callee changed it.
                    bool[] CopyBack6 = new bool[] { true };

                    object ObjectValue = NewLateBinding.LateGet(oVDB, null, "GetDataTable", Args6, null, null, CopyBack6);

                    if (CopyBack6[0])
                    {
                        SQL = Conversions.ToString(Args6[0]);
                    }

                    dtOptDataTable = (DataTable)ObjectValue;

                    // With several matching rows the last one wins; with none, both fields are
                    // left as they were.
                    foreach (DataRow drRecord in dtOptDataTable.Rows)
                    {

                        _OPTFileLocation = drRecord["OptFileLocation"].ToString();

                        // Conversions.ToBoolean accepts numbers (non-zero is true) and
                        // "True"/"False" text, and throws on DBNull. Because _OPTFileLocation is
                        // set first, in that case the row's location is kept while _UseOptFile is
                        // not updated.
                        _UseOptFile = Conversions.ToBoolean(drRecord["UseOptFile"]);
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);

                    WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                    ProjectData.ClearProjectError();
                }
            }

            return returnval;
        }

        /// <summary>
        /// Looks up DaysBack in DaysBackTables for this connection and table, stores it in DaysBack
        /// and returns it. If _NameOfTable or _VDBCNFileName is empty, nothing is read, 0 is
        /// returned and DaysBack is unchanged.
        /// </summary>
        public int GetDaysBackForTable()
        {
            int returnval = 0;

            if (Operators.CompareString(_NameOfTable, "", false) == 0)
            {

            }
            else if (Operators.CompareString(_VDBCNFileName, "", false) != 0)
            {
                try
                {

                    string DaysBackFromTable;

                    DaysBackFromTable = Conversions.ToString(NewLateBinding.LateGet(oVDB, null, "DBLookup", new object[] { "DaysBack", "DaysBackTables", "ConnectionString = " + SQLText(_VDBCNFileName) + " And TableName = " + SQLText(_NameOfTable), "" }, null, null, null));

                    if (Operators.CompareString(DaysBackFromTable, "", false) == 0)
                    {
                        DaysBackFromTable = "0";
                    }

                    if (Conversions.ToDouble(DaysBackFromTable) == 0d)
                    {
                        DaysBackFromTable = Conversions.ToString(45);
                    }

                    DaysBack = Conversions.ToInteger(DaysBackFromTable);

                    returnval = Conversions.ToInteger(DaysBackFromTable);

                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);

                    WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                    ProjectData.ClearProjectError();
                }
            }

            return returnval;
        }

        public bool IsDeepScanAllowed()
        {
            bool returnval = true;

            return returnval;
        }

        /// <summary>
        /// Works like GetDaysBackForTable, but reads DeepScanDaysBack filtered by connection only,
        /// defaults to 30 and stores the result in DeepScanDaysBack. An empty _NameOfTable still
        /// returns 0 without a lookup, although the table name is not part of the filter.
        /// </summary>
        public int GetDaysBackForDeepScan()
        {
            int returnval = 0;

            if (Operators.CompareString(_NameOfTable, "", false) == 0)
            {

            }
            else if (Operators.CompareString(_VDBCNFileName, "", false) != 0)
            {
                try
                {

                    string DaysBackFromTable;

                    DaysBackFromTable = Conversions.ToString(NewLateBinding.LateGet(oVDB, null, "DBLookup", new object[] { "DaysBack", "DeepScanDaysBack", "ConnectionString = " + SQLText(_VDBCNFileName), "" }, null, null, null));

                    if (Operators.CompareString(DaysBackFromTable, "", false) == 0)
                    {
                        DaysBackFromTable = "0";
                    }

                    if (Conversions.ToDouble(DaysBackFromTable) == 0d)
                    {
                        DaysBackFromTable = Conversions.ToString(30);
                    }

                    DeepScanDaysBack = Conversions.ToInteger(DaysBackFromTable);

                    returnval = Conversions.ToInteger(DaysBackFromTable);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);

                    WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                    ProjectData.ClearProjectError();
                }
            }

            return returnval;
        }

        /// <summary>
        /// Counts the rows of _NameOfTable that match _QBWhere, then fetches _QBSelect into
        /// _QBDataTable when the count allows, reporting progress through UpdateEventListBox. The
        /// return value is the count, not the number of rows fetched. A null _QBDataTable is what
        /// shows that no rows were loaded.
        /// </summary>
        private int GetQuickBooksData()
        {
            int returnval = 0;

            string sCount = "0";

            GCCollect();

            try
            {

                _CurrentEvent = Retrieving_QuickBooks_Data;

                _InstanceAction = Retrieving_QuickBooks_Data;

                UpdateEventListBox(_InstanceAction);

                string sFilter = "";

                // Every "WHERE " is removed, case-sensitively, so DBLookup receives only the
                // condition; a lower-case "where " would stay in.
                sFilter = Strings.Replace(_QBWhere, "WHERE ", "", 1, -1, CompareMethod.Binary);

                // CompareString against null matches both null and "", so a missing _QBWhere
                // becomes an empty filter.
                if (Operators.CompareString(sFilter, null, false) == 0)
                {
                    sFilter = "";
                }

                object[] Args13 = new object[] { "Count(*)", _NameOfTable, sFilter, "" };

                // Only the table name and the filter are marked for copy-back, so the two checks
                // below pick up any change DBLookup makes to them.
                bool[] CopyBack13 = new bool[] { false, true, true, false };

                object CountValue = NewLateBinding.LateGet(oODBC, null, "DBLookup", Args13, null, null, CopyBack13);

                if (CopyBack13[1])
                {
                    _NameOfTable = Conversions.ToString(Args13[1]);
                }

                if (CopyBack13[2])
                {
                    sFilter = Conversions.ToString(Args13[2]);
                }

                sCount = Conversions.ToString(CountValue);

                if (Operators.CompareString(sCount, "", false) == 0)
                {
                    sCount = "0";
                }

                checked
                {
                    if (Conversions.ToInteger(sCount) > 0)
                    {
                        UpdateEventListBox("Waiting On BELNELIX " + Conversions.ToString(DateAndTime.Now));

                        // Only counts below 150000 fetch rows here. A larger count clears
                        // _QBDataTable and goes on to the null check below.
                        if (Conversions.ToInteger(sCount) < 150000)
                        {
                            _QBDataTable = (DataTable)NewLateBinding.LateGet(oODBC, null, "GetDataTable", new object[] { FixODBCReservedWordFieldName(_QBSelect) }, null, null, null);
                        }
                        else
                        {
                            _QBDataTable = null;
                        }

                        if (_QBDataTable == null)
                        {
                            // When the fetch gave null, the errors collection of oODBC is checked.
                            // If it has any entry and the first entry's text contains "3260",
                            // Error3260 is set. The select text is logged whether or not an error
                            // was found.
                            if (Operators.ConditionalCompareObjectGreater(NewLateBinding.LateGet(NewLateBinding.LateGet(oODBC, null, "errors", new object[] { }, null, null, null), null, "count", new object[] { }, null, null, null), 0, false))
                            {
                                if (Strings.InStr(Conversions.ToString(NewLateBinding.LateGet(oODBC, null, "errors", new object[] { 0 }, null, null, null)), "3260", CompareMethod.Binary) > 0)
                                {
                                    Error3260 = true;
                                }
                            }

                            UpdateEventListBox(_QBSelect);
                        }
                        else
                        {
                            UpdateEventListBox("BELNELIX Finished " + Conversions.ToString(DateAndTime.Now));
                        }
                    }
                    else if (Conversions.ToInteger(sCount) > _RecordCountThreshold + 10000)
                    {
                        _QBDataTable = null;
                    }
                    else
                    {
                        UpdateEventListBox("Waiting On BELNELIX " + Conversions.ToString(DateAndTime.Now));

                        _QBDataTable = (DataTable)NewLateBinding.LateGet(oODBC, null, "GetDataTable", new object[] { FixODBCReservedWordFieldName(_QBSelect) }, null, null, null);

                        UpdateEventListBox("BELNELIX Finished " + Conversions.ToString(DateAndTime.Now));
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());

                ProjectData.ClearProjectError();
            }

            // The count is returned even when the fetch threw, since the catch only clears the
            // error. A failure before sCount is set returns 0. A non-numeric count still throws
            // here, outside the try.
            returnval = Conversions.ToInteger(sCount);

            return returnval;
        }

        /// <summary>
        /// Returns false when _NameOfTable exactly matches one of the 17 listed names, and true
        /// otherwise. The comparison is case-sensitive, so "company" in lower case gives true.
        /// </summary>
        private bool TableHasTimeModifiedField(string TableName)
        {
            bool returnval = true;

            if (Operators.CompareString(_NameOfTable, "AccountTaxLineInfo", false) != 0 && Operators.CompareString(_NameOfTable, "BarCode", false) != 0 && Operators.CompareString(_NameOfTable, "BillToPay", false) != 0 && Operators.CompareString(_NameOfTable, "ClearedStatus", false) != 0 && Operators.CompareString(_NameOfTable, "Company", false) != 0 && Operators.CompareString(_NameOfTable, "CompanyActivity", false) != 0 && Operators.CompareString(_NameOfTable, "CustomField", false) != 0 && Operators.CompareString(_NameOfTable, "Form1099", false) != 0 && Operators.CompareString(_NameOfTable, "Form1099CategoryAccountMapping", false) != 0 && Operators.CompareString(_NameOfTable, "Host", false) != 0 && Operators.CompareString(_NameOfTable, "HostMetaData", false) != 0 && Operators.CompareString(_NameOfTable, "HostSupportedVersions", false) != 0 && Operators.CompareString(_NameOfTable, "ItemAssembliesCanBuild", false) != 0 && Operators.CompareString(_NameOfTable, "Preferences", false) != 0 && Operators.CompareString(_NameOfTable, "ReceivePaymentToDeposit", false) != 0 && Operators.CompareString(_NameOfTable, "SpecialItem", false) != 0 && Operators.CompareString(_NameOfTable, "SpecialAccount", false) != 0)
            {
            }
            else
            {
                returnval = false;
            }

            return returnval;
        }

        /// <summary>
        /// Builds the ODBC literal for the start of the date range. If _QBFromDate is null or
        /// empty, it computes today minus DaysBack days and stores that in _QBFromDate, so later
        /// calls reuse the stored date even if DaysBack changes; otherwise the stored text is
        /// parsed. Day, month and year are left in qbDays, qbMonths and qbYears. Errors, such as an
        /// unparsable _QBFromDate, return "".
        /// </summary>
        public string ConvertDateFromQBDateString([Optional][DefaultParameterValue(false)] object FormattedDateAsTimeString)
        {
            string returnval = "";

            try
            {
                DateTime dtConvertedDate = System.DateTime.MinValue;

                string RetVal = "";

                if (Operators.CompareString(_QBFromDate, null, false) == 0)
                {
                    // Formatting as a short date and converting back drops the time of day. Both
                    // steps use the current culture, so the stored text follows its date format.
                    dtConvertedDate = Conversions.ToDate(Strings.FormatDateTime(DateAndTime.DateAdd(DateInterval.Day, checked(DaysBack * -1), DateAndTime.Now), DateFormat.ShortDate));

                    _QBFromDate = Conversions.ToString(dtConvertedDate);

                    qbDays = DateAndTime.DatePart(DateInterval.Day, dtConvertedDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();

                    // Day and month are padded to two digits, so 5 becomes "05". DatePart normally
                    // gives a four-digit year, so the "20" prefix applies only to a two-digit
                    // year.
                    if (qbDays.Length == 1)
                    {
                        qbDays = "0" + qbDays;
                    }

                    qbMonths = DateAndTime.DatePart(DateInterval.Month, dtConvertedDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();

                    if (qbMonths.Length == 1)
                    {
                        qbMonths = "0" + qbMonths;
                    }

                    qbYears = DateAndTime.DatePart(DateInterval.Year, dtConvertedDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();

                    if (qbYears.Length == 2)
                    {
                        qbYears = "20" + qbYears;
                    }
                }
                else
                {
                    dtConvertedDate = Conversions.ToDate(Strings.FormatDateTime(Conversions.ToDate(_QBFromDate), DateFormat.ShortDate));

                    qbDays = DateAndTime.DatePart(DateInterval.Day, dtConvertedDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();

                    if (qbDays.Length == 1)
                    {
                        qbDays = "0" + qbDays;
                    }

                    qbMonths = DateAndTime.DatePart(DateInterval.Month, dtConvertedDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();

                    if (qbMonths.Length == 1)
                    {
                        qbMonths = "0" + qbMonths;
                    }

                    qbYears = DateAndTime.DatePart(DateInterval.Year, dtConvertedDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();

                    if (qbYears.Length == 2)
                    {
                        qbYears = "20" + qbYears;
                    }
                }

                // Not is applied to the object argument. The default false gives true and the {d
                // 'yyyy-mm-dd'} form; true gives the {ts ... 00:00:00.000} form. An integer is
                // negated bitwise: 1 becomes -2, which is true and picks the date form, while -1
                // becomes 0 and picks the timestamp form.
                if (Conversions.ToBoolean(Operators.NotObject(FormattedDateAsTimeString)))
                {
                    RetVal = "{d '" + qbYears + "-" + qbMonths + "-" + qbDays + "'}";
                }
                else
                {
                    RetVal = "{ts '" + qbYears + "-" + qbMonths + "-" + qbDays + " 00:00:00.000'}";
                }

                returnval = RetVal;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                ProjectData.ClearProjectError();
            }

            return returnval;
        }

        /// <summary>
        /// Builds the literal for the end of the range from _QBToDate. An unset _QBToDate
        /// (MinValue) is replaced by now, then its time of day is cut off and written back, so
        /// afterwards _QBToDate holds a midnight date. The timestamp form ends at 23:59:59.000,
        /// marking the end of that day to the second.
        /// </summary>
        public string ConvertDateToQBDateString(DateFormatStyle FormattedDateStyle = DateFormatStyle.StandardDate)
        {
            string returnval = "";

            try
            {
                DateTime dtConvertedDate = System.DateTime.MinValue;

                string RetVal = "";

                // The | evaluates both sides, and the second side compares the text forms, so
                // MinValue found by either test triggers the reset.
                if (DateTime.Compare(_QBToDate, DateTime.MinValue) == 0 | Operators.CompareString(Conversions.ToString(_QBToDate), Conversions.ToString(System.DateTime.MinValue), false) == 0)
                {
                    _QBToDate = DateAndTime.Now;
                }

                dtConvertedDate = Conversions.ToDate(Strings.FormatDateTime(_QBToDate, DateFormat.ShortDate));

                _QBToDate = dtConvertedDate;

                qbDays = DateAndTime.DatePart(DateInterval.Day, dtConvertedDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();

                if (qbDays.Length == 1)
                {
                    qbDays = "0" + qbDays;
                }

                qbMonths = DateAndTime.DatePart(DateInterval.Month, dtConvertedDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();

                if (qbMonths.Length == 1)
                {
                    qbMonths = "0" + qbMonths;
                }

                qbYears = DateAndTime.DatePart(DateInterval.Year, dtConvertedDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();

                if (qbYears.Length == 2)
                {
                    qbYears = "20" + qbYears;
                }

                if (FormattedDateStyle == DateFormatStyle.StandardDate)
                {
                    RetVal = "{d '" + qbYears + "-" + qbMonths + "-" + qbDays + "'}";
                }
                else
                {
                    RetVal = "{ts '" + qbYears + "-" + qbMonths + "-" + qbDays + " 23:59:59.000'}";
                }

                returnval = RetVal;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                ProjectData.ClearProjectError();
            }

            return returnval;
        }

        /// <summary>
        /// Formats the given date as it is, without dropping its time and without touching
        /// _QBFromDate or _QBToDate. The time in the literal comes only from StartOrEndOfDay, which
        /// matters only for the timestamp style. Like the other two converters it overwrites
        /// qbDays, qbMonths and qbYears, so after several calls those fields hold the last date
        /// formatted.
        /// </summary>
        public string ConvertDateToQBDateString(DateTime theDate, BeginingOrEndingOfDay StartOrEndOfDay, DateFormatStyle FormattedDateStyle = DateFormatStyle.StandardDate)
        {

            string returnval = "";

            try
            {
                DateTime dtConvertedDate = theDate;

                string RetVal = "";

                qbDays = DateAndTime.DatePart(DateInterval.Day, dtConvertedDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();

                if (qbDays.Length == 1)
                {
                    qbDays = "0" + qbDays;
                }

                qbMonths = DateAndTime.DatePart(DateInterval.Month, dtConvertedDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();

                if (qbMonths.Length == 1)
                {
                    qbMonths = "0" + qbMonths;
                }

                qbYears = DateAndTime.DatePart(DateInterval.Year, dtConvertedDate, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();

                if (qbYears.Length == 2)
                {
                    qbYears = "20" + qbYears;
                }

                if (FormattedDateStyle == DateFormatStyle.StandardDate)
                {
                    RetVal = "{d '" + qbYears + "-" + qbMonths + "-" + qbDays + "'}";
                }
                else
                {
                    if (StartOrEndOfDay == BeginingOrEndingOfDay.BeginningOfDay)
                    {
                        RetVal = "{ts '" + qbYears + "-" + qbMonths + "-" + qbDays + " 00:00:00.000'}";
                    }
                    else
                    {
                        RetVal = "{ts '" + qbYears + "-" + qbMonths + "-" + qbDays + " 23:59:59.000'}";
                    }
                }

                returnval = RetVal;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                ProjectData.ClearProjectError();
            }

            return returnval;
        }

        /// <summary>
        /// Asks DBLookup on oODBC for Min(TimeCreated) over all of _NameOfTable, with no filter. An
        /// empty result and any exception both give DateTime.MinValue, so a caller cannot tell them
        /// apart. The text is parsed by Conversions.ToDate under the current culture.
        /// </summary>
        internal DateTime GetMinTimeCreatedFromQBTable()
        {
            DateTime returnval = System.DateTime.MinValue;

            try
            {

                string ColName = "TimeCreated";

                string sDate = "";

                object[] Args1 = new object[] { "Min(" + ColName + ")", _NameOfTable, "", "" };

                bool[] CopyBack1 = new bool[] { false, true, false, false };

                object DateValue = NewLateBinding.LateGet(oODBC, null, "DBLookup", Args1, null, null, CopyBack1);

                if (CopyBack1[1])
                {
                    _NameOfTable = Conversions.ToString(Args1[1]);
                }

                sDate = Conversions.ToString(DateValue);

                if (Operators.CompareString(sDate, "", false) == 0)
                {
                    returnval = System.DateTime.MinValue;
                }
                else
                {
                    returnval = Conversions.ToDate(sDate);
                }

            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                ProjectData.ClearProjectError();
            }

            return returnval;
        }

        /// <summary>
        /// Works like GetMinTimeCreatedFromQBTable but asks for Max(TimeCreated), so the two
        /// together bound the creation times. MinValue from either means no usable value came back.
        /// </summary>
        internal DateTime GetMaxTimeCreatedDateFromQBTable()
        {
            DateTime returnval = System.DateTime.MinValue;

            try
            {

                string ColName = "TimeCreated";

                string sDate = "";

                object[] Args2 = new object[] { "Max(" + ColName + ")", _NameOfTable, "", "" };

                bool[] CopyBack2 = new bool[] { false, true, false, false };

                object DateValue = NewLateBinding.LateGet(oODBC, null, "DBLookup", Args2, null, null, CopyBack2);

                if (CopyBack2[1])
                {
                    _NameOfTable = Conversions.ToString(Args2[1]);
                }

                sDate = Conversions.ToString(DateValue);

                if (Operators.CompareString(sDate, "", false) == 0)
                {
                    returnval = System.DateTime.MinValue;
                }
                else
                {
                    returnval = Conversions.ToDate(sDate);
                }

            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                ProjectData.ClearProjectError();
            }

            return returnval;
        }
    }
}
