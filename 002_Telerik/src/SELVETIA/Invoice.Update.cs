/*
 * Copies invoice records from the QB source into the SQL Server table [Invoice] through one long
 * Update method on the partial Invoice class. Update first decides between an incremental pass, a
 * no-date refresh and a deep scan, using record counts and whether the table has a TimeModified
 * field. On the incremental path it loads the QB rows and the SQL rows, removes changed rows from
 * SQL, and turns each QB row into an INSERT statement stored in an added SQL column.
 * SynchronizeTables then applies the result. Progress goes to the passed form controls and the
 * event list box. The connection string, table name, queries, row tables and counts live in shared
 * fields of the class, so the order of calls inside Update matters.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SELVETIA
{
    public partial class Invoice : IDisposable
    {
        /// <summary>
        /// Runs one synchronisation of the invoice table and reports progress through the passed
        /// controls; pbMinor is typed object and is driven only by late-bound Maximum and value1
        /// properties. DeepScanOccurred is passed by reference straight through to PerformDeepScan
        /// or RefreshNoDateTable, so whichever of them runs is the one that can change the caller's
        /// flag. DateFrom and DateTo default to DateTime.MinValue when omitted, and one branch
        /// below replaces DateTo with the current time before deep scanning.
        /// </summary>
        public void Update(object orgvTableLastStatus, object pbMinor, TextBox txtInserted, TextBox txtDeleted, RichTextBox rtbMessages, TextBox txtSQLRecords, TextBox txtRecordsScanned, TextBox txtErrors, ref bool DeepScanOccurred, DateTime DateFrom = default(DateTime), DateTime DateTo = default(DateTime))
        {

            int intFieldErrorCount;
            string strSQLQuery, strSort;
            var SortDeletedRecords = default(string);
            bool FieldTimeModified = true;
            // Initialize runs before any shared field is read or written, so every following step
            // starts from the state it leaves.
            Initialize();

            intFieldErrorCount = 0;
            strSQLQuery = "";
            SortDeletedRecords = "";
            // TimeModified is the column handed to BuildWhereClause for the incremental filter.
            strSort = "TimeModified";
            // The connection uses the shared _SQLConnectionString and logs to
            // _BitFactoryLogFilePath; oSQL is another name for the same object and is used only
            // for the TRUNCATE branch below.
            var sqlServer = new DAL.SQLServer();
            sqlServer.ConnectionString = _SQLConnectionString;
            var oSQL = sqlServer;
            oSQL.InitializeLogging(_BitFactoryLogFilePath);

            // Decides the whole path: true means incremental filtering by TimeModified, false
            // means the table is refreshed by RefreshNoDateTable and BuildWhereClause is skipped.
            FieldTimeModified = TableHasTimeModifiedField(_NameOfTable);
            // Runs before the count test inside the try block, which reads _SQLTotalRecordCount
            // and _QBTotalRecordCount.
            GetRecordCountAndTimeDataFromSQLandQBTable();

            // The same column list is used for both the QB query and the SQL query, so the two row
            // tables share column names; adding a column here also needs a matching entry in the
            // INSERT column list and in the VALUES part below.
            strSQLQuery = strSQLQuery + "Select ";
            strSQLQuery = strSQLQuery + "TxnID, ";
            strSQLQuery = strSQLQuery + "TimeCreated, ";
            strSQLQuery = strSQLQuery + "TimeModified, ";
            strSQLQuery = strSQLQuery + "EditSequence, ";
            strSQLQuery = strSQLQuery + "TxnNumber, ";
            strSQLQuery = strSQLQuery + "CustomerRefListID, ";
            strSQLQuery = strSQLQuery + "CustomerRefFullName, ";
            strSQLQuery = strSQLQuery + "ClassRefListID, ";
            strSQLQuery = strSQLQuery + "ClassRefFullName, ";
            strSQLQuery = strSQLQuery + "ARAccountRefListID, ";
            strSQLQuery = strSQLQuery + "ARAccountRefFullName, ";
            strSQLQuery = strSQLQuery + "TemplateRefListID, ";
            strSQLQuery = strSQLQuery + "TemplateRefFullName, ";
            strSQLQuery = strSQLQuery + "TxnDate, ";
            strSQLQuery = strSQLQuery + "TxnDateMacro, ";
            strSQLQuery = strSQLQuery + "RefNumber, ";
            strSQLQuery = strSQLQuery + "BillAddressAddr1, ";
            strSQLQuery = strSQLQuery + "BillAddressAddr2, ";
            strSQLQuery = strSQLQuery + "BillAddressAddr3, ";
            strSQLQuery = strSQLQuery + "BillAddressAddr4, ";
            strSQLQuery = strSQLQuery + "BillAddressAddr5, ";
            strSQLQuery = strSQLQuery + "BillAddressCity, ";
            strSQLQuery = strSQLQuery + "BillAddressState, ";
            strSQLQuery = strSQLQuery + "BillAddressProvince, ";
            strSQLQuery = strSQLQuery + "BillAddressCounty, ";
            strSQLQuery = strSQLQuery + "BillAddressPostalCode, ";
            strSQLQuery = strSQLQuery + "BillAddressCountry, ";
            strSQLQuery = strSQLQuery + "BillAddressNote, ";
            strSQLQuery = strSQLQuery + "BillAddressBlockAddr1, ";
            strSQLQuery = strSQLQuery + "BillAddressBlockAddr2, ";
            strSQLQuery = strSQLQuery + "BillAddressBlockAddr3, ";
            strSQLQuery = strSQLQuery + "BillAddressBlockAddr4, ";
            strSQLQuery = strSQLQuery + "BillAddressBlockAddr5, ";
            strSQLQuery = strSQLQuery + "ShipAddressAddr1, ";
            strSQLQuery = strSQLQuery + "ShipAddressAddr2, ";
            strSQLQuery = strSQLQuery + "ShipAddressAddr3, ";
            strSQLQuery = strSQLQuery + "ShipAddressAddr4, ";
            strSQLQuery = strSQLQuery + "ShipAddressAddr5, ";
            strSQLQuery = strSQLQuery + "ShipAddressCity, ";
            strSQLQuery = strSQLQuery + "ShipAddressState, ";
            strSQLQuery = strSQLQuery + "ShipAddressProvince, ";
            strSQLQuery = strSQLQuery + "ShipAddressCounty, ";
            strSQLQuery = strSQLQuery + "ShipAddressPostalCode, ";
            strSQLQuery = strSQLQuery + "ShipAddressCountry, ";
            strSQLQuery = strSQLQuery + "ShipAddressNote, ";
            strSQLQuery = strSQLQuery + "ShipAddressBlockAddr1, ";
            strSQLQuery = strSQLQuery + "ShipAddressBlockAddr2, ";
            strSQLQuery = strSQLQuery + "ShipAddressBlockAddr3, ";
            strSQLQuery = strSQLQuery + "ShipAddressBlockAddr4, ";
            strSQLQuery = strSQLQuery + "ShipAddressBlockAddr5, ";
            strSQLQuery = strSQLQuery + "IsPending, ";
            strSQLQuery = strSQLQuery + "IsFinanceCharge, ";
            strSQLQuery = strSQLQuery + "PONumber, ";
            strSQLQuery = strSQLQuery + "TermsRefListID, ";
            strSQLQuery = strSQLQuery + "TermsRefFullName, ";
            strSQLQuery = strSQLQuery + "DueDate, ";
            strSQLQuery = strSQLQuery + "SalesRepRefListID, ";
            strSQLQuery = strSQLQuery + "SalesRepRefFullName, ";
            strSQLQuery = strSQLQuery + "FOB, ";
            strSQLQuery = strSQLQuery + "ShipDate, ";
            strSQLQuery = strSQLQuery + "ShipMethodRefListID, ";
            strSQLQuery = strSQLQuery + "ShipMethodRefFullName, ";
            strSQLQuery = strSQLQuery + "Subtotal, ";
            strSQLQuery = strSQLQuery + "ItemSalesTaxRefListID, ";
            strSQLQuery = strSQLQuery + "ItemSalesTaxRefFullName, ";
            strSQLQuery = strSQLQuery + "SalesTaxPercentage, ";
            strSQLQuery = strSQLQuery + "SalesTaxTotal, ";
            strSQLQuery = strSQLQuery + "AppliedAmount, ";
            strSQLQuery = strSQLQuery + "BalanceRemaining, ";
            strSQLQuery = strSQLQuery + "CurrencyRefListID, ";
            strSQLQuery = strSQLQuery + "CurrencyRefFullName, ";
            strSQLQuery = strSQLQuery + "ExchangeRate, ";
            strSQLQuery = strSQLQuery + "BalanceRemainingInHomeCurrency, ";
            // Memo is bracketed here and in the INSERT list, while the other names go in plain.
            strSQLQuery = strSQLQuery + "[Memo], ";
            strSQLQuery = strSQLQuery + "IsPaid, ";
            strSQLQuery = strSQLQuery + "CustomerMsgRefListID, ";
            strSQLQuery = strSQLQuery + "CustomerMsgRefFullName, ";
            strSQLQuery = strSQLQuery + "IsToBePrinted, ";
            strSQLQuery = strSQLQuery + "IsToBeEmailed, ";
            strSQLQuery = strSQLQuery + "IsTaxIncluded, ";
            strSQLQuery = strSQLQuery + "CustomerSalesTaxCodeRefListID, ";
            strSQLQuery = strSQLQuery + "CustomerSalesTaxCodeRefFullName, ";
            strSQLQuery = strSQLQuery + "CustomerTaxCodeRefListID, ";
            strSQLQuery = strSQLQuery + "SuggestedDiscountAmount, ";
            strSQLQuery = strSQLQuery + "SuggestedDiscountDate, ";
            strSQLQuery = strSQLQuery + "CustomFieldOther, ";
            strSQLQuery = strSQLQuery + "LinkToTxnID1, ";
            strSQLQuery = strSQLQuery + "Tax1Total, ";
            strSQLQuery = strSQLQuery + "AmountIncludesVAT, ";
            strSQLQuery = strSQLQuery + "CustomFieldCountryCode, ";
            strSQLQuery = strSQLQuery + "CustomFieldCustomerException, ";
            strSQLQuery = strSQLQuery + "CustomFieldCustomerNumber, ";
            strSQLQuery = strSQLQuery + "CustomFieldLabelAddress, ";
            strSQLQuery = strSQLQuery + "CustomFieldLoyaltyCredits, ";
            strSQLQuery = strSQLQuery + "CustomFieldManager, ";
            strSQLQuery = strSQLQuery + "CustomFieldMicroPharmacyID, ";
            strSQLQuery = strSQLQuery + "CustomFieldSupport ";
            strSQLQuery = strSQLQuery + "From [Invoice] ";
            // Three copies of the bare SELECT: _SQLSelectOriginal stays unchanged as the base,
            // _QBSelect gets the QB filter and sort, and _SQLSelect later gets the SQL filter and
            // sort.
            _SQLSelectOriginal = strSQLQuery;
            _SQLSelect = strSQLQuery;
            _QBSelect = strSQLQuery;

            if (FieldTimeModified)
            {
                // Fills the where fragments used below; when the table has no TimeModified field
                // this is skipped and _QBWhere and _SQLWhere keep whatever value they already
                // held.
                BuildWhereClause(strSort);
            }

            // Only the TxnDeleted table gets a sort order, and the same ORDER BY text is appended
            // to both the QB and the SQL query; for every other table SortDeletedRecords stays
            // empty.
            if (_NameOfTable == "TxnDeleted")
            {
                SortDeletedRecords = " ORDER BY TimeCreated, TimeDeleted";
            }

            // Rebuilds _QBSelect from the untouched base so the filter and sort are appended once,
            // for example the bare SELECT followed by _QBWhere and then " ORDER BY TimeCreated,
            // TimeDeleted" for TxnDeleted.
            _QBSelect = _SQLSelectOriginal;
            _QBSelect = _QBSelect + _QBWhere + SortDeletedRecords;
            try
            {

                // Checked before any QB rows are fetched: an empty SQL table together with a QB
                // count over 80000 goes straight to a deep scan, so the large incremental query is
                // never run. Both operands are evaluated because & is used, which here only
                // compares values.
                if ((_SQLTotalRecordCount == 0) & (_QBTotalRecordCount > 80000))
                {
                    // need to do a deep scan - too many records
                    _CurrentEvent = Deep_Scan_Executing;
                    _InstanceAction = Deep_Scan_Executing;
                    UpdateEventListBox(_InstanceAction);
                    // The last argument is false on this path, unlike the empty-SQL deep scan
                    // further down, and the method ends right after it.
                    PerformDeepScan(orgvTableLastStatus, pbMinor, txtInserted, txtDeleted, rtbMessages, txtSQLRecords, txtRecordsScanned, txtErrors, ref DeepScanOccurred, DateFrom, DateTo, false);
                    return;
                }

                // Loads the QB rows selected by _QBSelect into _QBDataTable.
                GetQuickBooksData();
            }

            catch (Exception ex)
            {
                // Any exception from the deep scan or the QB fetch is logged with the table name
                // and ends the update, so SQL data is not read and nothing is synchronised.
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex.ToString() + "\r\n" + _NameOfTable);
                return;
            }

            // When Error3260 is set the update stops here, before the SQL side is queried or
            // changed.
            if (Error3260)
            {
                return;
            }

            if (QBDataTable is object)
            {
                // Replaces the earlier total with the number of rows actually fetched, so later
                // tests against _RecordCountThreshold compare the fetched count, not the pre-count
                // used in the 80000 test.
                _QBTotalRecordCount = _QBDataTable.Rows.Count;
                UpdateGridRow(orgvTableLastStatus, GridFields.TotalRecords, Conversions.ToString(_QBTotalRecordCount));
            }

            // _SQLSelect still holds only the bare column list at this point, so the SQL filter
            // and sort are appended exactly once.
            _SQLSelect = _SQLSelect + _SQLWhere + SortDeletedRecords;

            GetSQLData();

            // Only runs when the SQL table has rows: DeleteChangedRows compares against the QB
            // rows and returns how many rows it removed, and GetSQLData reloads so the parse pass
            // below sees the post-delete SQL rows. When the SQL count is 0, iDeleted is not set in
            // this method and keeps its previous value.
            if (_SQLTotalRecordCount > 0)
            {
                iDeleted = DeleteChangedRows(orgvTableLastStatus, pbMinor, _QBDataTable);
                UpdateGridRow(orgvTableLastStatus, GridFields.RecordsDeleted, Conversions.ToString(iDeleted));
                GetSQLData();
            }

            // The deleted count is written to both the text box and the grid row even when no
            // delete ran.
            txtDeleted.Text = Conversions.ToString(iDeleted);
            UpdateGridRow(orgvTableLastStatus, GridFields.RecordsDeleted, Conversions.ToString(iDeleted));
            // do not allow the deep scan on these tables
            if (!FieldTimeModified)
            {
                // Tables without TimeModified never deep scan here; RefreshNoDateTable runs with
                // its last argument true and execution then continues into the steps below instead
                // of returning.
                RefreshNoDateTable(orgvTableLastStatus, pbMinor, txtInserted, txtDeleted, rtbMessages, txtSQLRecords, txtRecordsScanned, txtErrors, ref DeepScanOccurred, DateFrom, DateTo, true);
            }
            else if (_QBDataTable is null)
            {
                // Reached when the QB fetch produced no table: a table without TimeModified forces
                // deep scanning on, otherwise the shared _AllowPerformDeepScan setting decides.
                // When deep scanning stays off, execution falls through to the "too many records"
                // message below and returns.
                if (!TableHasTimeModifiedField(_NameOfTable))
                {
                    _AllowPerformDeepScan = true;
                }

                if (_AllowPerformDeepScan)
                {
                    _CurrentEvent = Deep_Scan_Executing;
                    _InstanceAction = Deep_Scan_Executing;
                    UpdateEventListBox(_InstanceAction);
                    PerformDeepScan(orgvTableLastStatus, pbMinor, txtInserted, txtDeleted, rtbMessages, txtSQLRecords, txtRecordsScanned, txtErrors, ref DeepScanOccurred, DateFrom, DateTo, false);
                    return;
                }
            }
            else if (_QBDataTable.Rows.Count > 0 & _SQLTotalRecordCount == 0 & FieldTimeModified)
            {
                _CurrentEvent = Deep_Scan_Executing;
                _InstanceAction = Deep_Scan_Executing;
                UpdateEventListBox(_InstanceAction);
                if (_QBTotalRecordCount <= _RecordCountThreshold)
                {
                    // DateAndTime.Now gives the local current date and time, so the deep scan
                    // covers up to the moment of this call.
                    DateTo =DateAndTime.Now;
                }

                PerformDeepScan(orgvTableLastStatus, pbMinor, txtInserted, txtDeleted, rtbMessages, txtSQLRecords, txtRecordsScanned, txtErrors, ref DeepScanOccurred, DateFrom, DateTo, true);
                return;
            }
            else if (!TableHasTimeModifiedField(_NameOfTable))
            {
                // this is a table that is not allowed deepscan but it was deleted - need to remove the data from the SQL Table
                oSQL.ExecuteNonQuery("Truncate Table " + _NameOfTable);
                // Refreshes the SQL count, and GetSQLData reloads the now empty SQL rows so the
                // parse pass matches the table.
                GetRecordCountFromSQLTable();
                GetSQLData();
            }

            _CurrentEvent = Retrieving_QuickBooks_Data;
            _InstanceAction = Retrieving_QuickBooks_Data;
            // Reports how many new or changed QB rows are about to be parsed, only when a table
            // exists.
            if (_QBDataTable is object)
                UpdateEventListBox(_InstanceAction + " "  + Conversions.ToString(_QBDataTable.Rows.Count) + " New/Changed Records.");
            // A missing QB table at this point means the fetch gave nothing and no deep scan ran,
            // so the update ends with the message naming the table.
            if (_QBDataTable is null)
            {
                UpdateEventListBox(_NameOfTable + " has too many records and AllowDeepScan is Turned Off - you need to Turn On/Allow DeepScan for this table.");
                return;
            }
            else if (_QBDataTable.Rows.Count == 0)
            {
                return;
            }
            {
                // The loop runs two passes over shared tables: pass 0 covers the QB rows and
                // builds an INSERT statement for each, pass 1 covers the SQL rows and only
                // prepares the table. i goes 0, then 1, and the loop stops when it reaches 2,
                // unless a pass returns early.
                int i = 0;
                do
                {
                    if (i == 0)
                    {
                        _CurrentEvent = Parsing_QuickBooks_Data;
                        _InstanceAction = Parsing_QuickBooks_Data;
                        UpdateEventListBox(_InstanceAction + " Scanning " + Conversions.ToString(_QBDataTable.Rows.Count) + " Records.");
                        // Adds the two string columns before the rows are read, so every QB row
                        // has an SQL cell to receive its statement; MD5HashValue is not filled in
                        // this loop.
                        _QBDataTable.Columns.Add("MD5HashValue", typeof(string));
                        _QBDataTable.Columns.Add("SQL", typeof(string));
                        _QBQueryRecordCount = _QBDataTable.Rows.Count;
                        // The progress bar spans the fetched QB rows; the property is set through
                        // late binding because pbMinor is typed object, so any control with a
                        // Maximum property works and a missing one throws at run time.
                        NewLateBinding.LateSet(pbMinor, null, "Maximum", new object[] { _QBQueryRecordCount }, null, null);
                        // Even after the rows are fetched and the columns added, a table with deep
                        // scanning allowed and more fetched rows than _RecordCountThreshold leaves
                        // the row loop for a deep scan with false as the last argument.
                        if (_AllowPerformDeepScan)
                        {
                            if (_QBTotalRecordCount > _RecordCountThreshold)
                            {
                                PerformDeepScan(orgvTableLastStatus, pbMinor, txtInserted, txtDeleted, rtbMessages, txtSQLRecords, txtRecordsScanned, txtErrors, ref DeepScanOccurred, DateFrom, DateTo, false);
                                return;
                            }
                        }

                        if (_QBDataTable is null)
                        {
                            return;
                        }
                        txtRecordsScanned.Text = Conversions.ToString(0);
                        txtRecordsScanned.Text = Conversions.ToString(_QBTotalRecordCount);
                    }
                    else
                    {
                        // Second pass setup: resets the bar, sizes it to the SQL rows, and adds
                        // MD5HashValue so the SQL table carries the same extra column as the QB
                        // table.
                        NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { 0 }, null, null);
                        NewLateBinding.LateSet(pbMinor, null, "Maximum", new object[] { _SQLDataTable.Rows.Count }, null, null);
                        // Lets the form repaint the progress bar and event list between stages,
                        // since the loops run on the thread that owns these controls.
                        Application.DoEvents();
                        _CurrentEvent = Parsing_SQL_Server_Data;
                        _InstanceAction = Parsing_SQL_Server_Data;
                        UpdateEventListBox(_InstanceAction);
                        _SQLDataTable.Columns.Add("MD5HashValue", typeof(string));
                    }

                    // iCount counts the rows visited in the current pass, starting from zero each
                    // pass.
                    int iCount = 0;
                    NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { iCount }, null, null);
                    var myDataTable = new DataTable();
                    if (i == 0)
                    {
                        // myDataTable refers to the shared table object itself, so the SQL values
                        // written into rows below land directly in _QBDataTable.
                        myDataTable = _QBDataTable;
                    }

                    else
                    {
                        myDataTable = _SQLDataTable;
                    }


                    try
                    {
                        foreach (DataRow currentDataRow in myDataTable.Rows)
                        {
                            if (i == 0)
                            {

                                // The INSERT column list and the VALUES list below must keep the
                                // same order, one value per column, or values go into the wrong
                                // columns.
                                strSQLQuery = "INSERT INTO [Invoice] ";
                                strSQLQuery = strSQLQuery + "( ";
                                strSQLQuery = strSQLQuery + "[TxnID], ";
                                strSQLQuery = strSQLQuery + "[TimeCreated], ";
                                strSQLQuery = strSQLQuery + "[TimeModified], ";
                                strSQLQuery = strSQLQuery + "[EditSequence], ";
                                strSQLQuery = strSQLQuery + "[TxnNumber], ";
                                strSQLQuery = strSQLQuery + "[CustomerRefListID], ";
                                strSQLQuery = strSQLQuery + "[CustomerRefFullName], ";
                                strSQLQuery = strSQLQuery + "[ClassRefListID], ";
                                strSQLQuery = strSQLQuery + "[ClassRefFullName], ";
                                strSQLQuery = strSQLQuery + "[ARAccountRefListID], ";
                                strSQLQuery = strSQLQuery + "[ARAccountRefFullName], ";
                                strSQLQuery = strSQLQuery + "[TemplateRefListID], ";
                                strSQLQuery = strSQLQuery + "[TemplateRefFullName], ";
                                strSQLQuery = strSQLQuery + "[TxnDate], ";
                                strSQLQuery = strSQLQuery + "[TxnDateMacro], ";
                                strSQLQuery = strSQLQuery + "[RefNumber], ";
                                strSQLQuery = strSQLQuery + "[BillAddressAddr1], ";
                                strSQLQuery = strSQLQuery + "[BillAddressAddr2], ";
                                strSQLQuery = strSQLQuery + "[BillAddressAddr3], ";
                                strSQLQuery = strSQLQuery + "[BillAddressAddr4], ";
                                strSQLQuery = strSQLQuery + "[BillAddressAddr5], ";
                                strSQLQuery = strSQLQuery + "[BillAddressCity], ";
                                strSQLQuery = strSQLQuery + "[BillAddressState], ";
                                strSQLQuery = strSQLQuery + "[BillAddressProvince], ";
                                strSQLQuery = strSQLQuery + "[BillAddressCounty], ";
                                strSQLQuery = strSQLQuery + "[BillAddressPostalCode], ";
                                strSQLQuery = strSQLQuery + "[BillAddressCountry], ";
                                strSQLQuery = strSQLQuery + "[BillAddressNote], ";
                                strSQLQuery = strSQLQuery + "[BillAddressBlockAddr1], ";
                                strSQLQuery = strSQLQuery + "[BillAddressBlockAddr2], ";
                                strSQLQuery = strSQLQuery + "[BillAddressBlockAddr3], ";
                                strSQLQuery = strSQLQuery + "[BillAddressBlockAddr4], ";
                                strSQLQuery = strSQLQuery + "[BillAddressBlockAddr5], ";
                                strSQLQuery = strSQLQuery + "[ShipAddressAddr1], ";
                                strSQLQuery = strSQLQuery + "[ShipAddressAddr2], ";
                                strSQLQuery = strSQLQuery + "[ShipAddressAddr3], ";
                                strSQLQuery = strSQLQuery + "[ShipAddressAddr4], ";
                                strSQLQuery = strSQLQuery + "[ShipAddressAddr5], ";
                                strSQLQuery = strSQLQuery + "[ShipAddressCity], ";
                                strSQLQuery = strSQLQuery + "[ShipAddressState], ";
                                strSQLQuery = strSQLQuery + "[ShipAddressProvince], ";
                                strSQLQuery = strSQLQuery + "[ShipAddressCounty], ";
                                strSQLQuery = strSQLQuery + "[ShipAddressPostalCode], ";
                                strSQLQuery = strSQLQuery + "[ShipAddressCountry], ";
                                strSQLQuery = strSQLQuery + "[ShipAddressNote], ";
                                strSQLQuery = strSQLQuery + "[ShipAddressBlockAddr1], ";
                                strSQLQuery = strSQLQuery + "[ShipAddressBlockAddr2], ";
                                strSQLQuery = strSQLQuery + "[ShipAddressBlockAddr3], ";
                                strSQLQuery = strSQLQuery + "[ShipAddressBlockAddr4], ";
                                strSQLQuery = strSQLQuery + "[ShipAddressBlockAddr5], ";
                                strSQLQuery = strSQLQuery + "[IsPending], ";
                                strSQLQuery = strSQLQuery + "[IsFinanceCharge], ";
                                strSQLQuery = strSQLQuery + "[PONumber], ";
                                strSQLQuery = strSQLQuery + "[TermsRefListID], ";
                                strSQLQuery = strSQLQuery + "[TermsRefFullName], ";
                                strSQLQuery = strSQLQuery + "[DueDate], ";
                                strSQLQuery = strSQLQuery + "[SalesRepRefListID], ";
                                strSQLQuery = strSQLQuery + "[SalesRepRefFullName], ";
                                strSQLQuery = strSQLQuery + "[FOB], ";
                                strSQLQuery = strSQLQuery + "[ShipDate], ";
                                strSQLQuery = strSQLQuery + "[ShipMethodRefListID], ";
                                strSQLQuery = strSQLQuery + "[ShipMethodRefFullName], ";
                                strSQLQuery = strSQLQuery + "[Subtotal], ";
                                strSQLQuery = strSQLQuery + "[ItemSalesTaxRefListID], ";
                                strSQLQuery = strSQLQuery + "[ItemSalesTaxRefFullName], ";
                                strSQLQuery = strSQLQuery + "[SalesTaxPercentage], ";
                                strSQLQuery = strSQLQuery + "[SalesTaxTotal], ";
                                strSQLQuery = strSQLQuery + "[AppliedAmount], ";
                                strSQLQuery = strSQLQuery + "[BalanceRemaining], ";
                                strSQLQuery = strSQLQuery + "[CurrencyRefListID], ";
                                strSQLQuery = strSQLQuery + "[CurrencyRefFullName], ";
                                strSQLQuery = strSQLQuery + "[ExchangeRate], ";
                                strSQLQuery = strSQLQuery + "[BalanceRemainingInHomeCurrency], ";
                                strSQLQuery = strSQLQuery + "[Memo], ";
                                strSQLQuery = strSQLQuery + "[IsPaid], ";
                                strSQLQuery = strSQLQuery + "[CustomerMsgRefListID], ";
                                strSQLQuery = strSQLQuery + "[CustomerMsgRefFullName], ";
                                strSQLQuery = strSQLQuery + "[IsToBePrinted], ";
                                strSQLQuery = strSQLQuery + "[IsToBeEmailed], ";
                                strSQLQuery = strSQLQuery + "[IsTaxIncluded], ";
                                strSQLQuery = strSQLQuery + "[CustomerSalesTaxCodeRefListID], ";
                                strSQLQuery = strSQLQuery + "[CustomerSalesTaxCodeRefFullName], ";
                                strSQLQuery = strSQLQuery + "[CustomerTaxCodeRefListID], ";
                                strSQLQuery = strSQLQuery + "[SuggestedDiscountAmount], ";
                                strSQLQuery = strSQLQuery + "[SuggestedDiscountDate], ";
                                strSQLQuery = strSQLQuery + "[CustomFieldOther], ";
                                strSQLQuery = strSQLQuery + "[LinkToTxnID1], ";
                                strSQLQuery = strSQLQuery + "[Tax1Total], ";
                                strSQLQuery = strSQLQuery + "[AmountIncludesVAT], ";
                                strSQLQuery = strSQLQuery + "[CustomFieldCountryCode], ";
                                strSQLQuery = strSQLQuery + "[CustomFieldCustomerException], ";
                                strSQLQuery = strSQLQuery + "[CustomFieldCustomerNumber], ";
                                strSQLQuery = strSQLQuery + "[CustomFieldLabelAddress], ";
                                strSQLQuery = strSQLQuery + "[CustomFieldLoyaltyCredits], ";
                                strSQLQuery = strSQLQuery + "[CustomFieldManager], ";
                                strSQLQuery = strSQLQuery + "[CustomFieldMicroPharmacyID], ";
                                strSQLQuery = strSQLQuery + "[CustomFieldSupport]";
                                strSQLQuery = strSQLQuery + ") ";
                                strSQLQuery = strSQLQuery + " VALUES ";
                                strSQLQuery = strSQLQuery + "( ";
                                try
                                {

                                    // Each value is converted by type: plain text through SQLText,
                                    // date columns through FixDate1900 and then SQLText, TxnNumber
                                    // through FixInt32Value, yes/no flags through ConvertBitFlag,
                                    // and amounts through FixDecimalValue with a digit count, 2
                                    // for money, 5 for SalesTaxPercentage and 8 for ExchangeRate;
                                    // values after the first are joined with Comma.
                                    strSQLQuery = strSQLQuery + SQLText(currentDataRow["TxnID"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(FixDate1900(currentDataRow["TimeCreated"].ToString()));
                                    strSQLQuery = strSQLQuery + Comma + SQLText(FixDate1900(currentDataRow["TimeModified"].ToString()));
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["EditSequence"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + FixInt32Value(currentDataRow["TxnNumber"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["CustomerRefListID"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["CustomerRefFullName"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ClassRefListID"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ClassRefFullName"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ARAccountRefListID"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ARAccountRefFullName"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["TemplateRefListID"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["TemplateRefFullName"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(FixDate1900(currentDataRow["TxnDate"].ToString()));
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["TxnDateMacro"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["RefNumber"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["BillAddressAddr1"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["BillAddressAddr2"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["BillAddressAddr3"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["BillAddressAddr4"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["BillAddressAddr5"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["BillAddressCity"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["BillAddressState"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["BillAddressProvince"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["BillAddressCounty"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["BillAddressPostalCode"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["BillAddressCountry"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["BillAddressNote"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["BillAddressBlockAddr1"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["BillAddressBlockAddr2"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["BillAddressBlockAddr3"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["BillAddressBlockAddr4"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["BillAddressBlockAddr5"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ShipAddressAddr1"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ShipAddressAddr2"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ShipAddressAddr3"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ShipAddressAddr4"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ShipAddressAddr5"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ShipAddressCity"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ShipAddressState"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ShipAddressProvince"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ShipAddressCounty"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ShipAddressPostalCode"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ShipAddressCountry"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ShipAddressNote"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ShipAddressBlockAddr1"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ShipAddressBlockAddr2"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ShipAddressBlockAddr3"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ShipAddressBlockAddr4"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ShipAddressBlockAddr5"].ToString());
                                    // Flag columns are not passed through SQLText; the result of
                                    // ConvertBitFlag is written as plain text.
                                    strSQLQuery = strSQLQuery + Comma + Conversions.ToString(ConvertBitFlag(currentDataRow["IsPending"].ToString()));
                                    strSQLQuery = strSQLQuery + Comma + Conversions.ToString(ConvertBitFlag(currentDataRow["IsFinanceCharge"].ToString()));
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["PONumber"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["TermsRefListID"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["TermsRefFullName"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(FixDate1900(currentDataRow["DueDate"].ToString()));
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["SalesRepRefListID"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["SalesRepRefFullName"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["FOB"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(FixDate1900(currentDataRow["ShipDate"].ToString()));
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ShipMethodRefListID"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ShipMethodRefFullName"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + FixDecimalValue(currentDataRow["Subtotal"].ToString(), 2);
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ItemSalesTaxRefListID"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["ItemSalesTaxRefFullName"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + FixDecimalValue(currentDataRow["SalesTaxPercentage"].ToString(), 5);
                                    strSQLQuery = strSQLQuery + Comma + FixDecimalValue(currentDataRow["SalesTaxTotal"].ToString(), 2);
                                    strSQLQuery = strSQLQuery + Comma + FixDecimalValue(currentDataRow["AppliedAmount"].ToString(), 2);
                                    strSQLQuery = strSQLQuery + Comma + FixDecimalValue(currentDataRow["BalanceRemaining"].ToString(), 2);
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["CurrencyRefListID"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["CurrencyRefFullName"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + FixDecimalValue(currentDataRow["ExchangeRate"].ToString(), 8);
                                    strSQLQuery = strSQLQuery + Comma + FixDecimalValue(currentDataRow["BalanceRemainingInHomeCurrency"].ToString(), 2);
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["Memo"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + Conversions.ToString(ConvertBitFlag(currentDataRow["IsPaid"].ToString()));
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["CustomerMsgRefListID"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["CustomerMsgRefFullName"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + Conversions.ToString(ConvertBitFlag(currentDataRow["IsToBePrinted"].ToString()));
                                    strSQLQuery = strSQLQuery + Comma + Conversions.ToString(ConvertBitFlag(currentDataRow["IsToBeEmailed"].ToString()));
                                    strSQLQuery = strSQLQuery + Comma + Conversions.ToString(ConvertBitFlag(currentDataRow["IsTaxIncluded"].ToString()));
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["CustomerSalesTaxCodeRefListID"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["CustomerSalesTaxCodeRefFullName"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["CustomerTaxCodeRefListID"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + FixDecimalValue(currentDataRow["SuggestedDiscountAmount"].ToString(), 2);
                                    strSQLQuery = strSQLQuery + Comma + SQLText(FixDate1900(currentDataRow["SuggestedDiscountDate"].ToString()));
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["CustomFieldOther"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["LinkToTxnID1"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + FixDecimalValue(currentDataRow["Tax1Total"].ToString(), 2);
                                    strSQLQuery = strSQLQuery + Comma + Conversions.ToString(ConvertBitFlag(currentDataRow["AmountIncludesVAT"].ToString()));
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["CustomFieldCountryCode"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["CustomFieldCustomerException"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["CustomFieldCustomerNumber"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["CustomFieldLabelAddress"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["CustomFieldLoyaltyCredits"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["CustomFieldManager"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["CustomFieldMicroPharmacyID"].ToString());
                                    strSQLQuery = strSQLQuery + Comma + SQLText(currentDataRow["CustomFieldSupport"].ToString());
                                    // Closes the VALUES list; a complete statement only exists
                                    // when every field above converted without an exception.
                                    strSQLQuery = strSQLQuery + ") ";
                                }

                                catch (Exception ex)
                                {
                                    // Every field error is logged. The row below gets an empty
                                    // statement instead of the text built up to the failing field.
                                    WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex.ToString() + "\r\n" + _NameOfTable + " A field is not exposed by the BELNELIX Driver ");
                                    // Counts field conversion failures for this run; the count
                                    // starts at zero at the top of Update.
                                    intFieldErrorCount += 1;
                                    strSQLQuery = "";
                                }

                                // The statement is only stored on the row, not executed here; it
                                // stays on the shared _QBDataTable that is still set when
                                // SynchronizeTables is called.
                                currentDataRow["SQL"] = strSQLQuery;
                            }

                            iCount += 1;

                            // Pumps pending window messages once per row so the form stays
                            // responsive during long scans.
                            Application.DoEvents();
                        }


                        // Points the shared field back at the table that was just processed, which
                        // is the same object myDataTable referred to.
                        if (i == 0)
                        {
                            _QBDataTable = myDataTable;
                        }

                        else
                        {
                            _SQLDataTable = myDataTable;
                        }
                    }

                    catch (Exception ex)
                    {
                    }

                    // Moves from the QB pass to the SQL pass; after the second pass the loop ends.
                    i += 1;
                }
                while (i <= 1);
                // Synchronisation starts only after both passes, once the QB rows carry their SQL
                // statements and both tables have the MD5HashValue column; it uses the shared
                // tables and _QBTablePrimaryKey.
                NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { 0 }, null, null);
                Application.DoEvents();
                SynchronizeTables(orgvTableLastStatus, _QBTablePrimaryKey, pbMinor, txtInserted, txtDeleted, txtErrors);
                _CurrentEvent = Table_Synchronization_Completed;
                _InstanceAction = Table_Synchronization_Completed;
                UpdateEventListBox(_InstanceAction);
                NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { 0 }, null, null);
                // Re-reads the SQL count after synchronisation so the shared total reflects the
                // rows now in the table.
                _SQLTotalRecordCount = GetRecordCountFromSQLTable();
                try
                {
                    // Shows the fresh SQL row count in the grid; a failure here is logged and does
                    // not stop the cleanup in finally.
                    UpdateGridRow(orgvTableLastStatus, GridFields.SQL, Conversions.ToString(GetRecordCountFromSQLTable()));
                }

                catch (Exception ex)
                {
                    WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                }

                finally
                {
                    // Drops the row tables and the server object and asks for a collection once
                    // the run completes; the earlier returns in this method skip this cleanup.
                    oSQL = null;
                    _SQLDataTable = null;
                    _QBDataTable = null;
                    GCCollect();
                    Application.DoEvents();
                }
            }
        }
    }
}
