/*
 * Helper members of the CreditMemo class that read records through the late-bound oODBC object and
 * read settings through the late-bound oVDB object. Initialize must run first: it starts logging,
 * sets the default primary key and loads the option-file settings. The day-window lookups fill
 * DaysBack and DeepScanDaysBack, and ConvertDateFromQBDateString uses DaysBack when no from-date
 * is set. The date converters build ODBC {d ...} or {ts ...} literals and leave the padded parts
 * in the shared qbDays, qbMonths and qbYears fields. The fetch method counts the matching rows,
 * fills _QBDataTable and can set Error3260. Most methods catch exceptions, pass them to
 * WriteToLogFile and return a default value.
 */
using System;
using System.Text;
using System.Linq;
using System.Data;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
    public partial class CreditMemo : IDisposable
    {
        /// <summary>
        /// Builds a signed decimal string from CurrencyValue. The sign is removed, the rest is
        /// split by PadDecimalValue, the parts are rejoined around a ".", and the sign is put back.
        /// Any failure is logged and the method returns "", never a partial value.
        /// </summary>
        internal string FixDecimalValue(string CurrencyValue, int NumberOfDecimalPlaces)
        {
            string returnValue = "";
            string whole = "";
            string decimals = "0";
            bool inputValueIsNegative = false;
            string theValue = CurrencyValue;

            // Null or empty input becomes "0", so PadDecimalValue always receives text.
            if (String.IsNullOrEmpty(theValue))
                theValue = "0";

            // Every "-" in the text is stripped, not only a leading one, and a single "-" is put
            // back later. For example, "-12.5" is processed as "12.5" and ends up with one leading
            // "-".
            if (Strings.InStr(theValue, "-", CompareMethod.Binary) > 0)
            {
                inputValueIsNegative = true;
                theValue = Strings.Replace(theValue, "-", "", 1, -1, CompareMethod.Binary);
            }

            try
            {
                // PadDecimalValue writes its results back through the two ref arguments, so
                // decimals and whole keep their starting values "0" and "" only if it leaves them
                // untouched.
                PadDecimalValue(theValue, ref decimals, ref whole);
                // The text after the point comes from Rpad, which is given whole, the pad
                // character "0" and NumberOfDecimalPlaces.
                theValue = decimals + "." + Rpad(whole, "0", NumberOfDecimalPlaces);
                if (inputValueIsNegative)
                {
                    theValue = "-" + theValue;
                }

                returnValue = theValue;
            }

            catch (Exception ex)
            {
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the literal text "NULL" for null or empty input, so the result can be placed
        /// directly into SQL text. Any other input is returned unchanged, without checking that it
        /// is a number.
        /// </summary>
        internal string FixInt32Value(string Int32Value)
        {
            string returnValue = "";

            try
            {
                if (String.IsNullOrEmpty(Int32Value))
                {
                    returnValue = "NULL";
                }
                else
                {
                    returnValue = Int32Value;
                }

            }
            catch (Exception ex)
            {
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the MD5 digest of SourceText as Base64 text. A 16-byte digest always encodes to
        /// 24 characters. Null input makes GetBytes throw, and the error is logged and "" is
        /// returned.
        /// </summary>
        internal string GenerateHash(string SourceText)
        {
            string strHash = "";
            string returnValue = strHash;

            try
            {
                // UnicodeEncoding encodes as UTF-16 little-endian, and GetBytes adds no byte-order
                // mark. The same text therefore always yields the same hash, but it differs from a
                // hash of the UTF-8 bytes.
                var Encoder = new UnicodeEncoding();
                byte[] Buffer = Encoder.GetBytes(SourceText);
                var MD5Service = new MD5CryptoServiceProvider();
                byte[] HashByte = MD5Service.ComputeHash(Buffer);
                strHash = Convert.ToBase64String(HashByte).ToString();
                returnValue = strHash;
            }
            catch (Exception ex)
            {
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
            }
            return returnValue;

        }

        /// <summary>
        /// Returns true only when the two counts are equal. GetRecordCountFromSQLTable runs on
        /// every call, and no exception from it is caught here.
        /// </summary>
        internal bool RecordCountsMatch()
        {
            // Compare the total count of records that this program thinks BELNELIX will supply with the total the SQL table thinks it has.

            bool returnValue = true;
            if (_QBTotalRecordCount != GetRecordCountFromSQLTable())
            {
                returnValue = false;
            }
            return returnValue;
        }

        private void GCCollect()
        {
            // Inexplicably, .net will not release resources even though the objects have destructor methods and the set flags to nothing
            // Often, results in #3260 errors from BELNELIX when there are multiple tables, even though they are closed
            // It is a pretty heavy handed approach to coding for memory management. IMHO, this is a side effect of CLR

            System.GC.Collect();
            // Waiting for finalizers and then collecting again also reclaims objects whose
            // finalizers ran during the first pass.
            System.GC.WaitForPendingFinalizers();
            System.GC.Collect();
        }

        /// <summary>
        /// Call this before any lookup. The members that read _QBTablePrimaryKey or the option-file
        /// fields depend on the values set here.
        /// </summary>
        public void Initialize()
        {
            GCCollect();
            // Logging is started before the steps that follow because those steps report failures
            // through WriteToLogFile.
            InstantiateLogging();
            // This default stays in place unless GetPrimaryKeyForTable later finds a key column.
            _QBTablePrimaryKey = "TxnID";
            GetOptFileSettings();
            IsDeepScanAllowed();
        }
        /// <summary>
        /// Asks the ODBC object for the key columns of _NameOfTable through "SP_PRIMARYKEYS". There
        /// is no try block, so any error passes to the caller.
        /// </summary>
        private void GetPrimaryKeyForTable()
        {

            DataTable dt = (DataTable)NewLateBinding.LateGet(oODBC, null, "GetDataTable", new object[] { "SP_PRIMARYKEYS " + _NameOfTable }, null, null, null);

            foreach (DataRow row in dt.Rows)
            {
                // Each row overwrites the field, so the last row returned wins. With no rows, the
                // previous key, such as "TxnID", is kept.
                _QBTablePrimaryKey = row["COLUMNNAME"].ToString();
            }
        }
        /// <summary>
        /// Loads the option-file location and the use flag for the current connection file from the
        /// OptFileLocations table. The returned value is always 0. Failures are only logged.
        /// </summary>
        public int GetOptFileSettings()
        {
            int returnValue = 0;

            // Without a connection file name there is no row to match, so both fields keep their
            // current values.
            if (String.IsNullOrEmpty(_VDBCNFileName))
                // If default behaviour causes problems, need to dynamically set database via OPT lookup
                return returnValue;

            try
            {
                string SQLSelect = "SELECT OptFileLocation, UseOptFile From OptFileLocations Where ConnectionFileName = " + SQLText(_VDBCNFileName);

                DataTable dt = (DataTable)NewLateBinding.LateGet(oVDB, null, "GetDataTable", new object[] { SQLSelect }, null, null, new bool[] { true });

                // The last matching row wins. If no row matches, _OPTFileLocation and _UseOptFile
                // are left unchanged.
                foreach (DataRow row in dt.Rows)
                {
                    _OPTFileLocation = row["OptFileLocation"].ToString();
                    _UseOptFile = Conversions.ToBoolean(row["UseOptFile"]);
                }

            }

            catch (Exception ex)
            {
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
            }

            return returnValue;

        }
        /// <summary>
        /// Reads the day window for the current connection and table from DaysBackTables, stores it
        /// in DaysBack and returns it. The method returns 0 and leaves DaysBack unchanged if either
        /// name is empty or the lookup fails.
        /// </summary>
        public int GetDaysBackForTable()
        {
            int returnValue = 0;

            if (String.IsNullOrEmpty(_NameOfTable))
                // Unfortunately, NEVER will be called, as table list passed to NameOfTable Property, not the utility class
                // BUT... still may track relevant tables for TimeModified scans in this dll. Not sure yet.
                return returnValue;

            if (String.IsNullOrEmpty(_VDBCNFileName))
                return returnValue;

            try
            {
                // The lookup receives the column, the table, a criteria string built with SQLText,
                // and "" as the value to use when nothing is found.
                string theValue = Conversions.ToString(NewLateBinding.LateGet(oVDB, null, "DBLookup", new object[] { "DaysBack", "DaysBackTables", "ConnectionString = " + SQLText(_VDBCNFileName) + " And TableName = " + SQLText(_NameOfTable), "" }, null, null, null));

                if (String.Compare(theValue, "") == 0)
                    theValue = "0";

                if (Conversions.ToDouble(theValue) == 0)//Doesn't seem to work with ToInt
                    theValue = Conversions.ToString(45);

                // ToInteger rounds fractional text. For example, "12.7" gives 13.
                DaysBack = Conversions.ToInteger(theValue);

                returnValue = Conversions.ToInteger(theValue);

            }
            catch (Exception ex)
            {
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
            }

            return returnValue;

        }

        public bool IsDeepScanAllowed()
        {
            bool returnValue = true;
            return returnValue;
        }
        /// <summary>
        /// Works the same way as GetDaysBackForTable, but it reads DeepScanDaysBack for the
        /// connection alone, falls back to 30 and stores the result in DeepScanDaysBack. It still
        /// returns 0 when _NameOfTable is empty, even though the query does not use the table name.
        /// </summary>
        public int GetDaysBackForDeepScan()
        {
            int returnValue = 0;

            if (String.IsNullOrEmpty(_NameOfTable))
                // Unfortunately, NEVER will be called, as table list passed to NameOfTable Property, not the utility class
                // BUT... still may track relevant tables for TimeModified scans in this dll. Not sure yet.
                return returnValue;

            if (String.IsNullOrEmpty(_VDBCNFileName))
                return returnValue;

            try
            {
                string theValue = Conversions.ToString(NewLateBinding.LateGet(oVDB, null, "DBLookup", new object[] { "DaysBack", "DeepScanDaysBack", "ConnectionString = " + SQLText(_VDBCNFileName), "" }, null, null, null));

                if (String.Compare(theValue, "") == 0)
                    theValue = "0";

                // A missing or zero value becomes 30, so a successful lookup never yields 0.
                if (Conversions.ToDouble(theValue) == 0)//Doesn't seem to work with ToInt
                    theValue = Conversions.ToString(30);

                DeepScanDaysBack = Conversions.ToInteger(theValue);

                returnValue = Conversions.ToInteger(theValue);

            }
            catch (Exception ex)
            {
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
            }

            return returnValue;

        }


        /// <summary>
        /// Counts the rows of _NameOfTable that match _QBWhere, then loads the _QBSelect result
        /// into _QBDataTable. It updates the status shown through UpdateEventListBox and returns
        /// the count. If an exception occurs before the count is read, 0 is returned.
        /// </summary>
        private int GetQuickBooksData()
        {
            int returnValue = 0;
            string nbrLines = "0";
            GCCollect();
            try
            {
                _CurrentEvent = Retrieving_QuickBooks_Data;
                _InstanceAction = Retrieving_QuickBooks_Data;
                UpdateEventListBox(_InstanceAction);
                string whereString = "";
                // The "WHERE " keyword is removed because the lookup takes only the bare criteria.
                // The match is case-sensitive, so "where " is left in place.
                whereString = Strings.Replace(_QBWhere, "WHERE ", "", 1, -1, CompareMethod.Binary);
                // A null result from Replace becomes an empty string, meaning no criteria.
                if (String.Compare(whereString, null) == 0)
                    whereString = "";

                object[] lookupArgs = new object[] { "Count(*)", _NameOfTable, whereString, "" };
                bool[] copyBack = new bool[] { false, true, true, false };
                // The late binder reports through copyBack which arguments were bound to
                // by-reference parameters. Only those have their updated values copied back into
                // _NameOfTable and whereString.
                object lookupResult = NewLateBinding.LateGet(oODBC, null, "DBLookup", lookupArgs, null, null, copyBack);
                if (copyBack[1])
                    _NameOfTable = Conversions.ToString(lookupArgs[1]);
                if (copyBack[2])
                    whereString = Conversions.ToString(lookupArgs[2]);

                nbrLines = Conversions.ToString(lookupResult);
                // An empty count result is treated as zero rows, so the integer conversions that
                // follow do not fail.
                if (String.Compare(nbrLines,"", false) == 0 )// Means Connection cood not glean status
                    nbrLines = "0";
                if (Conversions.ToInteger(nbrLines) > 0)
                {
                    UpdateEventListBox("Waiting On BELNELIX " + Conversions.ToString(DateAndTime.Now));
                    // At 150000 rows or more nothing is fetched here, and _QBDataTable is
                    // cleared.
                    if (Conversions.ToInteger(nbrLines) < 150000)
                    {
                        _QBDataTable = (DataTable)NewLateBinding.LateGet(oODBC, null, "GetDataTable", new object[] { FixODBCReservedWordFieldName(_QBSelect) }, null, null, null);
                    }
                    else
                    {
                        _QBDataTable = null;
                    }
                    // A null table means either that the row limit was reached or that the fetch
                    // failed. The first ODBC error is then checked for the text "3260", and the
                    // query text is shown for diagnosis.
                    if (_QBDataTable == null)
                    {
                        if (Operators.ConditionalCompareObjectGreater(NewLateBinding.LateGet(NewLateBinding.LateGet(oODBC, null, "errors", new object[0], null, null, null), null, "count", new object[0], null, null, null), 0, false))
                        {
                            if (Strings.InStr(Conversions.ToString(NewLateBinding.LateGet(oODBC, null, "errors", new object[] { 0 }, null, null, null)), "3260", CompareMethod.Binary) > 0)
                                this.Error3260 = true;
                        }
                        UpdateEventListBox(_QBSelect);
                    }
                    else
                    {
                        UpdateEventListBox("BELNELIX Finished " + Conversions.ToString(DateAndTime.Now));
                    }
                }
                else
                {

                    // This branch runs when the count is zero or less. The data is still fetched
                    // unless the count is above _RecordCountThreshold plus 10000.
                    if (Conversions.ToInteger(nbrLines) > (_RecordCountThreshold + 10000))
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

                // when incrementing through table, it hangs on a table with 0 records for some reason

            }
            catch (Exception ex)
            {
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
            }
            // The count is returned whether or not _QBDataTable was filled, so callers must check
            // the table separately.
            returnValue = Conversions.ToInteger(nbrLines);
            return returnValue;
        }

        /// <summary>
        /// Returns false when _NameOfTable exactly matches one of the 17 names listed, using a
        /// case-sensitive comparison, and true for every other name. The result depends on
        /// _NameOfTable.
        /// </summary>
        bool TableHasTimeModifiedField(string TableName)
        {
            bool returnValue = true;

            if (String.Compare(_NameOfTable, "AccountTaxLineInfo") == 0 ||
                String.Compare(_NameOfTable, "BarCode") == 0 ||
                String.Compare(_NameOfTable, "BillToPay") == 0 ||
                String.Compare(_NameOfTable, "ClearedStatus") == 0 ||
                String.Compare(_NameOfTable, "Company") == 0 ||
                String.Compare(_NameOfTable, "CompanyActivity") == 0 ||
                String.Compare(_NameOfTable, "CustomField") == 0 ||
                String.Compare(_NameOfTable, "Form1099") == 0 ||
                String.Compare(_NameOfTable, "Form1099CategoryAccountMapping") == 0 ||
                String.Compare(_NameOfTable, "Host") == 0 ||
                String.Compare(_NameOfTable, "HostMetaData") == 0 ||
                String.Compare(_NameOfTable, "HostSupportedVersions") == 0 ||
                String.Compare(_NameOfTable, "ItemAssembliesCanBuild") == 0 ||
                String.Compare(_NameOfTable, "Preferences") == 0 ||
                String.Compare(_NameOfTable, "ReceivePaymentToDeposit") == 0 ||
                String.Compare(_NameOfTable, "SpecialItem") == 0 ||
                String.Compare(_NameOfTable, "SpecialAccount") == 0)
            {
                returnValue = false;
            }

            return returnValue;

        }


        /// <summary>
        /// Builds the start-of-range ODBC literal from _QBFromDate. If _QBFromDate is empty, the
        /// date is first derived from DaysBack. When the argument is false, its default, the result
        /// is {d 'yyyy-mm-dd'}. When it is true, the result is {ts 'yyyy-mm-dd 00:00:00.000'}. Any
        /// failure is logged and "" is returned.
        /// </summary>
        public string ConvertDateFromQBDateString(
            [Optional][DefaultParameterValue(false)] object FormattedDateAsTimeString)
        {
            string returnValue = "";
            try
            {
                DateTime dtFromDateObject = default;
                string whereString = "";
                if (String.IsNullOrEmpty(_QBFromDate)) // If this date isn't passed upon call.. create from days back
                {
                    // The date is today minus DaysBack days. Formatting it as a short date and
                    // parsing it back removes the time of day. If DaysBack is 0, the result is
                    // today.
                    dtFromDateObject = Conversions.ToDate(Strings.FormatDateTime(Conversions.ToDate(DateAndTime.DateAdd(DateInterval.Day, DaysBack * -1, DateAndTime.Now)), DateFormat.ShortDate));
                    // Saving the derived date means later calls reuse it instead of recomputing it
                    // from DaysBack.
                    _QBFromDate = Conversions.ToString(dtFromDateObject);
                    qbDays = DateAndTime.DatePart(DateInterval.Day, dtFromDateObject, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();
                    // Days and months are padded to two digits, so day 5 of month 3 gives "05" and
                    // "03".
                    if (qbDays.Length == 1)
                        qbDays = "0" + qbDays;
                    qbMonths = DateAndTime.DatePart(DateInterval.Month, dtFromDateObject, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();
                    if (qbMonths.Length == 1)
                        qbMonths = "0" + qbMonths;
                    qbYears = DateAndTime.DatePart(DateInterval.Year, dtFromDateObject, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();
                    // DatePart returns the full year, so this two-digit check only prefixes "20"
                    // when the year has exactly two digits.
                    if (qbYears.Length == 2)
                        qbYears = "20" + qbYears;
                }
                else
                {
                    dtFromDateObject = Conversions.ToDate(Strings.FormatDateTime(Conversions.ToDate(_QBFromDate), DateFormat.ShortDate));
                    qbDays = DateAndTime.DatePart(DateInterval.Day, dtFromDateObject, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();
                    if (qbDays.Length == 1)
                        qbDays = "0" + qbDays;
                    qbMonths = DateAndTime.DatePart(DateInterval.Month, dtFromDateObject, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();
                    if (qbMonths.Length == 1)
                        qbMonths = "0" + qbMonths;
                    qbYears = DateAndTime.DatePart(DateInterval.Year, dtFromDateObject, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();
                    if (qbYears.Length == 2)
                        qbYears = "20" + qbYears;
                }
                // NotObject inverts the flag, so the default false produces the date-only form.
                if (Conversions.ToBoolean(Operators.NotObject(FormattedDateAsTimeString)))
                {
                    whereString = "{d '" + qbYears + "-" + qbMonths + "-" + qbDays + "'}";
                }
                else
                {
                    whereString = "{ts '" + qbYears + "-" + qbMonths + "-" + qbDays + " 00:00:00.000'}";
                }

                returnValue = whereString;
            }

            catch (Exception ex)
            {
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
            }

            return returnValue;
        }

        /// <summary>
        /// Builds the end-of-range literal from _QBToDate. An unset date, equal to
        /// DateTime.MinValue, is replaced with the current time. The time of day is then dropped
        /// and the date is saved back to _QBToDate. StandardDate gives {d ...}, and any other style
        /// gives {ts ... 23:59:59.000} so the whole last day is included.
        /// </summary>
        public string ConvertDateToQBDateString(DateFormatStyle FormattedDateStyle = DateFormatStyle.StandardDate)
        {
            string returnValue = "";
            try
            {
                DateTime dtToDateObject = default;
                string whereString = "";

                if (DateTime.Compare(_QBToDate, DateTime.MinValue) == 0 | Operators.CompareString(_QBToDate.ToString(), "#1/1/0001 12:00:00 AM#", false) == 0)
                    _QBToDate = Conversions.ToDate(DateAndTime.Now);

                // The round trip through the short-date format removes the time, so the stored
                // _QBToDate holds midnight of that day.
                dtToDateObject = Conversions.ToDate(Strings.FormatDateTime(_QBToDate, DateFormat.ShortDate));
                _QBToDate = dtToDateObject;
                qbDays = DateAndTime.DatePart(DateInterval.Day, dtToDateObject, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();
                if (qbDays.Length == 1)
                    qbDays = "0" + qbDays;
                qbMonths = DateAndTime.DatePart(DateInterval.Month, dtToDateObject, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();
                if (qbMonths.Length == 1)
                    qbMonths = "0" + qbMonths;
                qbYears = DateAndTime.DatePart(DateInterval.Year, dtToDateObject, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();
                if (qbYears.Length == 2)
                    qbYears = "20" + qbYears;

                if (FormattedDateStyle == DateFormatStyle.StandardDate)
                {
                    whereString = "{d '" + qbYears + "-" + qbMonths + "-" + qbDays + "'}";
                }
                else
                {
                    whereString = "{ts '" + qbYears + "-" + qbMonths + "-" + qbDays + " 23:59:59.000'}";
                }
                returnValue = whereString;
            }

            catch (Exception ex)
            {
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
            }
            return returnValue;
        }
        /// <summary>
        /// Converts theDate to an ODBC literal without changing _QBToDate, although qbDays,
        /// qbMonths and qbYears are overwritten. The time part of theDate is ignored.
        /// </summary>
        public string ConvertDateToQBDateString(DateTime theDate, BeginingOrEndingOfDay StartOrEndOfDay, DateFormatStyle FormattedDateStyle = DateFormatStyle.StandardDate)
        {
            // Date to convert, whether to refer to beginning of day or end, output as stand SELECT clause value
            string returnValue = "";
            try
            {
                DateTime dtToDateObject = theDate;
                string whereString = "";

                qbDays = DateAndTime.DatePart(DateInterval.Day, dtToDateObject, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();
                if (qbDays.Length == 1)
                    qbDays = "0" + qbDays;
                qbMonths = DateAndTime.DatePart(DateInterval.Month, dtToDateObject, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();
                if (qbMonths.Length == 1)
                    qbMonths = "0" + qbMonths;
                qbYears = DateAndTime.DatePart(DateInterval.Year, dtToDateObject, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1).ToString();
                if (qbYears.Length == 2)
                    qbYears = "20" + qbYears;
                // The date-only form ignores StartOrEndOfDay. Only the timestamp form uses it,
                // choosing 00:00:00.000 or 23:59:59.000.
                if (FormattedDateStyle == DateFormatStyle.StandardDate)
                {
                    whereString = "{d '" + qbYears + "-" + qbMonths + "-" + qbDays + "'}";
                }
                else
                {
                    if (StartOrEndOfDay == BeginingOrEndingOfDay.BeginningOfDay)
                    {
                        whereString = "{ts '" + qbYears + "-" + qbMonths + "-" + qbDays + " 00:00:00.000'}";
                    }
                    else
                    {
                        whereString = "{ts '" + qbYears + "-" + qbMonths + "-" + qbDays + " 23:59:59.000'}";
                    }
                }
                returnValue = whereString;
            }

            catch (Exception ex)
            {
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
            }

            return returnValue;
        }

        /// <summary>
        /// Looks up the earliest TimeCreated in _NameOfTable, with no criteria. It returns
        /// DateTime.MinValue if the table is empty, the lookup returns nothing or an error is
        /// logged.
        /// </summary>
        internal DateTime GetMinTimeCreatedFromQBTable()
        {
            DateTime returnValue = DateTime.MinValue;

            try
            {
                string aDate = "TimeCreated";
                string whereString = "";

                object[] lookupArgs = new object[] { "Min(" + aDate + ")", _NameOfTable, "", "" };
                bool[] copyBack = new bool[] { false, true, false, false };
                // Only the table-name argument may be copied back, as reported by the binder
                // through copyBack.
                object lookupResult = NewLateBinding.LateGet(oODBC, null, "DBLookup", lookupArgs, null, null, copyBack);
                if (copyBack[1])
                    _NameOfTable = Conversions.ToString(lookupArgs[1]);

                whereString = Conversions.ToString(lookupResult);
                // An empty result means no value was found, and it is reported with the same
                // DateTime.MinValue sentinel used on failure.
                if (String.IsNullOrEmpty(whereString))
                {
                    returnValue = DateTime.MinValue;
                }
                else
                {
                    returnValue = Conversions.ToDate(whereString);
                }

            }
            catch (Exception ex)
            {
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
            }
            return returnValue;
        }

        /// <summary>
        /// Same as GetMinTimeCreatedFromQBTable, but it returns the latest TimeCreated. Callers
        /// cannot tell an empty table from a failed lookup, because both give DateTime.MinValue.
        /// </summary>
        internal DateTime GetMaxTimeCreatedDateFromQBTable()
        {
            DateTime returnValue = DateTime.MinValue;
            try
            {
                string aDate = "TimeCreated";
                string whereString = "";

                object[] lookupArgs = new object[] { "Max(" + aDate + ")", _NameOfTable, "", "" };
                bool[] copyBack = new bool[] { false, true, false, false };
                object lookupResult = NewLateBinding.LateGet(oODBC, null, "DBLookup", lookupArgs, null, null, copyBack);
                if (copyBack[1])
                    _NameOfTable = Conversions.ToString(lookupArgs[1]);

                whereString = Conversions.ToString(lookupResult);

                if (String.IsNullOrEmpty(whereString))
                {
                    returnValue = DateTime.MinValue;
                }
                else
                {
                    // ToDate parses the text according to the current culture's date rules.
                    returnValue = Conversions.ToDate(whereString);
                }

            }

            catch (Exception ex)
            {
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
            }
            return returnValue;
        }
    }
}
