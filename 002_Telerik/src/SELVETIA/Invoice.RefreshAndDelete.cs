/*
 * Copies invoice rows from an in-memory DataTable into the SQL Server [Invoice] table and deletes
 * matching SQL rows for a table of changed records. Progress is reported to late-bound grid and
 * progress-bar objects and to WinForms text boxes. RefreshNoDateTable empties the target table,
 * then builds and runs one literal INSERT for each row of _QBDataTable. When it finishes, it moves
 * the shared _QBToDate/_QBFromDate window forward and clears _QBDataTable. DeleteChangedRows
 * removes rows either by RefNumber or by _QBTablePrimaryKey and adds to the iDeleted and
 * iInsertedToRemoveCount fields, and RecordSyncAuditTrail writes a single audit row. Each method
 * creates its own SQLServer instance from _SQLConnectionString and logs to _BitFactoryLogFilePath.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Logging;
using DAL;
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace SELVETIA
{
    public partial class Invoice : IDisposable
    {
        /// <summary>
        /// Replaces the whole contents of SQL [Invoice] with the rows currently held in
        /// _QBDataTable, so that table must be filled before the call. A null _QBDataTable makes
        /// the method return at once, and the closing summary is then not written. Rows are
        /// inserted one at a time. The progress bar counts the rows handled, and the grid row for
        /// this table receives the SQL count and the inserted count. Exceptions raised inside the
        /// try blocks are logged and not thrown.
        /// </summary>
        public void RefreshNoDateTable(object orgvTableLastStatus, object pbMinor, TextBox txtInserted, TextBox txtDeleted, RichTextBox rtbMessages, TextBox txtSQLRecords, TextBox txtRecordsScanned, TextBox txtErrors, ref bool DeepScanOccurred, DateTime DateFrom = default(DateTime), DateTime DateTo = default(DateTime), bool OverrideDateTo = false)
        {
            string strSQl = "";
            string strInsertList = "";
            string strUpdateList = "";
            int iRowCount = 0;
            int i = 0;
            int iRecordsInserted = 0;
            int iNewRecordsCount = 0;
            double iPercentage;
            // Reads Rows.Count from the grid object by late binding, so the object must expose
            // Rows with a Count at run time. This line runs before any try block, so a failure
            // here reaches the caller instead of the log file.
            int iOrgvTableRowCount = Conversions.ToInteger(NewLateBinding.LateGet(NewLateBinding.LateGet(orgvTableLastStatus, null, "Rows", new object[0], null, null, null), null, "Count", new object[0], null, null, null));
            // argDBType is the same SQLServer object under a second name, and it runs every
            // statement in this method.
            var oSQLServer = new SQLServer();
            oSQLServer.ConnectionString = _SQLConnectionString;
            var argDBType = oSQLServer;
            argDBType.InitializeLogging(_BitFactoryLogFilePath);
            // Counts logged field errors. It stops at one, so only the first failing row in a call
            // is written to the log.
            int iFieldErrors = 0;
            try
            {
                // _InstanceAction holds the latest status text, and each change is pushed to the
                // event list through UpdateEventListBox.
                _InstanceAction = "Refreshing Data On Table ";
                UpdateEventListBox(_InstanceAction);
                // Returning here leaves before the summary at the end, so the text boxes, the
                // progress bar and _PerformingDeepScan keep their previous values.
                if (_QBDataTable is null)
                    return;
                // Delete That Table's Records From SQL:
                DeleteAllRecordsFromSQLTable();
                // Good To Insert The Records;
                try
                {
                    // The SQL table has already been emptied by this point. If this step or any
                    // later step in this try throws, the catch logs it and SQL keeps only the rows
                    // inserted so far.
                    UpdateGridRow(orgvTableLastStatus, GridFields.EndTime, "Refresh Running");
                    // _QBTableRecordCount is a field, so the source row count stays available to
                    // the closing summary even when inserting fails part way.
                    _QBTableRecordCount = _QBDataTable.Rows.Count;
                    i = 0;
                    // The bar starts at 0 with Maximum equal to the source row count. Each pass
                    // then writes i back, so the bar ends at Maximum when every row was handled.
                    NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { 0 }, null, null);
                    NewLateBinding.LateSet(pbMinor, null, "Maximum", new object[] { _QBDataTable.Rows.Count }, null, null);
                    _InstanceAction = "Inserting " + Conversions.ToString(_QBTableRecordCount) + " Record(s) into " + RemoveBracesFromTableName();
                    UpdateEventListBox(_InstanceAction);
                    if (_QBDataTable != null)
                    {
                        {
                            // The scanned box shows the source row count before any insert runs.
                            // The summary overwrites it later with _QBTotalRecordCount.
                            txtRecordsScanned.Text = Conversions.ToString(0);
                            txtRecordsScanned.Text = Conversions.ToString(_QBTableRecordCount);
                            try
                            {
                                // Insert Records:
                                var withBlock = _QBDataTable;
                                {
                                    // Each row becomes one standalone INSERT. strSQl is rebuilt
                                    // from scratch at the top of every pass, so nothing carries
                                    // over from the previous row.
                                    foreach (DataRow Lrow in withBlock.Rows)
                                    {
                                        // The column list and the VALUES list are matched only by
                                        // position. Adding, removing or reordering a column here
                                        // needs the same change in the VALUES block below, or
                                        // values land in the wrong columns or the statement fails.
                                        strSQl = "INSERT INTO [Invoice] ";
                                        strSQl = strSQl + "( ";

                                        strSQl = strSQl + "[TxnID], ";
                                        strSQl = strSQl + "[TimeCreated], ";
                                        strSQl = strSQl + "[TimeModified], ";
                                        strSQl = strSQl + "[EditSequence], ";
                                        strSQl = strSQl + "[TxnNumber], ";
                                        strSQl = strSQl + "[CustomerRefListID], ";
                                        strSQl = strSQl + "[CustomerRefFullName], ";
                                        strSQl = strSQl + "[ClassRefListID], ";
                                        strSQl = strSQl + "[ClassRefFullName], ";
                                        strSQl = strSQl + "[ARAccountRefListID], ";
                                        strSQl = strSQl + "[ARAccountRefFullName], ";
                                        strSQl = strSQl + "[TemplateRefListID], ";
                                        strSQl = strSQl + "[TemplateRefFullName], ";
                                        strSQl = strSQl + "[TxnDate], ";
                                        strSQl = strSQl + "[TxnDateMacro], ";
                                        strSQl = strSQl + "[RefNumber], ";
                                        strSQl = strSQl + "[BillAddressAddr1], ";
                                        strSQl = strSQl + "[BillAddressAddr2], ";
                                        strSQl = strSQl + "[BillAddressAddr3], ";
                                        strSQl = strSQl + "[BillAddressAddr4], ";
                                        strSQl = strSQl + "[BillAddressAddr5], ";
                                        strSQl = strSQl + "[BillAddressCity], ";
                                        strSQl = strSQl + "[BillAddressState], ";
                                        strSQl = strSQl + "[BillAddressProvince], ";
                                        strSQl = strSQl + "[BillAddressCounty], ";
                                        strSQl = strSQl + "[BillAddressPostalCode], ";
                                        strSQl = strSQl + "[BillAddressCountry], ";
                                        strSQl = strSQl + "[BillAddressNote], ";
                                        strSQl = strSQl + "[BillAddressBlockAddr1], ";
                                        strSQl = strSQl + "[BillAddressBlockAddr2], ";
                                        strSQl = strSQl + "[BillAddressBlockAddr3], ";
                                        strSQl = strSQl + "[BillAddressBlockAddr4], ";
                                        strSQl = strSQl + "[BillAddressBlockAddr5], ";
                                        strSQl = strSQl + "[ShipAddressAddr1], ";
                                        strSQl = strSQl + "[ShipAddressAddr2], ";
                                        strSQl = strSQl + "[ShipAddressAddr3], ";
                                        strSQl = strSQl + "[ShipAddressAddr4], ";
                                        strSQl = strSQl + "[ShipAddressAddr5], ";
                                        strSQl = strSQl + "[ShipAddressCity], ";
                                        strSQl = strSQl + "[ShipAddressState], ";
                                        strSQl = strSQl + "[ShipAddressProvince], ";
                                        strSQl = strSQl + "[ShipAddressCounty], ";
                                        strSQl = strSQl + "[ShipAddressPostalCode], ";
                                        strSQl = strSQl + "[ShipAddressCountry], ";
                                        strSQl = strSQl + "[ShipAddressNote], ";
                                        strSQl = strSQl + "[ShipAddressBlockAddr1], ";
                                        strSQl = strSQl + "[ShipAddressBlockAddr2], ";
                                        strSQl = strSQl + "[ShipAddressBlockAddr3], ";
                                        strSQl = strSQl + "[ShipAddressBlockAddr4], ";
                                        strSQl = strSQl + "[ShipAddressBlockAddr5], ";
                                        strSQl = strSQl + "[IsPending], ";
                                        strSQl = strSQl + "[IsFinanceCharge], ";
                                        strSQl = strSQl + "[PONumber], ";
                                        strSQl = strSQl + "[TermsRefListID], ";
                                        strSQl = strSQl + "[TermsRefFullName], ";
                                        strSQl = strSQl + "[DueDate], ";
                                        strSQl = strSQl + "[SalesRepRefListID], ";
                                        strSQl = strSQl + "[SalesRepRefFullName], ";
                                        strSQl = strSQl + "[FOB], ";
                                        strSQl = strSQl + "[ShipDate], ";
                                        strSQl = strSQl + "[ShipMethodRefListID], ";
                                        strSQl = strSQl + "[ShipMethodRefFullName], ";
                                        strSQl = strSQl + "[Subtotal], ";
                                        strSQl = strSQl + "[ItemSalesTaxRefListID], ";
                                        strSQl = strSQl + "[ItemSalesTaxRefFullName], ";
                                        strSQl = strSQl + "[SalesTaxPercentage], ";
                                        strSQl = strSQl + "[SalesTaxTotal], ";
                                        strSQl = strSQl + "[AppliedAmount], ";
                                        strSQl = strSQl + "[BalanceRemaining], ";
                                        strSQl = strSQl + "[CurrencyRefListID], ";
                                        strSQl = strSQl + "[CurrencyRefFullName], ";
                                        strSQl = strSQl + "[ExchangeRate], ";
                                        strSQl = strSQl + "[BalanceRemainingInHomeCurrency], ";
                                        strSQl = strSQl + "[Memo], ";
                                        strSQl = strSQl + "[IsPaid], ";
                                        strSQl = strSQl + "[CustomerMsgRefListID], ";
                                        strSQl = strSQl + "[CustomerMsgRefFullName], ";
                                        strSQl = strSQl + "[IsToBePrinted], ";
                                        strSQl = strSQl + "[IsToBeEmailed], ";
                                        strSQl = strSQl + "[IsTaxIncluded], ";
                                        strSQl = strSQl + "[CustomerSalesTaxCodeRefListID], ";
                                        strSQl = strSQl + "[CustomerSalesTaxCodeRefFullName], ";
                                        strSQl = strSQl + "[CustomerTaxCodeRefListID], ";
                                        strSQl = strSQl + "[SuggestedDiscountAmount], ";
                                        strSQl = strSQl + "[SuggestedDiscountDate], ";
                                        strSQl = strSQl + "[CustomFieldOther], ";
                                        strSQl = strSQl + "[LinkToTxnID1], ";
                                        strSQl = strSQl + "[Tax1Total], ";
                                        strSQl = strSQl + "[AmountIncludesVAT], ";
                                        strSQl = strSQl + "[CustomFieldCountryCode], ";
                                        strSQl = strSQl + "[CustomFieldCustomerException], ";
                                        strSQl = strSQl + "[CustomFieldCustomerNumber], ";
                                        strSQl = strSQl + "[CustomFieldLabelAddress], ";
                                        strSQl = strSQl + "[CustomFieldLoyaltyCredits], ";
                                        strSQl = strSQl + "[CustomFieldManager], ";
                                        strSQl = strSQl + "[CustomFieldMicroPharmacyID], ";
                                        // The last column has no trailing comma, so a column
                                        // appended after it must also move the comma.
                                        strSQl = strSQl + "[CustomFieldSupport]";
                                        strSQl = strSQl + ") ";
                                        strSQl = strSQl + " VALUES ";
                                        strSQl = strSQl + "( ";

                                        // Building the values has its own try because indexing
                                        // Lrow by a column name the DataTable lacks throws. Such a
                                        // row is skipped instead of ending the whole load.
                                        try
                                        {
                                            // The first value has no leading Comma and every later
                                            // value has one. Text columns go through SQLText, and
                                            // date columns go through FixDate1900 before SQLText.
                                            // Integer, decimal and flag columns use FixInt32Value,
                                            // FixDecimalValue and ConvertBitFlag without SQLText.
                                            strSQl = strSQl + SQLText(Lrow["TxnID"].ToString());
                                            strSQl = strSQl + Comma + SQLText(FixDate1900(Lrow["TimeCreated"].ToString()));
                                            strSQl = strSQl + Comma + SQLText(FixDate1900(Lrow["TimeModified"].ToString()));
                                            strSQl = strSQl + Comma + SQLText(Lrow["EditSequence"].ToString());
                                            strSQl = strSQl + Comma + FixInt32Value(Lrow["TxnNumber"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["CustomerRefListID"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["CustomerRefFullName"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["ClassRefListID"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["ClassRefFullName"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["ARAccountRefListID"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["ARAccountRefFullName"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["TemplateRefListID"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["TemplateRefFullName"].ToString());
                                            strSQl = strSQl + Comma + SQLText(FixDate1900(Lrow["TxnDate"].ToString()));
                                            strSQl = strSQl + Comma + SQLText(Lrow["TxnDateMacro"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["RefNumber"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["BillAddressAddr1"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["BillAddressAddr2"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["BillAddressAddr3"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["BillAddressAddr4"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["BillAddressAddr5"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["BillAddressCity"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["BillAddressState"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["BillAddressProvince"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["BillAddressCounty"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["BillAddressPostalCode"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["BillAddressCountry"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["BillAddressNote"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["BillAddressBlockAddr1"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["BillAddressBlockAddr2"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["BillAddressBlockAddr3"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["BillAddressBlockAddr4"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["BillAddressBlockAddr5"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["ShipAddressAddr1"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["ShipAddressAddr2"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["ShipAddressAddr3"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["ShipAddressAddr4"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["ShipAddressAddr5"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["ShipAddressCity"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["ShipAddressState"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["ShipAddressProvince"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["ShipAddressCounty"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["ShipAddressPostalCode"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["ShipAddressCountry"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["ShipAddressNote"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["ShipAddressBlockAddr1"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["ShipAddressBlockAddr2"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["ShipAddressBlockAddr3"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["ShipAddressBlockAddr4"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["ShipAddressBlockAddr5"].ToString());
                                            // The Is* columns and AmountIncludesVAT are flag
                                            // columns and pass through ConvertBitFlag.
                                            strSQl = strSQl + Comma + ConvertBitFlag(Lrow["IsPending"].ToString());
                                            strSQl = strSQl + Comma + ConvertBitFlag(Lrow["IsFinanceCharge"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["PONumber"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["TermsRefListID"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["TermsRefFullName"].ToString());
                                            strSQl = strSQl + Comma + SQLText(FixDate1900(Lrow["DueDate"].ToString()));
                                            strSQl = strSQl + Comma + SQLText(Lrow["SalesRepRefListID"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["SalesRepRefFullName"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["FOB"].ToString());
                                            strSQl = strSQl + Comma + SQLText(FixDate1900(Lrow["ShipDate"].ToString()));
                                            strSQl = strSQl + Comma + SQLText(Lrow["ShipMethodRefListID"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["ShipMethodRefFullName"].ToString());
                                            // The second argument to FixDecimalValue varies by
                                            // column: 2 for Subtotal and the other amount columns,
                                            // 5 for SalesTaxPercentage and 8 for ExchangeRate.
                                            strSQl = strSQl + Comma + FixDecimalValue(Lrow["Subtotal"].ToString(), 2);
                                            strSQl = strSQl + Comma + SQLText(Lrow["ItemSalesTaxRefListID"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["ItemSalesTaxRefFullName"].ToString());
                                            strSQl = strSQl + Comma + FixDecimalValue(Lrow["SalesTaxPercentage"].ToString(), 5);
                                            strSQl = strSQl + Comma + FixDecimalValue(Lrow["SalesTaxTotal"].ToString(), 2);
                                            strSQl = strSQl + Comma + FixDecimalValue(Lrow["AppliedAmount"].ToString(), 2);
                                            strSQl = strSQl + Comma + FixDecimalValue(Lrow["BalanceRemaining"].ToString(), 2);
                                            strSQl = strSQl + Comma + SQLText(Lrow["CurrencyRefListID"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["CurrencyRefFullName"].ToString());
                                            strSQl = strSQl + Comma + FixDecimalValue(Lrow["ExchangeRate"].ToString(), 8);
                                            strSQl = strSQl + Comma + FixDecimalValue(Lrow["BalanceRemainingInHomeCurrency"].ToString(), 2);
                                            strSQl = strSQl + Comma + SQLText(Lrow["Memo"].ToString());
                                            strSQl = strSQl + Comma + ConvertBitFlag(Lrow["IsPaid"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["CustomerMsgRefListID"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["CustomerMsgRefFullName"].ToString());
                                            strSQl = strSQl + Comma + ConvertBitFlag(Lrow["IsToBePrinted"].ToString());
                                            strSQl = strSQl + Comma + ConvertBitFlag(Lrow["IsToBeEmailed"].ToString());
                                            strSQl = strSQl + Comma + ConvertBitFlag(Lrow["IsTaxIncluded"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["CustomerSalesTaxCodeRefListID"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["CustomerSalesTaxCodeRefFullName"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["CustomerTaxCodeRefListID"].ToString());
                                            strSQl = strSQl + Comma + FixDecimalValue(Lrow["SuggestedDiscountAmount"].ToString(), 2);
                                            strSQl = strSQl + Comma + SQLText(FixDate1900(Lrow["SuggestedDiscountDate"].ToString()));
                                            strSQl = strSQl + Comma + SQLText(Lrow["CustomFieldOther"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["LinkToTxnID1"].ToString());
                                            strSQl = strSQl + Comma + FixDecimalValue(Lrow["Tax1Total"].ToString(), 2);
                                            strSQl = strSQl + Comma + ConvertBitFlag(Lrow["AmountIncludesVAT"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["CustomFieldCountryCode"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["CustomFieldCustomerException"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["CustomFieldCustomerNumber"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["CustomFieldLabelAddress"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["CustomFieldLoyaltyCredits"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["CustomFieldManager"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["CustomFieldMicroPharmacyID"].ToString());
                                            strSQl = strSQl + Comma + SQLText(Lrow["CustomFieldSupport"].ToString());

                                            // The closing parenthesis is added only after every
                                            // value has been built, so a half-built statement
                                            // never reaches ExecuteNonQuery.
                                            strSQl = strSQl + ") ";
                                        }
                                        catch (Exception Ex)
                                        {
                                            // Only the first failing row is logged, with the
                                            // exception text and the table name. iFieldErrors is
                                            // not reset inside the loop, so later failing rows are
                                            // skipped with no log entry.
                                            if (iFieldErrors == 0)
                                            {
                                                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), Ex.ToString() + "\r\n" + _NameOfTable + " A field is not exposed by the BELNELIX Driver ");
                                                iFieldErrors = checked(iFieldErrors + 1);
                                            }

                                            // i still advances for a skipped row, so progress
                                            // counts rows handled rather than rows inserted. For
                                            // example, 10 rows with 2 skipped leave i at 10 and
                                            // iRecordsInserted at 8.
                                            i = checked(i + 1);
                                            continue;
                                        }

                                        i = checked(i + 1);

                                        // ExecuteNonQuery sits outside the per-row try. A failing
                                        // INSERT therefore jumps to the catch after the loop,
                                        // later rows are not inserted, the grid's SQL count is not
                                        // refreshed, and only RecordsInserted is written.
                                        argDBType.ExecuteNonQuery(strSQl);

                                        try
                                        {
                                            // Errors from the progress and text box updates are
                                            // swallowed. The counter increment comes after the
                                            // progress update in the same try, so a row is counted
                                            // only when that update also succeeds.
                                            NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { i }, null, null);
                                            iRecordsInserted = checked(iRecordsInserted + 1);
                                            txtSQLRecords.Text = Conversions.ToString(iRecordsInserted);
                                            txtSQLRecords.Text = Conversions.ToString(iRecordsInserted);
                                        }
                                        catch (Exception ex)
                                        {
                                        }

                                        // DoEvents lets the form repaint and handle input between
                                        // rows, which also means UI event handlers can run while
                                        // this loop is part way through.
                                        Application.DoEvents();
                                    }
                                }

                                // GetRecordCountFromSQLTable reads the count back from SQL, so the
                                // SQL figure and the RecordsInserted figure are taken separately
                                // and can differ.
                                UpdateGridRow(orgvTableLastStatus, GridFields.SQL, Conversions.ToString(GetRecordCountFromSQLTable()));
                                UpdateGridRow(orgvTableLastStatus, GridFields.RecordsInserted, Conversions.ToString(iRecordsInserted));
                            }
                            catch (Exception ex)
                            {
                                // Logs a failed INSERT or a failure in the grid updates. The count
                                // reached so far is still written to RecordsInserted.
                                WriteToLogFile(MethodInfo.GetCurrentMethod().ToString(), ex.ToString());
                                UpdateGridRow(orgvTableLastStatus, GridFields.RecordsInserted, Conversions.ToString(iRecordsInserted));
                            }

                            // The window end moves forward one day and is rebuilt from its short
                            // date string plus StartDateSuffix, which discards the original time
                            // of day. The new end also becomes the next start, in string form.
                            // This runs even after a failed load, because the catch above falls
                            // through.
                            _QBToDate = DateAndTime.DateAdd(DateInterval.Day, 1d, _QBToDate);
                            _QBToDate = Conversions.ToDate(_QBToDate.ToShortDateString() + StartDateSuffix);
                            _QBFromDate = Conversions.ToString(_QBToDate);
                            // Clearing _QBDataTable means a second call made without refilling it
                            // returns at the null check at the top.
                            _QBDataTable = null;
                            NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { 0 }, null, null);
                            Application.DoEvents();
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Logs failures from the grid status update onward. Control then falls through
                    // to the summary below.
                    WriteToLogFile(MethodInfo.GetCurrentMethod().ToString(), ex.ToString());
                }
            }
            catch (Exception ex)
            {
                // Reached by failures before the inner try, such as while emptying the SQL table.
                // The summary below still runs afterwards.
                WriteToLogFile(MethodInfo.GetCurrentMethod().ToString(), ex.ToString());
            }

            // The summary runs after both catches, so it reports the SQL count and the counters
            // whether or not inserting finished.
            txtSQLRecords.Text = GetRecordCountFromSQLTable().ToString();
            txtRecordsScanned.Text = _QBTotalRecordCount.ToString();
            // txtInserted shows the DeepScanRecordsInsertedCount field, not iRecordsInserted, and
            // txtDeleted is always set to "0" on this path.
            txtInserted.Text = DeepScanRecordsInsertedCount.ToString();
            txtDeleted.Text = "0";
            _InstanceAction = "Data Refresh On Table  Executed With " + iRecordsInserted.ToString() + " Records Inserted Out Of: " + Conversions.ToString(_QBTableRecordCount);
            UpdateEventListBox(_InstanceAction);
            // _PerformingDeepScan is cleared on every path that reaches this point, but not on the
            // early returns above.
            _PerformingDeepScan = false;
            NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { 0 }, null, null);
            _InstanceAction = Table_Synchronization_Completed;
            UpdateEventListBox(_InstanceAction);
        }

        /// <summary>
        /// Adds one row to SELVETIA_RecordsSyncAuditTrail that gives the current table, the action
        /// text passed in, the primary key column name from _QBTablePrimaryKey, and the key value.
        /// The insert has no try, so any exception from it reaches the caller.
        /// </summary>
        private void RecordSyncAuditTrail(string InsertedDeleted, string KeyValue)
        {
            // The check runs before the connection object is created, so skipped tables cost no
            // SQLServer instance.
            if (!TableHasTimeModifiedField(_NameOfTable))
                // Do not record Sync History On Tables Without "TimeModified"
                return;

            string sql = "";
            var oSQLServer = new SQLServer();
            oSQLServer.ConnectionString = _SQLConnectionString;
            var argDBType = oSQLServer;
            argDBType.InitializeLogging(_BitFactoryLogFilePath);
            // The column order in this INSERT fixes the order of the four values appended below,
            // and each value goes through SQLText.
            sql = "INSERT INTO SELVETIA_RecordsSyncAuditTrail (NameOfTable, Action, PrimaryKey, KeyValue) VALUES (";
            sql = sql + SQLText(_NameOfTable);
            sql = sql + "," + SQLText(InsertedDeleted);
            sql = sql + "," + SQLText(_QBTablePrimaryKey);
            sql = sql + "," + SQLText(KeyValue);
            sql = sql + ")";
            argDBType.ExecuteNonQuery(sql);
        }
        /// <summary>
        /// Deletes from the current SQL table each row matching a row of oDataTable and returns the
        /// iDeleted field. That field is incremented here but never reset, so the result includes
        /// earlier calls unless other code clears it. For ten listed table names, a RefNumber
        /// column switches matching to RefNumber, and one DELETE then removes every SQL row sharing
        /// that number. Other tables match on _QBTablePrimaryKey.
        /// </summary>
        public int DeleteChangedRows(object orgvTableLastStatus, object pbMinor, DataTable oDataTable)
        {
            int functionReturnValue = 0;
            string SQL = "";
            string strID = "";
            string strRefNumber = "";
            ArrayList alRefNumberList = new ArrayList();
            bool bHasRef = false;
            string sWhereClause = "";
            int RowsToParseCount = 0;
            var oSQLServer = new SQLServer();
            oSQLServer.ConnectionString = _SQLConnectionString;
            var argDBType = oSQLServer;
            argDBType.InitializeLogging(_BitFactoryLogFilePath);
            // A null table returns 0 before the progress bar is touched or any SQL runs.
            if (oDataTable is null)
                return functionReturnValue;
            try
            {
                // Delete Records:
                NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { 0 }, null, null);
                NewLateBinding.LateSet(pbMinor, null, "Maximum", new object[] { oDataTable.Rows.Count }, null, null);
                // The names are compared case-sensitively and joined with the non-short-circuit |,
                // so every comparison runs. A name outside these ten leaves bHasRef false and
                // sends every row down the primary key path.
                if (Operators.CompareString(_NameOfTable, "Invoice", false) == 0 | Operators.CompareString(_NameOfTable, "InvoiceLine", false) == 0 | Operators.CompareString(_NameOfTable, "SaleOrder", false) == 0 | Operators.CompareString(_NameOfTable, "SaleOrderLine", false) == 0 | Operators.CompareString(_NameOfTable, "Sales", false) == 0 | Operators.CompareString(_NameOfTable, "SalesLine", false) == 0 | Operators.CompareString(_NameOfTable, "SalesReceipt", false) == 0 | Operators.CompareString(_NameOfTable, "SalesReceiptLine", false) == 0 | Operators.CompareString(_NameOfTable, "PurchaseOrder", false) == 0 | Operators.CompareString(_NameOfTable, "PurchaseOrderLine", false) == 0)
                {
                    // The RefNumber test depends only on the columns, not on the row. It runs for
                    // the first row and, if no RefNumber column is found, again for each later row
                    // with the same result. An empty table leaves bHasRef false.
                    if (oDataTable.Rows.Count > 0)
                    {
                        foreach (DataRow row in oDataTable.Rows)
                        {
                            {
                                foreach (DataColumn col in oDataTable.Columns)
                                {
                                    string colname = col.ColumnName;
                                    if (Operators.CompareString(colname, "RefNumber", false) == 0)
                                    {
                                        bHasRef = true;
                                        break;
                                    }
                                }

                                if (bHasRef)
                                    break;
                            }
                        }
                    }
                }

                if (oDataTable.Rows.Count > 0)
                {
                    foreach (DataRow Lrow in oDataTable.Rows)
                    {
                        {
                            // *** Process Records:
                            if (bHasRef)
                            {
                                try
                                {
                                    // alRefNumberList holds the RefNumbers already deleted in this
                                    // call, so a repeated number triggers no second DELETE. For
                                    // example, rows with RefNumbers A, A, B issue two DELETEs, add
                                    // 2 to iDeleted, and advance the bar twice, leaving it short
                                    // of a Maximum of 3.
                                    strRefNumber = Conversions.ToString(Lrow["RefNumber"]);
                                    if (!alRefNumberList.Contains(strRefNumber))
                                    {
                                        // Remove By RefNumber
                                        SQL = "DELETE FROM [" + _NameOfTable + "] WHERE RefNumber = " + SQLText(strRefNumber);
                                        argDBType.ExecuteNonQuery(SQL);
                                        if (!alRefNumberList.Contains(strRefNumber))
                                        {
                                            alRefNumberList.Add(strRefNumber);
                                            // Both counters are fields and rise once per distinct
                                            // RefNumber, not once per SQL row the DELETE removed.
                                            iInsertedToRemoveCount = checked(iInsertedToRemoveCount + 1);
                                            iDeleted = checked(iDeleted + 1);
                                            // Advances the bar by reading its current value
                                            // late-bound and adding 1 through object addition,
                                            // because the bar's type is only known at run time.
                                            NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { Operators.AddObject(NewLateBinding.LateGet(pbMinor, null, "value1", new object[0], null, null, null), 1) }, null, null);
                                            Application.DoEvents();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure on one row shows a modal message box, then the
                                    // loop moves on to the next row, so many failing rows produce
                                    // many dialogs.
                                    Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, null);
                                }
                            }
                            else
                            {
                                // Each row is first looked up by its key through DBLookup on the
                                // id column. An empty result means no SQL match, and nothing is
                                // deleted or counted for that row.
                                string id = Lrow[_QBTablePrimaryKey].ToString();
                                strID = argDBType.DBLookup("id", "[" + _NameOfTable + "]", _QBTablePrimaryKey + " = " + SQLText(id), "", true);
                                if (Operators.CompareString(strID, "", false) != 0)
                                {
                                    // Remove By The QB ID
                                    iInsertedToRemoveCount = checked(iInsertedToRemoveCount + 1);
                                    // The DELETE removes every SQL row carrying this key value,
                                    // but each counter rises by one per source row.
                                    SQL = "DELETE FROM [" + _NameOfTable + "] WHERE " + _QBTablePrimaryKey + " = " + SQLText(id);
                                    argDBType.ExecuteNonQuery(SQL);
                                    iDeleted = checked(iDeleted + 1);
                                }
                            }

                            // On the primary key path the bar advances once per row, whether or
                            // not a match was found, so a full pass reaches Maximum.
                            if (!bHasRef)
                            {
                                NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { Operators.AddObject(NewLateBinding.LateGet(pbMinor, null, "value1", new object[0], null, null, null), 1) }, null, null);
                                Application.DoEvents();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures outside the RefNumber try, such as a lookup or delete on the primary
                // key path, end the loop here. The count reached so far is still returned.
                WriteToLogFile(MethodInfo.GetCurrentMethod().ToString(), ex.ToString());
            }

            functionReturnValue = iDeleted;
            return functionReturnValue;
        }
    }
}
