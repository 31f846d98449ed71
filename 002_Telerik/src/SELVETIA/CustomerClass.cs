/*
 * Helpers for the Customer class that turn raw values into text for SQL, read per-connection
 * settings from the configuration database behind the late-bound oVDB object, and count and fetch
 * the source table through the late-bound oODBC object into _QBDataTable. They also build ODBC
 * date escape literals for query ranges. Initialize sets the default primary key and the opt-file
 * settings. GetDaysBackForTable sets DaysBack, which ConvertDateFromQBDateString reads when
 * _QBFromDate is empty. Every date converter overwrites the shared qbDays, qbMonths and qbYears
 * fields. Most methods catch exceptions, log them through WriteToLogFile and return a default ("",
 * 0 or DateTime.MinValue) instead of throwing.
 */
using System;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
    public partial class Customer : IDisposable
    {
        //-------------------------------------------------------------------
        //
        // Generic Routines below this barrier to maintain
        // Routines specific to an Application are above this barrier
        //
        //-------------------------------------------------------------------
        internal string FixDecimalValue(string CurrencyValue, int NumberOfDecimalPlaces)
        {
            // The result joins the two values PadDecimalValue hands back: the first goes before
            // the point, and the second goes after it, passed through Rpad with "0" and
            // NumberOfDecimalPlaces. On any failure the error is logged and "" is returned, not
            // the input.
            string strRetVal = "";
            string strIntegerValue = "";
            string strDecimalValue = "0";
            bool bNegativeValue = false;

            string CurrencyText = CurrencyValue;
            // A blank value is treated as zero so that a blank field still yields a number.
            if (CurrencyText == "")
            {
                CurrencyText = "0";
            }
            // InStr is 1-based, so > 0 means a minus sign appears anywhere. Replace with count -1
            // removes every one, and a single "-" is put back in front afterwards. For example,
            // "-12.5" is padded as "12.5" and then gets one leading "-".
            if (Strings.InStr(CurrencyText, "-") > 0)
            {
                bNegativeValue = true;
                CurrencyText = Strings.Replace(CurrencyText, "-", "", 1, -1, Constants.vbBinaryCompare);
            }
            try
            {
                //Fix bug with currency values received in x.XY format instead of desired x.XY0 format
                PadDecimalValue(CurrencyText, ref strDecimalValue, ref strIntegerValue);

                CurrencyText = strDecimalValue + "." + Rpad(strIntegerValue, "0", NumberOfDecimalPlaces);
                if (bNegativeValue)
                {
                    CurrencyText = "-" + CurrencyText;
                }

                strRetVal = CurrencyText;
            }
            catch (Exception e)
            {
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
            }
            return strRetVal;
        }
        internal string FixInt32Value(string Int32Value)
        {
            // Empty text becomes the SQL keyword NULL. Any other value passes through unchanged,
            // with no numeric check. A null argument fails the == "" test and is returned as null.
            string strRetVal = "";
            try
            {
                if (Int32Value == "")
                {
                    strRetVal = "NULL";
                }
                else
                {
                    strRetVal = Int32Value;
                }
            }
            catch (Exception e)
            {
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
            }
            return strRetVal;
        }
        internal string GenerateHash(string SourceText)
        {
            //Create a UnicodeEncoder to convert between byte array and string.
            string hashBase64 = "";
            string strRetVal = hashBase64;
            try
            {
                // UnicodeEncoding gives UTF-16 little-endian bytes, so the same text hashed from
                // UTF-8 bytes would produce a different hash. MD5 yields 16 bytes, which Base64
                // encodes as 24 characters. A null SourceText makes GetBytes throw; the error is
                // logged and "" is returned.
                System.Text.UnicodeEncoding ByteConverter = new System.Text.UnicodeEncoding();

                //Create byte arrays to hold original, encrypted.
                byte[] originalBytes = ByteConverter.GetBytes(SourceText);

                System.Security.Cryptography.MD5CryptoServiceProvider MD5 =
            new System.Security.Cryptography.MD5CryptoServiceProvider();
                byte[] hashBytes = MD5.ComputeHash(originalBytes);
                hashBase64 = Convert.ToBase64String(hashBytes).ToString();
                strRetVal = hashBase64;
            }
            catch (Exception e)
            {
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
            }
            return strRetVal;
        }
        internal bool RecordCountsMatch()
        {
            // Returns true only when _QBTotalRecordCount equals GetRecordCountFromSQLTable.
            // Nothing here catches or logs, so a failure in the count call reaches the caller.
            bool bRetVal = true;
            if (_QBTotalRecordCount != GetRecordCountFromSQLTable())
            {
                bRetVal = false;
            }
            return bRetVal;
        }
        void GCCollect()
        {
            // Waiting for finalizers and then collecting again lets the second pass reclaim
            // objects whose finalizers ran during the wait.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
        public void Initialize()
        {
            // The order matters. Logging is set up before the settings lookup, whose catch block
            // writes to the log. "ListID" is the default key until GetPrimaryKeyForTable replaces
            // it. The result of IsDeepScanAllowed is discarded, and it always returns true.
            GCCollect();
            InstantiateLogging();
            _QBTablePrimaryKey = "ListID";
            GetOptFileSettings();
            IsDeepScanAllowed();
        }

        void GetPrimaryKeyForTable()
        {
            // Runs "SP_PRIMARYKEYS <table>" through oODBC and overwrites the key for each row, so
            // the last row's COLUMNNAME wins. With no rows, the earlier key stays. There is no try
            // block, so errors propagate, and a null result throws at Rows.
            DataTable dtResults;
            dtResults = (DataTable)NewLateBinding.LateGet(oODBC, null, "GetDataTable", new object[] { "SP_PRIMARYKEYS " + _NameOfTable }, null, null, null);
            foreach (DataRow dr in dtResults.Rows)
            {
                _QBTablePrimaryKey = dr["COLUMNNAME"].ToString();
            }
        }
        public int GetOptFileSettings()
        {
            int iRetCode = 0;
            // Without a connection file name there is nothing to look up. Every path returns 0, so
            // the return value carries no status.
            if (_VDBCNFileName == "")
            {
                return iRetCode;
            }
            try
            {
                // The connection file name is quoted through SQLText before it is concatenated
                // into the WHERE clause.
                string stemp = "SELECT OptFileLocation, UseOptFile From OptFileLocations Where ConnectionFileName = " + SQLText(_VDBCNFileName);
                object[] lateGetArgs = new object[] { stemp };
                // A true CopyBack entry asks LateGet to write any by-reference change to the
                // argument back into lateGetArgs[0]. When CopyBack[0] is still true after the
                // call, that value is copied into stemp.
                bool[] CopyBack = new bool[1];
                CopyBack[0] = true;
                object dt = NewLateBinding.LateGet(this.oVDB, null, "GetDataTable", lateGetArgs, null, null, CopyBack);
                if (CopyBack[0])
                {
                    stemp = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(lateGetArgs[0]), typeof(string));
                }
                // If several rows match, the last one wins. If no row matches, _OPTFileLocation
                // and _UseOptFile keep their earlier values. If ToBoolean throws, _OPTFileLocation
                // from that row has already been set.
                foreach (DataRow dr in ((DataTable)dt).Rows)
                {
                    _OPTFileLocation = dr["OptFileLocation"].ToString();
                    _UseOptFile = Conversions.ToBoolean(dr["UseOptFile"]);
                }
            }
            catch (Exception e)
            {
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
            }
            return iRetCode;
        }
        public int GetDaysBackForTable()
        {
            int iRetCode = 0;

            if (_NameOfTable == "")
            {
                return iRetCode;
            }
            if (_VDBCNFileName == "")
            {
                return iRetCode;
            }
            try
            {
                // DBLookup receives the field, the table, the criteria (connection name and table
                // name) and a default of "".
                string sDaysBackForTable = Conversions.ToString(NewLateBinding.LateGet(this.oVDB, null, "DBLookup", new object[] { "DaysBack", "DaysBackTables", "ConnectionString = " + SQLText(_VDBCNFileName) + " And TableName = " + SQLText(_NameOfTable), "" }, null, null, null));
                // For example, a missing row gives "" → "0" → 0 → "45", so DaysBack becomes 45 and
                // 45 is returned. A stored "10" gives 10.
                if (sDaysBackForTable == "")
                {
                    sDaysBackForTable = "0";
                }
                if (Conversions.ToDouble(sDaysBackForTable) == 0)
                {
                    sDaysBackForTable = Conversions.ToString(45); //If not in table or zero then DaysBack = 45
                }
                DaysBack = Conversions.ToInteger(sDaysBackForTable);
                iRetCode = Conversions.ToInteger(sDaysBackForTable);
            }
            catch (Exception e)
            {
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
            }
            return iRetCode;
        }
        public bool IsDeepScanAllowed()
        {
            bool blnRetVal = true;
            return blnRetVal;
        }
        public int GetDaysBackForDeepScan()
        {
            // Follows the same pattern as GetDaysBackForTable, but the criteria use only the
            // connection name, so the table name is required yet plays no part in the lookup. The
            // fallback is 30, and the result is stored in DeepScanDaysBack.
            int iRetCode = 0;
            if (_NameOfTable == "")
            {
                return iRetCode;
            }
            if (_VDBCNFileName == "")
            {
                return iRetCode;
            }
            try
            {
                string sDaysBackForTable = Conversions.ToString(NewLateBinding.LateGet(this.oVDB, null, "DBLookup", new object[] { "DaysBack", "DeepScanDaysBack", "ConnectionString = " + SQLText(_VDBCNFileName), "" }, null, null, null));
                if (sDaysBackForTable == "")
                {
                    sDaysBackForTable = "0";
                }
                if (Conversions.ToDouble(sDaysBackForTable) == 0)
                {
                    sDaysBackForTable = Conversions.ToString(30); //If not in table or zero then DeepScanDaysBack = 30
                }
                DeepScanDaysBack = Conversions.ToInteger(sDaysBackForTable);
                iRetCode = Conversions.ToInteger(sDaysBackForTable);
            }
            catch (Exception e)
            {
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
            }
            return iRetCode;
        }
        int GetQuickBooksData()
        {
            int iRetCode = 0;
            string sRecCount = "";
            // Returns the row count, not a status. As a side effect it fills _QBDataTable or
            // leaves it null.
            GCCollect();
            try
            {
                _CurrentEvent = Retrieving_QuickBooks_Data;
                _InstanceAction = Retrieving_QuickBooks_Data;
                UpdateEventListBox(_InstanceAction);
                string sWhereClause;
                // The binary compare removes only an upper-case "WHERE ", every occurrence of it,
                // so the count lookup gets the bare condition.
                sWhereClause = Strings.Replace(_QBWhere, "WHERE ", "", 1, -1, Constants.vbBinaryCompare);
                // A null here becomes empty criteria, so the count covers the whole table.
                if (sWhereClause == null)
                {
                    sWhereClause = "";
                }

                // Counts rows through oODBC. An empty lookup result is read as "0".
                sRecCount = Conversions.ToString(NewLateBinding.LateGet(this.oODBC, null, "DBLookup", new object[] { "Count(*)", _NameOfTable, sWhereClause, "" }, null, null, null));
                if (sRecCount == "")
                {
                    sRecCount = "0";
                }
                // Only tables with fewer than 150000 rows are fetched in this branch. At or above
                // that count, _QBDataTable is left null.
                if (Conversions.ToInteger(sRecCount) > 0)
                {
                    UpdateEventListBox("Waiting On BELNELIX " + Conversions.ToString(DateAndTime.Now));
                    _QBDataTable = null;
                    if (Conversions.ToInteger(sRecCount) < 150000)
                    {
                        _QBDataTable = (DataTable)NewLateBinding.LateGet(oODBC, null, "GetDataTable", new object[] { FixODBCReservedWordFieldName(_QBSelect) }, null, null, null);
                    }
                    // Null here means either the count was too high to fetch or GetDataTable
                    // returned nothing. In both cases the oODBC errors collection is inspected.
                    if (_QBDataTable == null)
                    {
                        // Error3260 is set only when oODBC reports at least one error and the text
                        // of error 0 contains "3260". It is never reset in this method, so it
                        // stays true across later calls. The select text is then written to the
                        // event list.
                        if (Conversions.ToInteger(NewLateBinding.LateGet(NewLateBinding.LateGet(oODBC, null, "errors", new object[0] { }, null, null, null), null, "count", new object[0] { }, null, null, null)) > 0 && Strings.InStr(Conversions.ToString(NewLateBinding.LateGet(oODBC, null, "errors", new object[] { 0 }, null, null, null)), "3260", Constants.vbBinaryCompare) > 0)
                        {
                            Error3260 = true;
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
                    // This branch is reached when the count is zero or below. For example, with a
                    // count of 0 and _RecordCountThreshold at 5000, 0 > 15000 is false, so the
                    // full _QBSelect is fetched.
                    if (Conversions.ToInteger(sRecCount) > _RecordCountThreshold + 10000)
                    {
                        //Don't get the table from BELNELIX because it's too large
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
            catch (Exception e)
            {
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
            }
            // Exceptions above are logged. The return value is the parsed count, or 0 when
            // sRecCount cannot be converted.
            try
            {
                iRetCode = Conversions.ToInteger(sRecCount);
            }
            catch (Exception e)
            {
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
            }
            return iRetCode;
        }
        bool TableHasTimeModifiedField(string TableName)
        {
            // Tests _NameOfTable, not the TableName argument, against 17 names using
            // case-sensitive ==. A match gives false; any other name, including "", gives true.
            // The non-short-circuit | evaluates every comparison.
            bool bRetVal = true;
            if (_NameOfTable == "AccountTaxLineInfo" | _NameOfTable == "BarCode" | _NameOfTable == "BillToPay" | _NameOfTable == "ClearedStatus" | _NameOfTable == "Company" | _NameOfTable == "CompanyActivity" | _NameOfTable == "CustomField" | _NameOfTable == "Form1099" | _NameOfTable == "Form1099CategoryAccountMapping" | _NameOfTable == "Host" | _NameOfTable == "HostMetaData" | _NameOfTable == "HostSupportedVersions" | _NameOfTable == "ItemAssembliesCanBuild" | _NameOfTable == "Preferences" | _NameOfTable == "ReceivePaymentToDeposit" | _NameOfTable == "SpecialItem" | _NameOfTable == "SpecialAccount")
            {
                bRetVal = false;
            }
            return bRetVal;
        }
        public string ConvertDateFromQBDateString([Optional, DefaultParameterValue(false)] object FormattedDateAsTimeString)
        {
            string strRetVal = "";
            try
            {
                DateTime theDate = DateTime.MinValue;
                string strFormattedDate = "";

                // On the first call with an empty _QBFromDate, the start date is DaysBack days
                // before now. That date is stored, so later calls reuse it even if DaysBack
                // changes. The FormatDateTime ShortDate round trip drops the time of day and
                // depends on the current culture.
                if (string.IsNullOrEmpty(_QBFromDate))
                {
                    theDate = Conversions.ToDate(Strings.FormatDateTime(DateAndTime.DateAdd(Microsoft.VisualBasic.DateInterval.Day, DaysBack * -1, DateAndTime.Now), Microsoft.VisualBasic.DateFormat.ShortDate));
                    _QBFromDate = Conversions.ToString(theDate);
                    qbDays = DateAndTime.DatePart(Microsoft.VisualBasic.DateInterval.Day, theDate, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1).ToString();
                    // Day 5 becomes "05", and month 3 becomes "03". DatePart for the year normally
                    // returns four digits, so the "20" prefix applies only to a two-digit result.
                    if (qbDays.Length == 1)
                    {
                        qbDays = "0" + qbDays;
                    }
                    qbMonths = DateAndTime.DatePart(Microsoft.VisualBasic.DateInterval.Month, theDate, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1).ToString();
                    if (qbMonths.Length == 1)
                    {
                        qbMonths = "0" + qbMonths;
                    }
                    qbYears = DateAndTime.DatePart(Microsoft.VisualBasic.DateInterval.Year, theDate, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1).ToString();
                    if (qbYears.Length == 2)
                    {
                        qbYears = "20" + qbYears;
                    }
                }
                else
                {
                    // Parses the stored _QBFromDate text in the current culture and also drops its
                    // time of day.
                    theDate = Conversions.ToDate(Strings.FormatDateTime(Conversions.ToDate(_QBFromDate), Microsoft.VisualBasic.DateFormat.ShortDate));
                    qbDays = DateAndTime.DatePart(Microsoft.VisualBasic.DateInterval.Day, theDate, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1).ToString();
                    if (qbDays.Length == 1)
                    {
                        qbDays = "0" + qbDays;
                    }
                    qbMonths = DateAndTime.DatePart(Microsoft.VisualBasic.DateInterval.Month, theDate, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1).ToString();
                    if (qbMonths.Length == 1)
                    {
                        qbMonths = "0" + qbMonths;
                    }
                    qbYears = DateAndTime.DatePart(Microsoft.VisualBasic.DateInterval.Year, theDate, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1).ToString();
                    if (qbYears.Length == 2)
                    {
                        qbYears = "20" + qbYears;
                    }
                }
                // The parameter defaults to false, and NotObject(false) is true, so the default
                // call yields {d 'yyyy-mm-dd'}. Passing true yields a start-of-day timestamp. An
                // integer argument is negated bitwise, so 1 becomes -2, which converts to true and
                // gives the {d} form.
                if (Conversions.ToBoolean(Operators.NotObject(FormattedDateAsTimeString)))
                {
                    strFormattedDate = "{d '" + qbYears + "-" + qbMonths + "-" + qbDays + "'}";
                }
                else
                {
                    strFormattedDate = "{ts '" + qbYears + "-" + qbMonths + "-" + qbDays + " 00:00:00.000'}";
                }
                strRetVal = strFormattedDate;
            }
            catch (Exception e)
            {
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
            }
            return strRetVal;
        }
        public string ConvertDateToQBDateString(DateFormatStyle FormattedDateStyle = DateFormatStyle.StandardDate)
        {
            // If _QBToDate is unset it becomes now. Its time is then stripped and written back, so
            // the field itself ends up at midnight of that day.
            string strRetVal = "";
            try
            {
                DateTime theDate = DateTime.MinValue;
                string strFormattedDate = "";
                if (DateTime.Compare(_QBToDate, DateTime.MinValue) == 0 | Operators.CompareString(_QBToDate.ToString(), "#1/1/0001 12:00:00 AM#", false) == 0)
                {
                    _QBToDate = DateAndTime.Now;
                }
                theDate = Conversions.ToDate(Strings.FormatDateTime(_QBToDate, Microsoft.VisualBasic.DateFormat.ShortDate));
                _QBToDate = theDate;
                qbDays = DateAndTime.DatePart(Microsoft.VisualBasic.DateInterval.Day, theDate, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1).ToString();
                if (qbDays.Length == 1)
                {
                    qbDays = "0" + qbDays;
                }
                qbMonths = DateAndTime.DatePart(Microsoft.VisualBasic.DateInterval.Month, theDate, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1).ToString();
                if (qbMonths.Length == 1)
                {
                    qbMonths = "0" + qbMonths;
                }
                qbYears = DateAndTime.DatePart(Microsoft.VisualBasic.DateInterval.Year, theDate, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1).ToString();
                if (qbYears.Length == 2)
                {
                    qbYears = "20" + qbYears;
                }
                // Any style other than StandardDate gives a timestamp at 23:59:59.000, so a range
                // ending here includes the whole day.
                if (FormattedDateStyle == DateFormatStyle.StandardDate)
                {
                    strFormattedDate = "{d '" + qbYears + "-" + qbMonths + "-" + qbDays + "'}";
                }
                else
                {
                    strFormattedDate = "{ts '" + qbYears + "-" + qbMonths + "-" + qbDays + " 23:59:59.000'}";
                }
                strRetVal = strFormattedDate;
            }
            catch (Exception e)
            {
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
            }
            return strRetVal;
        }
        public string ConvertDateToQBDateString(DateTime theDate, BeginingOrEndingOfDay StartOrEndOfDay, DateFormatStyle FormattedDateStyle = DateFormatStyle.StandardDate)
        {
            // This overload reads no _QB date fields but still overwrites qbDays, qbMonths and
            // qbYears. StartOrEndOfDay matters only when the style is not StandardDate.
            string strRetVal = "";
            try
            {
                string strFormattedDate = "";
                qbDays = DateAndTime.DatePart(Microsoft.VisualBasic.DateInterval.Day, theDate, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1).ToString();
                if (qbDays.Length == 1)
                {
                    qbDays = "0" + qbDays;
                }
                qbMonths = DateAndTime.DatePart(Microsoft.VisualBasic.DateInterval.Month, theDate, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1).ToString();
                if (qbMonths.Length == 1)
                {
                    qbMonths = "0" + qbMonths;
                }
                qbYears = DateAndTime.DatePart(Microsoft.VisualBasic.DateInterval.Year, theDate, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1).ToString();
                if (qbYears.Length == 2)
                {
                    qbYears = "20" + qbYears;
                }
                if (FormattedDateStyle == DateFormatStyle.StandardDate)
                {
                    strFormattedDate = "{d '" + qbYears + "-" + qbMonths + "-" + qbDays + "'}";
                }
                else
                {
                    if (StartOrEndOfDay == BeginingOrEndingOfDay.BeginningOfDay)
                    {
                        strFormattedDate = "{ts '" + qbYears + "-" + qbMonths + "-" + qbDays + " 00:00:00.000'}";
                    }
                    else
                    {
                        strFormattedDate = "{ts '" + qbYears + "-" + qbMonths + "-" + qbDays + " 23:59:59.000'}";
                    }
                }
                strRetVal = strFormattedDate;
            }
            catch (Exception e)
            {
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
            }
            return strRetVal;
        }
        internal DateTime GetMinTimeCreatedFromQBTable()
        {
            // Looks up Min(TimeCreated) over the whole table with no criteria. An empty result,
            // for example from an empty table, returns DateTime.MinValue, and so does a logged
            // parse failure, so callers cannot tell the two apart.
            DateTime dtRetVal = DateTime.MinValue;
            try
            {

                string TimeFieldname = "TimeCreated";
                string sSQL = "";
                sSQL = Conversions.ToString(NewLateBinding.LateGet(this.oODBC, null, "DBLookup", new object[] { "Min(" + TimeFieldname + ")", _NameOfTable, "", "" }, null, null, null));
                if (sSQL == "")
                {
                    dtRetVal = DateTime.MinValue;
                    return dtRetVal;
                }
                dtRetVal = Conversions.ToDate(sSQL);
            }
            catch (Exception e)
            {
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
            }
            return dtRetVal;
        }
        internal DateTime GetMaxTimeCreatedDateFromQBTable()
        {
            // Same as the minimum lookup but uses Max(TimeCreated). An empty result or a failure
            // returns DateTime.MinValue.
            DateTime dtRetVal = DateTime.MinValue;
            try
            {
                string TimeFieldname = "TimeCreated";
                string sSQL = "";
                sSQL = Conversions.ToString(NewLateBinding.LateGet(this.oODBC, null, "DBLookup", new object[] { "Max(" + TimeFieldname + ")", _NameOfTable, "", "" }, null, null, null));
                if (sSQL == "")
                {
                    dtRetVal = DateTime.MinValue;
                    return dtRetVal;
                }
                dtRetVal = Conversions.ToDate(sSQL);
            }
            catch (Exception e)
            {
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), e.ToString());
            }
            return dtRetVal;
        }
    }
}
