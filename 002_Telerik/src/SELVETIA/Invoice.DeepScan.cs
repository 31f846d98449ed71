/*
 * Refills a SQL Server table with invoice rows read through GetQuickBooksData, after first
 * deleting everything already in it. PerformDeepScan fetches once to learn the total and the date
 * range. It then moves _QBFromDate forward window by window: it rebuilds _QBWhere and _QBSelect,
 * fetches into _QBDataTable, and turns each row into one INSERT run by a SQLServer instance. The
 * windows, query text and fetched rows live in instance fields shared with the rest of the partial
 * class, so each window's query is set before its fetch and the table is released after its
 * inserts. Progress goes to the caller's grid, progress control and text boxes, and failures are
 * logged and skipped.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DAL;

namespace SELVETIA
{
    public partial class Invoice : IDisposable
    {
        /// <summary>
        /// Passed to ConvertDateToQBDateString to choose whether a date is moved to the start or
        /// the end of its day. The deep scan uses BeginningOfDay for a window's first day and
        /// EndOfDay for its last, so both ends cover whole days.
        /// </summary>
        public enum BeginingOrEndingOfDay
        {
            BeginningOfDay,
            EndOfDay,
            None
        }

        /// <summary>
        /// Output style for ConvertDateToQBDateString. The deep scan always asks for DateTimeStamp,
        /// so the window bounds carry a time of day.
        /// </summary>
        public enum DateFormatStyle
        {
            StandardDate,
            DateTimeStamp
        }
        /// <summary>
        /// Selects which cell of the caller's status row UpdateGridRow writes. The values follow
        /// declaration order, with Hidden as 0 and RecordsDeleted as 9, so inserting or reordering
        /// members shifts every later value.
        /// </summary>
        private enum GridFields
        {
            Hidden,
            StatusImage,
            TableName,
            StartTime,
            EndTime,
            ElapsedTime,
            SQL,
            TotalRecords,
            RecordsInserted,
            RecordsDeleted
        }
        /// <summary>
        /// The names match the columns of SQL Server's INFORMATION_SCHEMA.COLUMNS view and are
        /// numbered 0 to 7 in the order listed.
        /// </summary>
        private enum SchemaColumns
        {
            COLUMN_NAME,
            ORDINAL_POSITION,
            COLUMN_DEFAULT,
            IS_NULLABLE,
            DATA_TYPE,
            CHARACTER_MAXIMUM_LENGTH,
            NUMERIC_PRECISION,
            NUMERIC_SCALE
        }
        private enum dbSource
        {
            Quickbooks,
            QBMirror
        }
        /// <summary>
        /// The grid and the progress control arrive as object and are reached by late binding, so a
        /// member name such as Rows, Maximum or value1 is checked only at run time. Omitted
        /// DateFrom and DateTo default to DateTime.MinValue, a zero tick count. DeepScanOccurred
        /// becomes true right after the SQL table is cleared, so the caller sees it even when the
        /// method returns early.
        /// </summary>
        public void PerformDeepScan(object orgvTableLastStatus, object pbMinor, TextBox txtInserted, TextBox txtDeleted, RichTextBox rtbMessages, TextBox txtSQLRecords, TextBox txtRecordsScanned, TextBox txtErrors, ref bool DeepScanOccurred, [Optional][DateTimeConstant(0L)] DateTime DateFrom, [Optional][DateTimeConstant(0L)] DateTime DateTo, bool OverrideDateTo = false)
        {
            // This is the default sort for tables with a TimeModified field. It is replaced for
            // TxnDeleted and emptied for tables without TimeModified, and once emptied it stays
            // empty for the remaining windows of the call.
            string orderBy = " ORDER BY TimeCreated, TimeModified";
            string dateField = "TimeCreated";
            // Declared outside the checked block and outside the loop, so only the first
            // field-read failure of the whole call is written to the log.
            int fieldErrorCount = 0;
            // Inside this block, int arithmetic such as the counter increments throws
            // OverflowException instead of wrapping. Within the loop that exception lands in the
            // catch handlers below.
            checked
            {
                int rowsProcessed = 0;
                int insertErrorCount = 0;
                int sqlRecordCount = 0;
                int recordsInserted = 0;
                // Late-bound read of orgvTableLastStatus.Rows.Count. It sits outside every try, so
                // an object without those members throws straight to the caller before anything is
                // deleted.
                int gridRowCount = Conversions.ToInteger(NewLateBinding.LateGet(NewLateBinding.LateGet(orgvTableLastStatus, null, "Rows", new object[0], null, null, null), null, "Count", new object[0], null, null, null));
                int initialRecordCount = 0;
                dateField = "TimeCreated";
                SQLServer sqlServer = new SQLServer();
                sqlServer.ConnectionString = _SQLConnectionString;
                sqlServer.InitializeLogging(_BitFactoryLogFilePath);
                // Binary, case-sensitive comparison: only the exact name TxnDeleted switches the
                // second sort key to TimeDeleted.
                if (Operators.CompareString(_NameOfTable, "TxnDeleted", false) == 0)
                {
                    orderBy = " ORDER BY TimeCreated, TimeDeleted";
                }
                _InstanceAction = "DeepScan Function Executing On Table ";
                UpdateEventListBox(_InstanceAction);
                // The SQL table is emptied before any fetch, so every row it holds afterwards
                // comes from this scan. A failure later on leaves it partly filled.
                DeleteAllRecordsFromSQLTable();
                DeepScanOccurred = true;
                // Copied once from DaysBack, so every window in this call has the same width.
                _DeepScanDaysBack = DaysBack;
                // First fetch, run with whatever query and dates are already set. Its result is
                // kept in initialRecordCount for the override-mode reuse test below. The
                // _QBTotalRecordCount left after this fetch is what the grid and the final message
                // report.
                initialRecordCount = GetQuickBooksData();
                UpdateGridRow(RuntimeHelpers.GetObjectValue(orgvTableLastStatus), GridFields.TotalRecords, Conversions.ToString(_QBTotalRecordCount));
                DateTime endDate = _QBToDate;
                // The loop limit is fixed here, one day past the _QBToDate left by the first
                // fetch, before the loop starts overwriting _QBToDate with each window's end.
                endDate = DateAndTime.DateAdd(DateInterval.Day, 1.0, endDate);
                // _QBFromDate is a string and is parsed on every test. Worked example, ignoring
                // times: start 1 Jan, _QBToDate 15 Feb so endDate is 16 Feb, DaysBack 30. Pass one
                // covers 1–31 Jan and moves the start to 1 Feb. Pass two covers 1 Feb–3 Mar, which
                // is not clipped to endDate, and moves the start to 4 Mar, which ends the loop.
                while (DateTime.Compare(Conversions.ToDate(_QBFromDate), endDate) <= 0)
                {
                    UpdateGridRow(RuntimeHelpers.GetObjectValue(orgvTableLastStatus), GridFields.SQL, Conversions.ToString(GetRecordCountFromSQLTable()));
                    UpdateGridRow(RuntimeHelpers.GetObjectValue(orgvTableLastStatus), GridFields.RecordsInserted, Conversions.ToString(sqlRecordCount));
                    // Start of this window as text, kept so the catch below can tell whether the
                    // window was already advanced before a failure.
                    string windowFrom = Conversions.ToString(_QBFromDate);
                    try
                    {
                        try
                        {
                            // Sets the status cell to DeepScan. A failure of this display-only
                            // write is ignored.
                            try
                            {
                                UpdateGridRow(RuntimeHelpers.GetObjectValue(orgvTableLastStatus), GridFields.EndTime, "DeepScan");
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                ProjectData.ClearProjectError();
                            }
                            // useDaysBack is always true outside override mode; in override mode
                            // it is true only when the total exceeds 60000 records. When true, the
                            // window is DaysBack days long. A DaysBack of 0 still makes progress,
                            // because the window is one whole day and the next start is the day
                            // after.
                            bool useDaysBack;
                            if (OverrideDateTo)
                            {
                                useDaysBack = (_QBTotalRecordCount > 60000);
                            }
                            else
                            {
                                useDaysBack = true;
                            }
                            if (useDaysBack)
                            {
                                _QBToDate = DateAndTime.DateAdd(DateInterval.Day, _DeepScanDaysBack, Conversions.ToDate(_QBFromDate));
                            }
                            else
                            {
                                // Override mode with 60000 or fewer records uses one window
                                // reaching endDate. The next start then passes endDate, so the
                                // loop runs only once.
                                _QBToDate = endDate;
                            }
                            // TableHasTimeModifiedField decides whether the fetch is filtered by
                            // date at all.
                            if (TableHasTimeModifiedField(_NameOfTable))
                            {
                                // The start is parsed from the string in _QBFromDate; the end
                                // comes from the _QBToDate just chosen.
                                string qbFromDate = ConvertDateToQBDateString(Conversions.ToDate(_QBFromDate), BeginingOrEndingOfDay.BeginningOfDay, DateFormatStyle.DateTimeStamp);
                                string qbToDate = ConvertDateToQBDateString(_QBToDate, BeginingOrEndingOfDay.EndOfDay, DateFormatStyle.DateTimeStamp);
                                // _SQLWhere is built from the date of _SQLFromDate, not from the
                                // current window. Its value is the same on every pass.
                                _SQLWhere = " WHERE " + dateField + " >= '" + _SQLFromDateString + " 00:00:00.000'";
                                // Both bounds are inclusive and use dateField, which is always
                                // TimeCreated here, so a record is picked by its creation time
                                // regardless of later changes. The next window starts on the day
                                // after this end, so windows follow one another by whole days.
                                _QBWhere = " WHERE " + dateField + " >= " + qbFromDate + " and " + dateField + " <= " + qbToDate;
                            }
                            else
                            {
                                // Without a TimeModified field there is no date filter and no
                                // sort; the select is built from _QBWhere as it already stands.
                                orderBy = "";
                            }
                            // Reset from _SQLSelectOriginal on every pass, so the where and order
                            // clauses are never appended twice.
                            _QBSelect = _SQLSelectOriginal;
                            _QBSelect = _QBSelect + _QBWhere + orderBy;
                            GCCollect();
                            // This condition is the same test as useDaysBack, so every date-sized
                            // window gets its own fetch. The status cell shows BELNELIX while the
                            // fetch runs.
                            if (!OverrideDateTo || _QBTotalRecordCount > 60000)
                            {
                                UpdateGridRow(RuntimeHelpers.GetObjectValue(orgvTableLastStatus), GridFields.EndTime, "BELNELIX");
                                GetQuickBooksData();
                            }
                            else
                            {
                                // On the first pass, _QBDataTable holds whatever the fetch before
                                // the loop left there. Unless it is null or shorter than
                                // initialRecordCount, those rows are inserted without a second
                                // fetch.
                                bool refetch;
                                if (_QBDataTable == null || _QBDataTable.Rows.Count < initialRecordCount)
                                {
                                    // In override mode a refetch happens when the table was
                                    // released by the previous window, or when the current
                                    // table holds fewer rows than the first fetch and fewer than
                                    // _RecordCountThreshold plus 10000. In every other case the
                                    // rows already in _QBDataTable are inserted again unchanged.
                                    refetch = (_QBDataTable == null || _QBDataTable.Rows.Count < _RecordCountThreshold + 10000);
                                }
                                else
                                {
                                    refetch = false;
                                }
                                if (refetch)
                                {
                                    try
                                    {
                                        // A failing refetch is swallowed. If it leaves
                                        // _QBDataTable null, the check below ends the method.
                                        GetQuickBooksData();
                                    }
                                    catch (Exception fetchEx)
                                    {
                                        ProjectData.SetProjectError(fetchEx);
                                        ProjectData.ClearProjectError();
                                    }
                                }
                            }
                            // A null table after the fetch ends the whole method with DSTL in the
                            // status cell. This skips the summary, the reset of
                            // _PerformingDeepScan and the release of fields at the end.
                            if (_QBDataTable == null)
                            {
                                UpdateGridRow(RuntimeHelpers.GetObjectValue(orgvTableLastStatus), GridFields.EndTime, "DSTL");
                                return;
                            }
                            UpdateGridRow(RuntimeHelpers.GetObjectValue(orgvTableLastStatus), GridFields.EndTime, "DeepScan");
                            try
                            {
                                // DataColumnCollection.Add throws DuplicateNameException when the
                                // column already exists, as when the same table is inserted again,
                                // so that failure is swallowed.
                                _QBDataTable.Columns.Add("SQL", typeof(string));
                            }
                            catch (Exception columnEx)
                            {
                                ProjectData.SetProjectError(columnEx);
                                ProjectData.ClearProjectError();
                            }
                            // Count for this window only. rowsProcessed restarts at zero so the
                            // progress control measures the current window.
                            _QBTableRecordCount = _QBDataTable.Rows.Count;
                            rowsProcessed = 0;
                            // value1 and Maximum are set by name through late binding, because the
                            // control's type is not known here.
                            NewLateBinding.LateSet(pbMinor, null, "value1", new object[1]
                            {
                                0
                            }, null, null);
                            NewLateBinding.LateSet(pbMinor, null, "Maximum", new object[1]
                            {
                                _QBDataTable.Rows.Count
                            }, null, null);
                            // Logged once per window, with the table name taken from
                            // RemoveBracesFromTableName.
                            _InstanceAction = "Inserting " + Conversions.ToString(_QBTableRecordCount) + " Record(s) into " + RemoveBracesFromTableName();
                            UpdateEventListBox(_InstanceAction);
                            if (_QBDataTable == null)
                            {
                                return;
                            }
                            // Shows the row count of the current window, not the running total.
                            txtRecordsScanned.Text = Conversions.ToString(0);
                            txtRecordsScanned.Text = Conversions.ToString(_QBTableRecordCount);
                            try
                            {
                                // Each row becomes its own statement and its own round trip; rows
                                // are never batched.
                                foreach (DataRow dataRow in _QBDataTable.Rows)
                                {
                                    // The target is always [Invoice], whatever _NameOfTable holds.
                                    // The column list must keep the same order and count as the
                                    // values appended below, so adding a column means adding both.
                                    string insertSql = "INSERT INTO [Invoice] ";
                                    insertSql = string.Concat(new string[]
                                    {
                                        insertSql,
                                        "( ",
                                        "[TxnID], ",
                                        "[TimeCreated], ",
                                        "[TimeModified], ",
                                        "[EditSequence], ",
                                        "[TxnNumber], ",
                                        "[CustomerRefListID], ",
                                        "[CustomerRefFullName], ",
                                        "[ClassRefListID], ",
                                        "[ClassRefFullName], ",
                                        "[ARAccountRefListID], ",
                                        "[ARAccountRefFullName], ",
                                        "[TemplateRefListID], ",
                                        "[TemplateRefFullName], ",
                                        "[TxnDate], ",
                                        "[TxnDateMacro], ",
                                        "[RefNumber], ",
                                        "[BillAddressAddr1], ",
                                        "[BillAddressAddr2], ",
                                        "[BillAddressAddr3], ",
                                        "[BillAddressAddr4], ",
                                        "[BillAddressAddr5], ",
                                        "[BillAddressCity], ",
                                        "[BillAddressState], ",
                                        "[BillAddressProvince], ",
                                        "[BillAddressCounty], ",
                                        "[BillAddressPostalCode], ",
                                        "[BillAddressCountry], ",
                                        "[BillAddressNote], ",
                                        "[BillAddressBlockAddr1], ",
                                        "[BillAddressBlockAddr2], ",
                                        "[BillAddressBlockAddr3], ",
                                        "[BillAddressBlockAddr4], ",
                                        "[BillAddressBlockAddr5], ",
                                        "[ShipAddressAddr1], ",
                                        "[ShipAddressAddr2], ",
                                        "[ShipAddressAddr3], ",
                                        "[ShipAddressAddr4], ",
                                        "[ShipAddressAddr5], ",
                                        "[ShipAddressCity], ",
                                        "[ShipAddressState], ",
                                        "[ShipAddressProvince], ",
                                        "[ShipAddressCounty], ",
                                        "[ShipAddressPostalCode], ",
                                        "[ShipAddressCountry], ",
                                        "[ShipAddressNote], ",
                                        "[ShipAddressBlockAddr1], ",
                                        "[ShipAddressBlockAddr2], ",
                                        "[ShipAddressBlockAddr3], ",
                                        "[ShipAddressBlockAddr4], ",
                                        "[ShipAddressBlockAddr5], ",
                                        "[IsPending], ",
                                        "[IsFinanceCharge], ",
                                        "[PONumber], ",
                                        "[TermsRefListID], ",
                                        "[TermsRefFullName], ",
                                        "[DueDate], ",
                                        "[SalesRepRefListID], ",
                                        "[SalesRepRefFullName], ",
                                        "[FOB], ",
                                        "[ShipDate], ",
                                        "[ShipMethodRefListID], ",
                                        "[ShipMethodRefFullName], ",
                                        "[Subtotal], ",
                                        "[ItemSalesTaxRefListID], ",
                                        "[ItemSalesTaxRefFullName], ",
                                        "[SalesTaxPercentage], ",
                                        "[SalesTaxTotal], ",
                                        "[AppliedAmount], ",
                                        "[BalanceRemaining], ",
                                        "[CurrencyRefListID], ",
                                        "[CurrencyRefFullName], ",
                                        "[ExchangeRate], ",
                                        "[BalanceRemainingInHomeCurrency], ",
                                        "[Memo], ",
                                        "[IsPaid], ",
                                        "[CustomerMsgRefListID], ",
                                        "[CustomerMsgRefFullName], ",
                                        "[IsToBePrinted], ",
                                        "[IsToBeEmailed], ",
                                        "[IsTaxIncluded], ",
                                        "[CustomerSalesTaxCodeRefListID], ",
                                        "[CustomerSalesTaxCodeRefFullName], ",
                                        "[CustomerTaxCodeRefListID], ",
                                        "[SuggestedDiscountAmount], ",
                                        "[SuggestedDiscountDate], ",
                                        "[CustomFieldOther], ",
                                        "[LinkToTxnID1], ",
                                        "[Tax1Total], ",
                                        "[AmountIncludesVAT], ",
                                        "[CustomFieldCountryCode], ",
                                        "[CustomFieldCustomerException], ",
                                        "[CustomFieldCustomerNumber], ",
                                        "[CustomFieldLabelAddress], ",
                                        "[CustomFieldLoyaltyCredits], ",
                                        "[CustomFieldManager], ",
                                        "[CustomFieldMicroPharmacyID], ",
                                        "[CustomFieldSupport]",
                                        ") ",
                                        " VALUES ",
                                        "( "
                                    });
                                    try
                                    {
                                        // DBNull.ToString returns an empty string, so a null field
                                        // reaches the helpers as "". Dates go through FixDate1900
                                        // and then SQLText, TxnNumber through FixInt32Value, and
                                        // flags through ConvertBitFlag. Decimals go through
                                        // FixDecimalValue with a scale of 2 for amounts, 5 for
                                        // SalesTaxPercentage and 8 for ExchangeRate. A column
                                        // missing from the fetched row makes the indexer throw
                                        // ArgumentException, which is handled below.
                                        insertSql = insertSql + SQLText(dataRow["TxnID"].ToString()) + ", " + SQLText(FixDate1900(dataRow["TimeCreated"].ToString())) + ", " + SQLText(FixDate1900(dataRow["TimeModified"].ToString())) + ", " + SQLText(dataRow["EditSequence"].ToString()) + ", " + FixInt32Value(dataRow["TxnNumber"].ToString()) + ", " + SQLText(dataRow["CustomerRefListID"].ToString()) + ", " + SQLText(dataRow["CustomerRefFullName"].ToString()) + ", " + SQLText(dataRow["ClassRefListID"].ToString()) + ", " + SQLText(dataRow["ClassRefFullName"].ToString()) + ", " + SQLText(dataRow["ARAccountRefListID"].ToString()) + ", " + SQLText(dataRow["ARAccountRefFullName"].ToString()) + ", " + SQLText(dataRow["TemplateRefListID"].ToString()) + ", " + SQLText(dataRow["TemplateRefFullName"].ToString()) + ", " + SQLText(FixDate1900(dataRow["TxnDate"].ToString())) + ", " + SQLText(dataRow["TxnDateMacro"].ToString()) + ", " + SQLText(dataRow["RefNumber"].ToString()) + ", " + SQLText(dataRow["BillAddressAddr1"].ToString()) + ", " + SQLText(dataRow["BillAddressAddr2"].ToString()) + ", " + SQLText(dataRow["BillAddressAddr3"].ToString()) + ", " + SQLText(dataRow["BillAddressAddr4"].ToString()) + ", " + SQLText(dataRow["BillAddressAddr5"].ToString()) + ", " + SQLText(dataRow["BillAddressCity"].ToString()) + ", " + SQLText(dataRow["BillAddressState"].ToString()) + ", " + SQLText(dataRow["BillAddressProvince"].ToString()) + ", " + SQLText(dataRow["BillAddressCounty"].ToString()) + ", " + SQLText(dataRow["BillAddressPostalCode"].ToString()) + ", " + SQLText(dataRow["BillAddressCountry"].ToString()) + ", " + SQLText(dataRow["BillAddressNote"].ToString()) + ", " + SQLText(dataRow["BillAddressBlockAddr1"].ToString()) + ", " + SQLText(dataRow["BillAddressBlockAddr2"].ToString()) + ", " + SQLText(dataRow["BillAddressBlockAddr3"].ToString()) + ", " + SQLText(dataRow["BillAddressBlockAddr4"].ToString()) + ", " + SQLText(dataRow["BillAddressBlockAddr5"].ToString()) + ", " + SQLText(dataRow["ShipAddressAddr1"].ToString()) + ", " + SQLText(dataRow["ShipAddressAddr2"].ToString()) + ", " + SQLText(dataRow["ShipAddressAddr3"].ToString()) + ", " + SQLText(dataRow["ShipAddressAddr4"].ToString()) + ", " + SQLText(dataRow["ShipAddressAddr5"].ToString()) + ", " + SQLText(dataRow["ShipAddressCity"].ToString()) + ", " + SQLText(dataRow["ShipAddressState"].ToString()) + ", " + SQLText(dataRow["ShipAddressProvince"].ToString()) + ", " + SQLText(dataRow["ShipAddressCounty"].ToString()) + ", " + SQLText(dataRow["ShipAddressPostalCode"].ToString()) + ", " + SQLText(dataRow["ShipAddressCountry"].ToString()) + ", " + SQLText(dataRow["ShipAddressNote"].ToString()) + ", " + SQLText(dataRow["ShipAddressBlockAddr1"].ToString()) + ", " + SQLText(dataRow["ShipAddressBlockAddr2"].ToString()) + ", " + SQLText(dataRow["ShipAddressBlockAddr3"].ToString()) + ", " + SQLText(dataRow["ShipAddressBlockAddr4"].ToString()) + ", " + SQLText(dataRow["ShipAddressBlockAddr5"].ToString()) + ", " + Conversions.ToString(ConvertBitFlag(dataRow["IsPending"].ToString())) + ", " + Conversions.ToString(ConvertBitFlag(dataRow["IsFinanceCharge"].ToString())) + ", " + SQLText(dataRow["PONumber"].ToString()) + ", " + SQLText(dataRow["TermsRefListID"].ToString()) + ", " + SQLText(dataRow["TermsRefFullName"].ToString()) + ", " + SQLText(FixDate1900(dataRow["DueDate"].ToString())) + ", " + SQLText(dataRow["SalesRepRefListID"].ToString()) + ", " + SQLText(dataRow["SalesRepRefFullName"].ToString()) + ", " + SQLText(dataRow["FOB"].ToString()) + ", " + SQLText(FixDate1900(dataRow["ShipDate"].ToString())) + ", " + SQLText(dataRow["ShipMethodRefListID"].ToString()) + ", " + SQLText(dataRow["ShipMethodRefFullName"].ToString()) + ", " + FixDecimalValue(dataRow["Subtotal"].ToString(), 2) + ", " + SQLText(dataRow["ItemSalesTaxRefListID"].ToString()) + ", " + SQLText(dataRow["ItemSalesTaxRefFullName"].ToString()) + ", " + FixDecimalValue(dataRow["SalesTaxPercentage"].ToString(), 5) + ", " + FixDecimalValue(dataRow["SalesTaxTotal"].ToString(), 2) + ", " + FixDecimalValue(dataRow["AppliedAmount"].ToString(), 2) + ", " + FixDecimalValue(dataRow["BalanceRemaining"].ToString(), 2) + ", " + SQLText(dataRow["CurrencyRefListID"].ToString()) + ", " + SQLText(dataRow["CurrencyRefFullName"].ToString()) + ", " + FixDecimalValue(dataRow["ExchangeRate"].ToString(), 8) + ", " + FixDecimalValue(dataRow["BalanceRemainingInHomeCurrency"].ToString(), 2) + ", " + SQLText(dataRow["Memo"].ToString()) + ", " + Conversions.ToString(ConvertBitFlag(dataRow["IsPaid"].ToString())) + ", " + SQLText(dataRow["CustomerMsgRefListID"].ToString()) + ", " + SQLText(dataRow["CustomerMsgRefFullName"].ToString()) + ", " + Conversions.ToString(ConvertBitFlag(dataRow["IsToBePrinted"].ToString())) + ", " + Conversions.ToString(ConvertBitFlag(dataRow["IsToBeEmailed"].ToString())) + ", " + Conversions.ToString(ConvertBitFlag(dataRow["IsTaxIncluded"].ToString())) + ", " + SQLText(dataRow["CustomerSalesTaxCodeRefListID"].ToString()) + ", " + SQLText(dataRow["CustomerSalesTaxCodeRefFullName"].ToString()) + ", " + SQLText(dataRow["CustomerTaxCodeRefListID"].ToString()) + ", " + FixDecimalValue(dataRow["SuggestedDiscountAmount"].ToString(), 2) + ", " + SQLText(FixDate1900(dataRow["SuggestedDiscountDate"].ToString())) + ", " + SQLText(dataRow["CustomFieldOther"].ToString()) + ", " + SQLText(dataRow["LinkToTxnID1"].ToString()) + ", " + FixDecimalValue(dataRow["Tax1Total"].ToString(), 2) + ", " + Conversions.ToString(ConvertBitFlag(dataRow["AmountIncludesVAT"].ToString())) + ", " + SQLText(dataRow["CustomFieldCountryCode"].ToString()) + ", " + SQLText(dataRow["CustomFieldCustomerException"].ToString()) + ", " + SQLText(dataRow["CustomFieldCustomerNumber"].ToString()) + ", " + SQLText(dataRow["CustomFieldLabelAddress"].ToString()) + ", " + SQLText(dataRow["CustomFieldLoyaltyCredits"].ToString()) + ", " + SQLText(dataRow["CustomFieldManager"].ToString()) + ", " + SQLText(dataRow["CustomFieldMicroPharmacyID"].ToString()) + ", " + SQLText(dataRow["CustomFieldSupport"].ToString()) + ") ";
                                    }
                                    catch (Exception fieldEx)
                                    {
                                        ProjectData.SetProjectError(fieldEx);
                                        if (fieldErrorCount == 0)
                                        {
                                            WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), fieldEx.ToString() + Conversions.ToString('\r') + Conversions.ToString('\n') + _NameOfTable + " A field is not exposed by the BELNELIX Driver ");
                                            fieldErrorCount++;
                                        }
                                        ProjectData.ClearProjectError();
                                        // The half-built statement is not run.
                                        continue;
                                    }
                                    // Counted before the insert runs, so it counts statements
                                    // sent, including ones that fail.
                                    rowsProcessed++;
                                    sqlServer.ExecuteNonQuery(insertSql);
                                    // A failed insert does not stop the loop. Only the first
                                    // failure of the call is logged, together with _NameOfTable,
                                    // the first entry of sqlServer.Errors and the full statement.
                                    if (sqlServer.Errors.Count > 0)
                                    {
                                        if (insertErrorCount == 0)
                                        {
                                            WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(_NameOfTable + Conversions.ToString('\r') + Conversions.ToString('\n'), sqlServer.Errors[0]), Conversions.ToString('\r') + Conversions.ToString('\n')), insertSql)));
                                            insertErrorCount++;
                                        }
                                    }
                                    try
                                    {
                                        // Moves the progress control to rowsProcessed.
                                        // sqlRecordCount is incremented after this late-bound set,
                                        // so if the set throws, this row is also left out of
                                        // sqlRecordCount.
                                        NewLateBinding.LateSet(pbMinor, null, "value1", new object[1]
                                        {
                                            rowsProcessed
                                        }, null, null);
                                        // Pumps Windows messages so the form repaints and stays
                                        // responsive between rows.
                                        Application.DoEvents();
                                        // Never reset, so it is a running total across all
                                        // windows, shown in the RecordsInserted cell.
                                        sqlRecordCount++;
                                        txtSQLRecords.Text = Conversions.ToString(sqlRecordCount);
                                        txtSQLRecords.Text = Conversions.ToString(sqlRecordCount);
                                    }
                                    catch (Exception progressEx)
                                    {
                                        ProjectData.SetProjectError(progressEx);
                                        ProjectData.ClearProjectError();
                                    }
                                }
                                // The SQL cell is refreshed from a count query on the table
                                // itself, so it reflects rows actually stored.
                                UpdateGridRow(RuntimeHelpers.GetObjectValue(orgvTableLastStatus), GridFields.SQL, Conversions.ToString(GetRecordCountFromSQLTable()));
                                UpdateGridRow(RuntimeHelpers.GetObjectValue(orgvTableLastStatus), GridFields.RecordsInserted, Conversions.ToString(sqlRecordCount));
                            }
                            catch (Exception insertEx)
                            {
                                ProjectData.SetProjectError(insertEx);
                                ProjectData.ClearProjectError();
                            }
                            // The next window starts on the day after this one's end, built as a
                            // short date plus StartDateSuffix; a window ending 31 Jan gives a
                            // start of 1 Feb. _QBFromDate holds it as text, which the loop test
                            // parses back.
                            _QBToDate = DateAndTime.DateAdd(DateInterval.Day, 1.0, _QBToDate);
                            _QBToDate = Conversions.ToDate(_QBToDate.ToShortDateString() + StartDateSuffix);
                            _QBFromDate = Conversions.ToString(_QBToDate);
                            // Dropping the table frees its rows and, in override mode, makes the
                            // next pass fetch again.
                            _QBDataTable = null;
                            NewLateBinding.LateSet(pbMinor, null, "value1", new object[1]
                            {
                                0
                            }, null, null);
                            Application.DoEvents();
                        }
                        catch (Exception scanEx)
                        {
                            ProjectData.SetProjectError(scanEx);
                            WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), scanEx.ToString());
                            // The window is skipped only if it had not been advanced before the
                            // throw. Otherwise the loop would retry the same failing window on
                            // every pass.
                            if (Operators.CompareString(Conversions.ToString(_QBFromDate), windowFrom, false) == 0)
                            {
                                _QBToDate = DateAndTime.DateAdd(DateInterval.Day, 1.0, _QBToDate);
                                _QBToDate = Conversions.ToDate(_QBToDate.ToShortDateString() + StartDateSuffix);
                                _QBFromDate = Conversions.ToString(_QBToDate);
                            }
                            ProjectData.ClearProjectError();
                        }
                    }
                    catch (Exception outerEx)
                    {
                        // Catches what the inner handler itself throws, for example while logging
                        // or advancing dates. The dates are then left as they stand and the loop
                        // tests them again.
                        ProjectData.SetProjectError(outerEx);
                        WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), outerEx.ToString());
                        ProjectData.ClearProjectError();
                    }
                }
                // Final figures come from a count of the SQL table, not from sqlRecordCount.
                int recordCountFromSQLTable = GetRecordCountFromSQLTable();
                txtSQLRecords.Text = recordCountFromSQLTable.ToString();
                txtRecordsScanned.Text = _QBTotalRecordCount.ToString();
                txtInserted.Text = DeepScanRecordsInsertedCount.ToString();
                // Always 0, because after the initial clear the scan only inserts.
                txtDeleted.Text = "0";
                // The message reports the SQL table count out of the total from the first fetch.
                _InstanceAction = "DeepScan Function On Table  Executed With " + recordCountFromSQLTable.ToString() + " Records Inserted Out Of: " + Conversions.ToString(_QBTotalRecordCount);
                UpdateEventListBox(_InstanceAction);
                // Reset only on this normal path; the early returns above leave it as it was.
                _PerformingDeepScan = false;
                UpdateGridRow(RuntimeHelpers.GetObjectValue(orgvTableLastStatus), GridFields.SQL, Conversions.ToString(GetRecordCountFromSQLTable()));
                NewLateBinding.LateSet(pbMinor, null, "value1", new object[1] { 0 }, null, null);
                _InstanceAction = Table_Synchronization_Completed;
                UpdateEventListBox(_InstanceAction);
                // Releases the SQLServer instance and both tables before the closing GCCollect.
                sqlServer = null;
                _SQLDataTable = null;
                _QBDataTable = null;
                Application.DoEvents();
                GCCollect();
            }
        }
    }
}
