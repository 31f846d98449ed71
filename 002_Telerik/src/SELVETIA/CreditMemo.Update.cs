/*
 * Copies new and changed CreditMemo rows from the QB data source into the matching SQL Server
 * table and reports progress to the caller's grid row, text boxes and progress bar. Update first
 * reads record counts and builds one column list shared by the SQL and QB queries. When the table
 * has a TimeModified column, it also adds that column's where clause. It then either hands the
 * whole job to PerformDeepScan, or fetches both data sets, deletes changed SQL rows and prepares
 * one INSERT statement per QB row. SynchronizeTables runs only after both DataTables in the class
 * fields are prepared, and the method clears those fields at the end.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
    public partial class CreditMemo : IDisposable
    {
        /// <summary>
        /// orgvTableLastStatus is only passed on to UpdateGridRow and the helper methods, and
        /// pbMinor is only touched through late-bound property sets. DeepScanOccurred is passed by
        /// reference to PerformDeepScan or RefreshNoDateTable. DateFrom and DateTo default to
        /// DateTime's default value and are only forwarded to those methods. DateTo can be replaced
        /// with the current time on one deep-scan path.
        /// </summary>
        public void Update(object orgvTableLastStatus, object pbMinor, TextBox txtInserted, TextBox txtDeleted, RichTextBox rtbMessages, TextBox txtSQLRecords, TextBox txtRecordsScanned, TextBox txtErrors, ref bool DeepScanOccurred, DateTime DateFrom = default(DateTime), DateTime DateTo = default(DateTime))
        {
            Initialize();
            int intFieldErrorCount = 0;
            string strSQLInsert = "";
            string strSQL = "";
            string strOrderBy = "";
            // This column name is passed to BuildWhereClause. It is the only column the
            // incremental filter is built on.
            string StrTimeModifiedField = "TimeModified";
            int i = 0;
            // In this method oSQLServer is used only for the TRUNCATE branch. It gets the same
            // connection string and log file path as the rest of the class.
            var oSQLServer = new DAL.SQLServer();
            oSQLServer.ConnectionString = _SQLConnectionString;
            oSQLServer.InitializeLogging(_BitFactoryLogFilePath);
            bool bTimeModifiedField = true;
            // The initial true is always overwritten here. This flag decides between the
            // incremental TimeModified path and RefreshNoDateTable further down.
            bTimeModifiedField = TableHasTimeModifiedField(_NameOfTable);
            // This call runs before the record counts are read, so the 80000 check in the try
            // block below tests the values it leaves in _SQLTotalRecordCount and
            // _QBTotalRecordCount.
            GetRecordCountAndTimeDataFromSQLandQBTable();
            // The same column list serves both the SQL and the QB query. The INSERT below reads
            // values by column name, so adding a column means adding it here, in the INSERT column
            // list and in the VALUES list, keeping the last two in the same order.
            strSQL += "Select ";
            strSQL += "TxnID, ";
            strSQL += "TimeCreated, ";
            strSQL += "TimeModified, ";
            strSQL += "EditSequence, ";
            strSQL += "TxnNumber, ";
            strSQL += "CustomerRefListID, ";
            strSQL += "CustomerRefFullName, ";
            strSQL += "ClassRefListID, ";
            strSQL += "ClassRefFullName, ";
            strSQL += "ARAccountRefListID, ";
            strSQL += "ARAccountRefFullName, ";
            strSQL += "TemplateRefListID, ";
            strSQL += "TemplateRefFullName, ";
            strSQL += "TxnDate, ";
            strSQL += "TxnDateMacro, ";
            strSQL += "RefNumber, ";
            strSQL += "BillAddressAddr1, ";
            strSQL += "BillAddressAddr2, ";
            strSQL += "BillAddressAddr3, ";
            strSQL += "BillAddressAddr4, ";
            strSQL += "BillAddressAddr5, ";
            strSQL += "BillAddressCity, ";
            strSQL += "BillAddressState, ";
            strSQL += "BillAddressProvince, ";
            strSQL += "BillAddressCounty, ";
            strSQL += "BillAddressPostalCode, ";
            strSQL += "BillAddressCountry, ";
            strSQL += "BillAddressNote, ";
            strSQL += "BillAddressBlockAddr1, ";
            strSQL += "BillAddressBlockAddr2, ";
            strSQL += "BillAddressBlockAddr3, ";
            strSQL += "BillAddressBlockAddr4, ";
            strSQL += "BillAddressBlockAddr5, ";
            strSQL += "ShipAddressAddr1, ";
            strSQL += "ShipAddressAddr2, ";
            strSQL += "ShipAddressAddr3, ";
            strSQL += "ShipAddressAddr4, ";
            strSQL += "ShipAddressAddr5, ";
            strSQL += "ShipAddressCity, ";
            strSQL += "ShipAddressState, ";
            strSQL += "ShipAddressProvince, ";
            strSQL += "ShipAddressCounty, ";
            strSQL += "ShipAddressPostalCode, ";
            strSQL += "ShipAddressCountry, ";
            strSQL += "ShipAddressNote, ";
            strSQL += "ShipAddressBlockAddr1, ";
            strSQL += "ShipAddressBlockAddr2, ";
            strSQL += "ShipAddressBlockAddr3, ";
            strSQL += "ShipAddressBlockAddr4, ";
            strSQL += "ShipAddressBlockAddr5, ";
            strSQL += "IsPending, ";
            strSQL += "PONumber, ";
            strSQL += "TermsRefListID, ";
            strSQL += "TermsRefFullName, ";
            strSQL += "DueDate, ";
            strSQL += "SalesRepRefListID, ";
            strSQL += "SalesRepRefFullName, ";
            strSQL += "FOB, ";
            strSQL += "ShipDate, ";
            strSQL += "ShipMethodRefListID, ";
            strSQL += "ShipMethodRefFullName, ";
            strSQL += "Subtotal, ";
            strSQL += "ItemSalesTaxRefListID, ";
            strSQL += "ItemSalesTaxRefFullName, ";
            strSQL += "SalesTaxPercentage, ";
            strSQL += "SalesTaxTotal, ";
            strSQL += "TotalAmount, ";
            strSQL += "CreditRemaining, ";
            strSQL += "CurrencyRefListID, ";
            strSQL += "CurrencyRefFullName, ";
            strSQL += "ExchangeRate, ";
            strSQL += "[Memo], ";
            strSQL += "CustomerMsgRefListID, ";
            strSQL += "CustomerMsgRefFullName, ";
            strSQL += "IsToBePrinted, ";
            strSQL += "IsToBeEmailed, ";
            strSQL += "IsTaxIncluded, ";
            strSQL += "SalesTaxCodeRefListID, ";
            strSQL += "SalesTaxCodeRefFullName, ";
            strSQL += "CustomerSalesTaxCodeRefListID, ";
            strSQL += "CustomerSalesTaxCodeRefFullName, ";
            strSQL += "CustomerTaxCodeRefListID, ";
            strSQL += "CustomFieldOther, ";
            strSQL += "Tax1Total, ";
            strSQL += "Tax2Total, ";
            strSQL += "AmountIncludesVAT ";
            strSQL += "From [CreditMemo] ";
            // All three fields start from the same bare select. _SQLSelectOriginal keeps that bare
            // text, so the QB query can be rebuilt without ever picking up _SQLWhere.
            _SQLSelectOriginal = strSQL;
            _SQLSelect = strSQL;
            _QBSelect = strSQL;
            if (bTimeModifiedField)
            {
                // Only tables with a TimeModified column get this call. _QBWhere and _SQLWhere are
                // still appended below in either case, holding whatever they already contain.
                BuildWhereClause(StrTimeModifiedField);
            }
            // Create an order by, so if the process is abnormally terminated, it can continue where it left off in another attempt
            if (_NameOfTable == "TxnDeleted")
            {
                // For any other table name, strOrderBy stays empty and adds nothing to either
                // query.
                strOrderBy = " ORDER BY TimeCreated, TimeDeleted";
            }

            // The QB query is rebuilt from the bare select plus _QBWhere and the optional order
            // by. _SQLSelect gets its own where clause later, only after the QB fetch has
            // succeeded.
            _QBSelect = _SQLSelectOriginal;
            _QBSelect = _QBSelect + _QBWhere + strOrderBy;
            // Any exception from the deep scan or the fetch is logged here and ends the run.
            try
            {
                // Both sides of the single & are always evaluated. For example, SQL count 0 with
                // QB count 80001 goes straight to a deep scan. QB count 80000, or any SQL rows at
                // all, goes to the normal fetch.
                if (_SQLTotalRecordCount == 0 & _QBTotalRecordCount > 80000)
                {
                    _CurrentEvent = Deep_Scan_Executing;
                    _InstanceAction = Deep_Scan_Executing;
                    UpdateEventListBox(_InstanceAction);
                    // The final argument is false on this path and the other deep-scan paths that
                    // pass false. It is true only after an empty SQL table with QB rows.
                    PerformDeepScan(orgvTableLastStatus, pbMinor, txtInserted, txtDeleted, rtbMessages, txtSQLRecords, txtRecordsScanned, txtErrors, ref DeepScanOccurred, DateFrom, DateTo, false);
                    return;
                }
                else
                {
                    // GetQuickBooksData runs with the _QBSelect text assembled above.
                    GetQuickBooksData();
                }
            }
            catch (Exception ex)
            {
                // The method name and the full exception text are logged. The run then ends before
                // any SQL query or delete is made.
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                return;
            }

            // When Error3260 is set, the run stops here, before the SQL side is queried or
            // changed.
            if (Error3260)
            {
                return;
            }

            if (QBDataTable is object)
            {
                // From here on, _QBTotalRecordCount holds the number of rows actually fetched
                // rather than the count read earlier. If 90000 records exist but the filter
                // returns 120, the threshold checks further down compare against 120.
                _QBTotalRecordCount = _QBDataTable.Rows.Count;
                UpdateGridRow(orgvTableLastStatus, GridFields.TotalRecords, Conversions.ToString(_QBTotalRecordCount));
            }

            // The SQL query gets its own where clause and the same order by as the QB query.
            _SQLSelect = _SQLSelect + _SQLWhere + strOrderBy;
            GetSQLData();
            // _SQLTotalRecordCount is tested with whatever value it holds after GetSQLData. When
            // it is 0, the delete step is skipped.
            if (_SQLTotalRecordCount > 0)
            {
                // DeleteChangedRows receives the fetched QB rows and returns how many SQL rows it
                // removed. The SQL data is then fetched again, so the parsing pass below works on
                // the rows that remain.
                iDeleted = DeleteChangedRows(orgvTableLastStatus, pbMinor, _QBDataTable);
                UpdateGridRow(orgvTableLastStatus, GridFields.RecordsDeleted, Conversions.ToString(iDeleted));
                GetSQLData();
            }

            // If the delete step was skipped, iDeleted keeps the value it already held, and that
            // value is what the text box and grid show.
            txtDeleted.Text = Conversions.ToString(iDeleted);
            UpdateGridRow(orgvTableLastStatus, GridFields.RecordsDeleted, Conversions.ToString(iDeleted));
            if (!bTimeModifiedField)
            {
                // RefreshNoDateTable is called with true as its last argument. After it returns,
                // control continues into the shared steps below instead of returning here.
                RefreshNoDateTable(orgvTableLastStatus, pbMinor, txtInserted, txtDeleted, rtbMessages, txtSQLRecords, txtRecordsScanned, txtErrors, ref DeepScanOccurred, DateFrom, DateTo, true);
            }
            else if (_QBDataTable == null)
            {
                // No QBData
                // Table Does not have TimeModified.  Perform FULL DELETE AND RELOAD of SQL Table
                if (!TableHasTimeModifiedField(_NameOfTable))
                {
                    _AllowPerformDeepScan = true;
                }

                // When deep scan isn't allowed, this branch falls through. The null check further
                // down then logs the too-many-records message and returns.
                if (_AllowPerformDeepScan)
                {
                    _CurrentEvent = Deep_Scan_Executing;
                    _InstanceAction = Deep_Scan_Executing;
                    UpdateEventListBox(_InstanceAction);
                    PerformDeepScan(orgvTableLastStatus, pbMinor, txtInserted, txtDeleted, rtbMessages, txtSQLRecords, txtRecordsScanned, txtErrors, ref DeepScanOccurred, DateFrom, DateTo, false);
                    return;
                }
            }
            else if (_QBDataTable.Rows.Count > 0 & _SQLTotalRecordCount == 0 && bTimeModifiedField)
            {
                // no SQL data, but QBData?
                // This scenario can occur when a shutdown has occurred during a Deep Scan after a complete TRUNCATE and INSERT of new data of all
                // the table.  When a TRUNCATE is performed, a TimeModified Date is also mysteriously written, but no data was written.
                // If it stops while writing the data, well, you get what you get.  No data in the table.  But the TimeModified has been updated to NOW.
                _CurrentEvent = Deep_Scan_Executing;
                _InstanceAction = Deep_Scan_Executing;
                UpdateEventListBox(_InstanceAction);
                // Suppose the threshold were 5000. A fetch of 4000 rows replaces DateTo with the
                // current time. A fetch of 6000 rows passes the caller's DateTo, or the default
                // DateTime, on unchanged.
                if (_QBTotalRecordCount <= _RecordCountThreshold)
                    DateTo = DateAndTime.Now;
                PerformDeepScan(orgvTableLastStatus, pbMinor, txtInserted, txtDeleted, rtbMessages, txtSQLRecords, txtRecordsScanned, txtErrors, ref DeepScanOccurred, DateFrom, DateTo, true);
                return;
            }
            else if (!TableHasTimeModifiedField(_NameOfTable))
            {
                // This is a COMPLETE TRUNCATE/RELOAD of the table.
                oSQLServer.ExecuteNonQuery("Truncate Table " + _NameOfTable);
                // Counts and SQL data are read again after the TRUNCATE, so later steps compare
                // against the now-empty table.
                GetRecordCountFromSQLTable();
                GetSQLData();
            }
            // We have QuickBooks Data in the QBDataTable Variable
            // Apply it to the SQL Database
            _CurrentEvent = Retrieving_QuickBooks_Data;
            _InstanceAction = Retrieving_QuickBooks_Data;
            if (_QBDataTable != null)
            {
                // With 42 fetched rows, the list box gets the action text followed by " 42
                // New/Changed Records.".
                UpdateEventListBox(_InstanceAction + " " + Conversions.ToString(_QBDataTable.Rows.Count) + " New/Changed Records.");
            }

            if (_QBDataTable is null)
            {
                // This is reached when no QB table was produced and no deep scan took over. The
                // run ends with only this message.
                UpdateEventListBox(_NameOfTable + " has too many records and AllowDeepScan is Turned Off - you need to Turn On/Allow DeepScan for this table.");
                return;
            }
            else if (_QBDataTable.Rows.Count == 0)
            {
                // Zero fetched rows means nothing new or changed passed the filter. This return
                // skips SynchronizeTables and the clearing of both table fields at the end.
                return;
            }

            // The loop makes exactly two passes. When i is 0 it walks the QB rows and builds
            // INSERT statements. When i is 1 it walks the SQL rows. It stops once i reaches 2.
            i = 0;
            do
            {
                if (i == 0)
                {
                    // QuickBooks Data
                    _CurrentEvent = Parsing_QuickBooks_Data;
                    _InstanceAction = Parsing_QuickBooks_Data;
                    UpdateEventListBox(_InstanceAction + " Scanning " + Conversions.ToString(_QBDataTable.Rows.Count) + " Records.");
                    // Two columns are added to the QB table. MD5HashValue is added but never
                    // filled by this method. SQL receives one INSERT statement per row further
                    // down.
                    _QBDataTable.Columns.Add("MD5HashValue", typeof(string));
                    _QBDataTable.Columns.Add("SQL", typeof(string));
                    _QBQueryRecordCount = _QBDataTable.Rows.Count;
                    // pbMinor is typed as object, so Maximum and value1 are set by name at run
                    // time through Visual Basic late binding. A control without those properties
                    // fails only when this line runs.
                    NewLateBinding.LateSet(pbMinor, null, "Maximum", new object[] { _QBQueryRecordCount }, null, null);
                    // execute deep scan and abort rest of this process anyway
                    if (_AllowPerformDeepScan)
                    {
                        // This check uses the fetched-row count set earlier. With a threshold of
                        // 5000 and 6000 fetched rows, the deep scan replaces the rest of the run.
                        // With 4000 fetched rows, the loop continues.
                        if (_QBTotalRecordCount > _RecordCountThreshold)
                        {
                            PerformDeepScan(orgvTableLastStatus, pbMinor, txtInserted, txtDeleted, rtbMessages, txtSQLRecords, txtRecordsScanned, txtErrors, ref DeepScanOccurred, DateFrom, DateTo, false);
                            return;
                        }
                    }

                    if (_QBDataTable == null)
                    {
                        return;
                    }

                    txtRecordsScanned.Text = Conversions.ToString(0);
                    // The scanned-records box ends up showing _QBTotalRecordCount, which is the
                    // fetched-row count at this point.
                    txtRecordsScanned.Text = Conversions.ToString(_QBTotalRecordCount);
                }
                else
                {
                    // SQL Database Query
                    NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { 0 }, null, null);
                    // The progress bar is restarted at 0 with the SQL row count as its maximum.
                    // DoEvents lets the form repaint before the second pass.
                    NewLateBinding.LateSet(pbMinor, null, "Maximum", new object[] { _SQLDataTable.Rows.Count }, null, null);
                    Application.DoEvents();
                    _CurrentEvent = Parsing_SQL_Server_Data;
                    _InstanceAction = Parsing_SQL_Server_Data;
                    UpdateEventListBox(_InstanceAction);
                    // The SQL table gets only the MD5HashValue column. No SQL statement column is
                    // added, because statements are built only for QB rows.
                    _SQLDataTable.Columns.Add("MD5HashValue", typeof(string));
                }

                int progress = 0;
                NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { progress }, null, null);
                System.Data.DataTable drc = new System.Data.DataTable();
                if (i == 0)
                {
                    // drc points at the same DataTable object held in the field, so writes to
                    // dr["SQL"] land directly in _QBDataTable.
                    drc = _QBDataTable;
                }
                else
                {
                    drc = _SQLDataTable;
                }

                try
                {
                    foreach (DataRow dr in drc.Rows)
                    {
                        if (i == 0)
                        {
                            // The statement is rebuilt from scratch for every row. The column
                            // names here must stay in the same order as the values appended inside
                            // the try block below.
                            strSQLInsert = "INSERT INTO [CreditMemo] ";
                            strSQLInsert += "( ";
                            strSQLInsert += "[TxnID], ";
                            strSQLInsert += "[TimeCreated], ";
                            strSQLInsert += "[TimeModified], ";
                            strSQLInsert += "[EditSequence], ";
                            strSQLInsert += "[TxnNumber], ";
                            strSQLInsert += "[CustomerRefListID], ";
                            strSQLInsert += "[CustomerRefFullName], ";
                            strSQLInsert += "[ClassRefListID], ";
                            strSQLInsert += "[ClassRefFullName], ";
                            strSQLInsert += "[ARAccountRefListID], ";
                            strSQLInsert += "[ARAccountRefFullName], ";
                            strSQLInsert += "[TemplateRefListID], ";
                            strSQLInsert += "[TemplateRefFullName], ";
                            strSQLInsert += "[TxnDate], ";
                            strSQLInsert += "[TxnDateMacro], ";
                            strSQLInsert += "[RefNumber], ";
                            strSQLInsert += "[BillAddressAddr1], ";
                            strSQLInsert += "[BillAddressAddr2], ";
                            strSQLInsert += "[BillAddressAddr3], ";
                            strSQLInsert += "[BillAddressAddr4], ";
                            strSQLInsert += "[BillAddressAddr5], ";
                            strSQLInsert += "[BillAddressCity], ";
                            strSQLInsert += "[BillAddressState], ";
                            strSQLInsert += "[BillAddressProvince], ";
                            strSQLInsert += "[BillAddressCounty], ";
                            strSQLInsert += "[BillAddressPostalCode], ";
                            strSQLInsert += "[BillAddressCountry], ";
                            strSQLInsert += "[BillAddressNote], ";
                            strSQLInsert += "[BillAddressBlockAddr1], ";
                            strSQLInsert += "[BillAddressBlockAddr2], ";
                            strSQLInsert += "[BillAddressBlockAddr3], ";
                            strSQLInsert += "[BillAddressBlockAddr4], ";
                            strSQLInsert += "[BillAddressBlockAddr5], ";
                            strSQLInsert += "[ShipAddressAddr1], ";
                            strSQLInsert += "[ShipAddressAddr2], ";
                            strSQLInsert += "[ShipAddressAddr3], ";
                            strSQLInsert += "[ShipAddressAddr4], ";
                            strSQLInsert += "[ShipAddressAddr5], ";
                            strSQLInsert += "[ShipAddressCity], ";
                            strSQLInsert += "[ShipAddressState], ";
                            strSQLInsert += "[ShipAddressProvince], ";
                            strSQLInsert += "[ShipAddressCounty], ";
                            strSQLInsert += "[ShipAddressPostalCode], ";
                            strSQLInsert += "[ShipAddressCountry], ";
                            strSQLInsert += "[ShipAddressNote], ";
                            strSQLInsert += "[ShipAddressBlockAddr1], ";
                            strSQLInsert += "[ShipAddressBlockAddr2], ";
                            strSQLInsert += "[ShipAddressBlockAddr3], ";
                            strSQLInsert += "[ShipAddressBlockAddr4], ";
                            strSQLInsert += "[ShipAddressBlockAddr5], ";
                            strSQLInsert += "[IsPending], ";
                            strSQLInsert += "[PONumber], ";
                            strSQLInsert += "[TermsRefListID], ";
                            strSQLInsert += "[TermsRefFullName], ";
                            strSQLInsert += "[DueDate], ";
                            strSQLInsert += "[SalesRepRefListID], ";
                            strSQLInsert += "[SalesRepRefFullName], ";
                            strSQLInsert += "[FOB], ";
                            strSQLInsert += "[ShipDate], ";
                            strSQLInsert += "[ShipMethodRefListID], ";
                            strSQLInsert += "[ShipMethodRefFullName], ";
                            strSQLInsert += "[Subtotal], ";
                            strSQLInsert += "[ItemSalesTaxRefListID], ";
                            strSQLInsert += "[ItemSalesTaxRefFullName], ";
                            strSQLInsert += "[SalesTaxPercentage], ";
                            strSQLInsert += "[SalesTaxTotal], ";
                            strSQLInsert += "[TotalAmount], ";
                            strSQLInsert += "[CreditRemaining], ";
                            strSQLInsert += "[CurrencyRefListID], ";
                            strSQLInsert += "[CurrencyRefFullName], ";
                            strSQLInsert += "[ExchangeRate], ";
                            strSQLInsert += "[Memo], ";
                            strSQLInsert += "[CustomerMsgRefListID], ";
                            strSQLInsert += "[CustomerMsgRefFullName], ";
                            strSQLInsert += "[IsToBePrinted], ";
                            strSQLInsert += "[IsToBeEmailed], ";
                            strSQLInsert += "[IsTaxIncluded], ";
                            strSQLInsert += "[SalesTaxCodeRefListID], ";
                            strSQLInsert += "[SalesTaxCodeRefFullName], ";
                            strSQLInsert += "[CustomerSalesTaxCodeRefListID], ";
                            strSQLInsert += "[CustomerSalesTaxCodeRefFullName], ";
                            strSQLInsert += "[CustomerTaxCodeRefListID], ";
                            strSQLInsert += "[CustomFieldOther], ";
                            strSQLInsert += "[Tax1Total], ";
                            strSQLInsert += "[Tax2Total], ";
                            strSQLInsert += "[AmountIncludesVAT]";
                            strSQLInsert += ") ";
                            strSQLInsert += " VALUES ";
                            strSQLInsert += "( ";

                            // A missing column throws partway through; the row then gets an
                            // empty statement instead of the partial one.
                            try
                            {
                                // Each value goes through a converter chosen by column type. Text
                                // and ID values go through SQLText. Dates go through FixDate1900
                                // and then SQLText. TxnNumber goes through FixInt32Value, amounts
                                // through FixDecimalValue, and flags through ConvertBitFlag, with
                                // Comma placed between values.
                                strSQLInsert += SQLText(dr["TxnID"].ToString());
                                strSQLInsert += Comma + SQLText(FixDate1900(dr["TimeCreated"].ToString()));
                                strSQLInsert += Comma + SQLText(FixDate1900(dr["TimeModified"].ToString()));
                                strSQLInsert += Comma + SQLText(dr["EditSequence"].ToString());
                                strSQLInsert += Comma + FixInt32Value(dr["TxnNumber"].ToString());
                                strSQLInsert += Comma + SQLText(dr["CustomerRefListID"].ToString());
                                strSQLInsert += Comma + SQLText(dr["CustomerRefFullName"].ToString());
                                strSQLInsert += Comma + SQLText(dr["ClassRefListID"].ToString());
                                strSQLInsert += Comma + SQLText(dr["ClassRefFullName"].ToString());
                                strSQLInsert += Comma + SQLText(dr["ARAccountRefListID"].ToString());
                                strSQLInsert += Comma + SQLText(dr["ARAccountRefFullName"].ToString());
                                strSQLInsert += Comma + SQLText(dr["TemplateRefListID"].ToString());
                                strSQLInsert += Comma + SQLText(dr["TemplateRefFullName"].ToString());
                                strSQLInsert += Comma + SQLText(FixDate1900(dr["TxnDate"].ToString()));
                                strSQLInsert += Comma + SQLText(dr["TxnDateMacro"].ToString());
                                strSQLInsert += Comma + SQLText(dr["RefNumber"].ToString());
                                strSQLInsert += Comma + SQLText(dr["BillAddressAddr1"].ToString());
                                strSQLInsert += Comma + SQLText(dr["BillAddressAddr2"].ToString());
                                strSQLInsert += Comma + SQLText(dr["BillAddressAddr3"].ToString());
                                strSQLInsert += Comma + SQLText(dr["BillAddressAddr4"].ToString());
                                strSQLInsert += Comma + SQLText(dr["BillAddressAddr5"].ToString());
                                strSQLInsert += Comma + SQLText(dr["BillAddressCity"].ToString());
                                strSQLInsert += Comma + SQLText(dr["BillAddressState"].ToString());
                                strSQLInsert += Comma + SQLText(dr["BillAddressProvince"].ToString());
                                strSQLInsert += Comma + SQLText(dr["BillAddressCounty"].ToString());
                                strSQLInsert += Comma + SQLText(dr["BillAddressPostalCode"].ToString());
                                strSQLInsert += Comma + SQLText(dr["BillAddressCountry"].ToString());
                                strSQLInsert += Comma + SQLText(dr["BillAddressNote"].ToString());
                                strSQLInsert += Comma + SQLText(dr["BillAddressBlockAddr1"].ToString());
                                strSQLInsert += Comma + SQLText(dr["BillAddressBlockAddr2"].ToString());
                                strSQLInsert += Comma + SQLText(dr["BillAddressBlockAddr3"].ToString());
                                strSQLInsert += Comma + SQLText(dr["BillAddressBlockAddr4"].ToString());
                                strSQLInsert += Comma + SQLText(dr["BillAddressBlockAddr5"].ToString());
                                strSQLInsert += Comma + SQLText(dr["ShipAddressAddr1"].ToString());
                                strSQLInsert += Comma + SQLText(dr["ShipAddressAddr2"].ToString());
                                strSQLInsert += Comma + SQLText(dr["ShipAddressAddr3"].ToString());
                                strSQLInsert += Comma + SQLText(dr["ShipAddressAddr4"].ToString());
                                strSQLInsert += Comma + SQLText(dr["ShipAddressAddr5"].ToString());
                                strSQLInsert += Comma + SQLText(dr["ShipAddressCity"].ToString());
                                strSQLInsert += Comma + SQLText(dr["ShipAddressState"].ToString());
                                strSQLInsert += Comma + SQLText(dr["ShipAddressProvince"].ToString());
                                strSQLInsert += Comma + SQLText(dr["ShipAddressCounty"].ToString());
                                strSQLInsert += Comma + SQLText(dr["ShipAddressPostalCode"].ToString());
                                strSQLInsert += Comma + SQLText(dr["ShipAddressCountry"].ToString());
                                strSQLInsert += Comma + SQLText(dr["ShipAddressNote"].ToString());
                                strSQLInsert += Comma + SQLText(dr["ShipAddressBlockAddr1"].ToString());
                                strSQLInsert += Comma + SQLText(dr["ShipAddressBlockAddr2"].ToString());
                                strSQLInsert += Comma + SQLText(dr["ShipAddressBlockAddr3"].ToString());
                                strSQLInsert += Comma + SQLText(dr["ShipAddressBlockAddr4"].ToString());
                                strSQLInsert += Comma + SQLText(dr["ShipAddressBlockAddr5"].ToString());
                                // Flag values are converted with ConvertBitFlag and turned into
                                // text with Conversions.ToString. Unlike the text columns, they
                                // are not passed through SQLText.
                                strSQLInsert += Comma + Conversions.ToString(ConvertBitFlag(dr["IsPending"].ToString()));
                                strSQLInsert += Comma + SQLText(dr["PONumber"].ToString());
                                strSQLInsert += Comma + SQLText(dr["TermsRefListID"].ToString());
                                strSQLInsert += Comma + SQLText(dr["TermsRefFullName"].ToString());
                                strSQLInsert += Comma + SQLText(FixDate1900(dr["DueDate"].ToString()));
                                strSQLInsert += Comma + SQLText(dr["SalesRepRefListID"].ToString());
                                strSQLInsert += Comma + SQLText(dr["SalesRepRefFullName"].ToString());
                                strSQLInsert += Comma + SQLText(dr["FOB"].ToString());
                                strSQLInsert += Comma + SQLText(FixDate1900(dr["ShipDate"].ToString()));
                                strSQLInsert += Comma + SQLText(dr["ShipMethodRefListID"].ToString());
                                strSQLInsert += Comma + SQLText(dr["ShipMethodRefFullName"].ToString());
                                // The second argument to FixDecimalValue varies by column: 2 for
                                // money amounts, 5 for SalesTaxPercentage and 8 for ExchangeRate.
                                // Keep that pattern when adding numeric columns.
                                strSQLInsert += Comma + FixDecimalValue(dr["Subtotal"].ToString(), 2);
                                strSQLInsert += Comma + SQLText(dr["ItemSalesTaxRefListID"].ToString());
                                strSQLInsert += Comma + SQLText(dr["ItemSalesTaxRefFullName"].ToString());
                                strSQLInsert += Comma + FixDecimalValue(dr["SalesTaxPercentage"].ToString(), 5);
                                strSQLInsert += Comma + FixDecimalValue(dr["SalesTaxTotal"].ToString(), 2);
                                strSQLInsert += Comma + FixDecimalValue(dr["TotalAmount"].ToString(), 2);
                                strSQLInsert += Comma + FixDecimalValue(dr["CreditRemaining"].ToString(), 2);
                                strSQLInsert += Comma + SQLText(dr["CurrencyRefListID"].ToString());
                                strSQLInsert += Comma + SQLText(dr["CurrencyRefFullName"].ToString());
                                strSQLInsert += Comma + FixDecimalValue(dr["ExchangeRate"].ToString(), 8);
                                strSQLInsert += Comma + SQLText(dr["Memo"].ToString());
                                strSQLInsert += Comma + SQLText(dr["CustomerMsgRefListID"].ToString());
                                strSQLInsert += Comma + SQLText(dr["CustomerMsgRefFullName"].ToString());
                                strSQLInsert += Comma + Conversions.ToString(ConvertBitFlag(dr["IsToBePrinted"].ToString()));
                                strSQLInsert += Comma + Conversions.ToString(ConvertBitFlag(dr["IsToBeEmailed"].ToString()));
                                strSQLInsert += Comma + Conversions.ToString(ConvertBitFlag(dr["IsTaxIncluded"].ToString()));
                                strSQLInsert += Comma + SQLText(dr["SalesTaxCodeRefListID"].ToString());
                                strSQLInsert += Comma + SQLText(dr["SalesTaxCodeRefFullName"].ToString());
                                strSQLInsert += Comma + SQLText(dr["CustomerSalesTaxCodeRefListID"].ToString());
                                strSQLInsert += Comma + SQLText(dr["CustomerSalesTaxCodeRefFullName"].ToString());
                                strSQLInsert += Comma + SQLText(dr["CustomerTaxCodeRefListID"].ToString());
                                strSQLInsert += Comma + SQLText(dr["CustomFieldOther"].ToString());
                                strSQLInsert += Comma + FixDecimalValue(dr["Tax1Total"].ToString(), 2);
                                strSQLInsert += Comma + FixDecimalValue(dr["Tax2Total"].ToString(), 2);
                                strSQLInsert += Comma + Conversions.ToString(ConvertBitFlag(dr["AmountIncludesVAT"].ToString()));
                                // The statement is only stored on the row, not executed here.
                                strSQLInsert += ") ";
                            }
                            catch (Exception ex)
                            {
                                // intFieldErrorCount makes only the first field failure per call
                                // get logged, so a column missing from every row writes one log
                                // entry, not one per row.
                                if (intFieldErrorCount == 0)
                                {
                                    WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex.ToString() + "\r\n" + _NameOfTable + " A field is not exposed by the BELNELIX Driver ");
                                    intFieldErrorCount = intFieldErrorCount + 1;
                                }
                                strSQLInsert = "";
                            }

                            // This is the only value this method writes into the fetched QB rows.
                            // An empty string marks a row whose statement could not be built.
                            dr["SQL"] = strSQLInsert;
                        }

                        // DoEvents runs once per row so the form stays responsive on large tables.
                        // This also means UI events can be handled while the loop is still
                        // running.
                        progress = progress + 1;
                        Application.DoEvents();
                    }

                    if (i == 0)
                    {
                        // drc is the same object as the field, so these assignments hand back the
                        // reference the pass started from.
                        _QBDataTable = drc;
                    }
                    else
                    {
                        _SQLDataTable = drc;
                    }
                }
                catch (Exception ex)
                {
                }

                // The pass counter advances whether or not the pass above finished all its rows.
                i = i + 1;
            }
            while (i <= 1);
            NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { 0 }, null, null);
            Application.DoEvents();
            // SynchronizeTables receives the primary key name held in _QBTablePrimaryKey, along
            // with the inserted, deleted and errors text boxes, so it can report its own counts.
            SynchronizeTables(orgvTableLastStatus, _QBTablePrimaryKey, pbMinor, txtInserted, txtDeleted, txtErrors);
            _CurrentEvent = Table_Synchronization_Completed;
            _InstanceAction = Table_Synchronization_Completed;
            UpdateEventListBox(_InstanceAction);
            NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { 0 }, null, null);
            // The SQL count is re-read after synchronization. The grid update below queries the
            // count again rather than reusing this value.
            _SQLTotalRecordCount = GetRecordCountFromSQLTable();
            try
            {
                try
                {
                    // A failure while writing the grid row is logged and does not stop the cleanup
                    // that follows.
                    UpdateGridRow(orgvTableLastStatus, GridFields.SQL, Conversions.ToString(GetRecordCountFromSQLTable()));
                }
                catch (Exception ex)
                {
                    WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                }
            }
            finally
            {
            }

            // Clearing both table fields means DataTables are not held between runs. The next
            // Update call fetches fresh copies.
            oSQLServer = null;
            _SQLDataTable = null;
            _QBDataTable = null;

            GCCollect();

            Application.DoEvents();
        }
    }
}
