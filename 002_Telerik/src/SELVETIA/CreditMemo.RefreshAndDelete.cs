/*
 * Rebuilds the CreditMemo SQL Server table from the rows held in _QBDataTable, and deletes SQL
 * rows that match a supplied DataTable. RefreshNoDateTable empties the table, then builds and runs
 * one INSERT per in-memory row while it updates a late-bound progress bar, text boxes and a status
 * grid row. DeleteChangedRows deletes by RefNumber for a fixed list of transaction tables and by
 * _QBTablePrimaryKey for the rest. It returns the shared iDeleted counter. RecordSyncAuditTrail
 * writes one audit row naming the table, the action and a key value. The methods share instance
 * state (_QBDataTable, _NameOfTable, _QBTablePrimaryKey, _SQLConnectionString and counters such as
 * iDeleted), and _QBDataTable must be loaded before a refresh, since the refresh sets it to null
 * when it finishes.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
    public partial class CreditMemo : IDisposable
    {
        /// <summary>
        /// Replaces the whole CreditMemo table with the current contents of _QBDataTable. It then
        /// reports counts to the caller's text boxes and to the grid row passed as
        /// orgvTableLastStatus. pbMinor is reached only through late binding, so any object with
        /// settable value1 and Maximum members works as the progress bar.
        /// </summary>
        public void RefreshNoDateTable(object orgvTableLastStatus, object pbMinor, TextBox txtInserted,
            TextBox txtDeleted, RichTextBox rtbMessages, TextBox txtSQLRecords, TextBox txtRecordsScanned,
            TextBox txtErrors, ref bool DeepScanOccurred,
            DateTime DateFrom = default(DateTime), DateTime DateTo = default(DateTime), bool OverrideDateTo = false)
        {
            var iProgress = default(int);
            var sQuery = "";
            int iInserted = 0;
            int iRefreshCount = 0;
            // This late-bound read of orgvTableLastStatus.Rows.Count sits outside every try block.
            // If the object has no Rows member, the exception reaches the caller before anything
            // is deleted.
            int iNumberOfRecords = Conversions.ToInteger(
                NewLateBinding.LateGet(NewLateBinding.LateGet(orgvTableLastStatus, null, "Rows", new object[0], null,
                    null, null), null, "Count", new object[0], null, null, null));
            int iSQLExceptionCounter = 0;
            // Each call builds its own DAL.SQLServer from the shared connection string and log
            // path, so no connection object is kept between calls.
            var sqlServer = new DAL.SQLServer
            {
                ConnectionString = _SQLConnectionString
            };
            sqlServer.InitializeLogging(_BitFactoryLogFilePath);
            try
            {
                _InstanceAction = "Refreshing Data On Table ";
                UpdateEventListBox(_InstanceAction);
                // With no loaded data the method leaves here, before the delete. The return exits
                // the method entirely, so the summary and completion messages at the end are not
                // written either.
                if (_QBDataTable == null)
                {
                    return;
                }

                // All existing rows are removed before any insert, so the table ends up holding
                // only the rows inserted in this call. If the loop stops early, only the rows
                // inserted up to that point remain.
                DeleteAllRecordsFromSQLTable();
                try
                {
                    UpdateGridRow(RuntimeHelpers.GetObjectValue(orgvTableLastStatus),
                        CreditMemo.GridFields.EndTime, "Refresh Running");
                    // Kept in a field so the final summary message can report how many rows were
                    // offered for insertion.
                    _QBTableRecordCount = _QBDataTable.Rows.Count;
                    iProgress = 0;
                    // The bar is reset to zero and its Maximum is set to the row count, so each
                    // successful insert advances it by exactly one step.
                    NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { 0 }, null, null);
                    NewLateBinding.LateSet(pbMinor, null, "Maximum", new object[] { _QBDataTable.Rows.Count },
                        null, null);
                    _InstanceAction = "Inserting " + Conversions.ToString(_QBTableRecordCount) + " Record(s) into " +
                                      RemoveBracesFromTableName();
                    UpdateEventListBox(_InstanceAction);
                    if (_QBDataTable == null)
                    {
                        return;
                    }

                    txtRecordsScanned.Text = Conversions.ToString(0);
                    txtRecordsScanned.Text = Conversions.ToString(_QBTableRecordCount);
                    try
                    {
                        // Each row produces a separate INSERT statement. The column list below and
                        // the value list inside the next try block must stay in the same order and
                        // have the same length, so adding or removing a column means editing both
                        // lists at the same position.
                        foreach (DataRow row in _QBDataTable.Rows)
                        {
                            sQuery = "INSERT INTO [CreditMemo] ";
                            sQuery = sQuery + "( ";
                            sQuery = sQuery + "[TxnID], ";
                            sQuery = sQuery + "[TimeCreated], ";
                            sQuery = sQuery + "[TimeModified], ";
                            sQuery = sQuery + "[EditSequence], ";
                            sQuery = sQuery + "[TxnNumber], ";
                            sQuery = sQuery + "[CustomerRefListID], ";
                            sQuery = sQuery + "[CustomerRefFullName], ";
                            sQuery = sQuery + "[ClassRefListID], ";
                            sQuery = sQuery + "[ClassRefFullName], ";
                            sQuery = sQuery + "[ARAccountRefListID], ";
                            sQuery = sQuery + "[ARAccountRefFullName], ";
                            sQuery = sQuery + "[TemplateRefListID], ";
                            sQuery = sQuery + "[TemplateRefFullName], ";
                            sQuery = sQuery + "[TxnDate], ";
                            sQuery = sQuery + "[TxnDateMacro], ";
                            sQuery = sQuery + "[RefNumber], ";
                            sQuery = sQuery + "[BillAddressAddr1], ";
                            sQuery = sQuery + "[BillAddressAddr2], ";
                            sQuery = sQuery + "[BillAddressAddr3], ";
                            sQuery = sQuery + "[BillAddressAddr4], ";
                            sQuery = sQuery + "[BillAddressAddr5], ";
                            sQuery = sQuery + "[BillAddressCity], ";
                            sQuery = sQuery + "[BillAddressState], ";
                            sQuery = sQuery + "[BillAddressProvince], ";
                            sQuery = sQuery + "[BillAddressCounty], ";
                            sQuery = sQuery + "[BillAddressPostalCode], ";
                            sQuery = sQuery + "[BillAddressCountry], ";
                            sQuery = sQuery + "[BillAddressNote], ";
                            sQuery = sQuery + "[BillAddressBlockAddr1], ";
                            sQuery = sQuery + "[BillAddressBlockAddr2], ";
                            sQuery = sQuery + "[BillAddressBlockAddr3], ";
                            sQuery = sQuery + "[BillAddressBlockAddr4], ";
                            sQuery = sQuery + "[BillAddressBlockAddr5], ";
                            sQuery = sQuery + "[ShipAddressAddr1], ";
                            sQuery = sQuery + "[ShipAddressAddr2], ";
                            sQuery = sQuery + "[ShipAddressAddr3], ";
                            sQuery = sQuery + "[ShipAddressAddr4], ";
                            sQuery = sQuery + "[ShipAddressAddr5], ";
                            sQuery = sQuery + "[ShipAddressCity], ";
                            sQuery = sQuery + "[ShipAddressState], ";
                            sQuery = sQuery + "[ShipAddressProvince], ";
                            sQuery = sQuery + "[ShipAddressCounty], ";
                            sQuery = sQuery + "[ShipAddressPostalCode], ";
                            sQuery = sQuery + "[ShipAddressCountry], ";
                            sQuery = sQuery + "[ShipAddressNote], ";
                            sQuery = sQuery + "[ShipAddressBlockAddr1], ";
                            sQuery = sQuery + "[ShipAddressBlockAddr2], ";
                            sQuery = sQuery + "[ShipAddressBlockAddr3], ";
                            sQuery = sQuery + "[ShipAddressBlockAddr4], ";
                            sQuery = sQuery + "[ShipAddressBlockAddr5], ";
                            sQuery = sQuery + "[IsPending], ";
                            sQuery = sQuery + "[PONumber], ";
                            sQuery = sQuery + "[TermsRefListID], ";
                            sQuery = sQuery + "[TermsRefFullName], ";
                            sQuery = sQuery + "[DueDate], ";
                            sQuery = sQuery + "[SalesRepRefListID], ";
                            sQuery = sQuery + "[SalesRepRefFullName], ";
                            sQuery = sQuery + "[FOB], ";
                            sQuery = sQuery + "[ShipDate], ";
                            sQuery = sQuery + "[ShipMethodRefListID], ";
                            sQuery = sQuery + "[ShipMethodRefFullName], ";
                            sQuery = sQuery + "[Subtotal], ";
                            sQuery = sQuery + "[ItemSalesTaxRefListID], ";
                            sQuery = sQuery + "[ItemSalesTaxRefFullName], ";
                            sQuery = sQuery + "[SalesTaxPercentage], ";
                            sQuery = sQuery + "[SalesTaxTotal], ";
                            sQuery = sQuery + "[TotalAmount], ";
                            sQuery = sQuery + "[CreditRemaining], ";
                            sQuery = sQuery + "[CurrencyRefListID], ";
                            sQuery = sQuery + "[CurrencyRefFullName], ";
                            sQuery = sQuery + "[ExchangeRate], ";
                            sQuery = sQuery + "[Memo], ";
                            sQuery = sQuery + "[CustomerMsgRefListID], ";
                            sQuery = sQuery + "[CustomerMsgRefFullName], ";
                            sQuery = sQuery + "[IsToBePrinted], ";
                            sQuery = sQuery + "[IsToBeEmailed], ";
                            sQuery = sQuery + "[IsTaxIncluded], ";
                            sQuery = sQuery + "[SalesTaxCodeRefListID], ";
                            sQuery = sQuery + "[SalesTaxCodeRefFullName], ";
                            sQuery = sQuery + "[CustomerSalesTaxCodeRefListID], ";
                            sQuery = sQuery + "[CustomerSalesTaxCodeRefFullName], ";
                            sQuery = sQuery + "[CustomerTaxCodeRefListID], ";
                            sQuery = sQuery + "[CustomFieldOther], ";
                            sQuery = sQuery + "[Tax1Total], ";
                            sQuery = sQuery + "[Tax2Total], ";
                            sQuery = sQuery + "[AmountIncludesVAT]";
                            sQuery = sQuery + ") ";
                            sQuery = sQuery + " VALUES ";
                            sQuery = sQuery + "( ";
                            // Values are formatted by kind. Text goes through SQLText. Dates go
                            // through FixDate1900 and then SQLText. TxnNumber goes through
                            // FixInt32Value. Amounts go through FixDecimalValue with two decimals,
                            // SalesTaxPercentage with five and ExchangeRate with eight. Flags go
                            // through ConvertBitFlag. If the DataTable lacks one of these columns,
                            // the row indexer throws and control drops to the catch below.
                            try
                            {
                                sQuery = sQuery + SQLText(row["TxnID"].ToString());
                                sQuery = sQuery + ", " + SQLText(FixDate1900(row["TimeCreated"].ToString()));
                                sQuery = sQuery + ", " + SQLText(FixDate1900(row["TimeModified"].ToString()));
                                sQuery = sQuery + ", " + SQLText(row["EditSequence"].ToString());
                                sQuery = sQuery + ", " + FixInt32Value(row["TxnNumber"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["CustomerRefListID"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["CustomerRefFullName"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["ClassRefListID"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["ClassRefFullName"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["ARAccountRefListID"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["ARAccountRefFullName"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["TemplateRefListID"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["TemplateRefFullName"].ToString());
                                sQuery = sQuery + ", " + SQLText(FixDate1900(row["TxnDate"].ToString()));
                                sQuery = sQuery + ", " + SQLText(row["TxnDateMacro"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["RefNumber"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["BillAddressAddr1"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["BillAddressAddr2"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["BillAddressAddr3"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["BillAddressAddr4"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["BillAddressAddr5"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["BillAddressCity"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["BillAddressState"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["BillAddressProvince"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["BillAddressCounty"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["BillAddressPostalCode"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["BillAddressCountry"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["BillAddressNote"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["BillAddressBlockAddr1"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["BillAddressBlockAddr2"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["BillAddressBlockAddr3"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["BillAddressBlockAddr4"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["BillAddressBlockAddr5"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["ShipAddressAddr1"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["ShipAddressAddr2"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["ShipAddressAddr3"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["ShipAddressAddr4"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["ShipAddressAddr5"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["ShipAddressCity"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["ShipAddressState"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["ShipAddressProvince"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["ShipAddressCounty"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["ShipAddressPostalCode"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["ShipAddressCountry"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["ShipAddressNote"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["ShipAddressBlockAddr1"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["ShipAddressBlockAddr2"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["ShipAddressBlockAddr3"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["ShipAddressBlockAddr4"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["ShipAddressBlockAddr5"].ToString());
                                sQuery = sQuery + ", " + Conversions.ToString(ConvertBitFlag(row["IsPending"].ToString()));
                                sQuery = sQuery + ", " + SQLText(row["PONumber"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["TermsRefListID"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["TermsRefFullName"].ToString());
                                sQuery = sQuery + ", " + SQLText(FixDate1900(row["DueDate"].ToString()));
                                sQuery = sQuery + ", " + SQLText(row["SalesRepRefListID"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["SalesRepRefFullName"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["FOB"].ToString());
                                sQuery = sQuery + ", " + SQLText(FixDate1900(row["ShipDate"].ToString()));
                                sQuery = sQuery + ", " + SQLText(row["ShipMethodRefListID"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["ShipMethodRefFullName"].ToString());
                                sQuery = sQuery + ", " + FixDecimalValue(row["Subtotal"].ToString(), 2);
                                sQuery = sQuery + ", " + SQLText(row["ItemSalesTaxRefListID"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["ItemSalesTaxRefFullName"].ToString());
                                sQuery = sQuery + ", " + FixDecimalValue(row["SalesTaxPercentage"].ToString(), 5);
                                sQuery = sQuery + ", " + FixDecimalValue(row["SalesTaxTotal"].ToString(), 2);
                                sQuery = sQuery + ", " + FixDecimalValue(row["TotalAmount"].ToString(), 2);
                                sQuery = sQuery + ", " + FixDecimalValue(row["CreditRemaining"].ToString(), 2);
                                sQuery = sQuery + ", " + SQLText(row["CurrencyRefListID"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["CurrencyRefFullName"].ToString());
                                sQuery = sQuery + ", " + FixDecimalValue(row["ExchangeRate"].ToString(), 8);
                                sQuery = sQuery + ", " + SQLText(row["Memo"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["CustomerMsgRefListID"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["CustomerMsgRefFullName"].ToString());
                                sQuery = sQuery + ", " + Conversions.ToString(ConvertBitFlag(row["IsToBePrinted"].ToString()));
                                sQuery = sQuery + ", " + Conversions.ToString(ConvertBitFlag(row["IsToBeEmailed"].ToString()));
                                sQuery = sQuery + ", " + Conversions.ToString(ConvertBitFlag(row["IsTaxIncluded"].ToString()));
                                sQuery = sQuery + ", " + SQLText(row["SalesTaxCodeRefListID"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["SalesTaxCodeRefFullName"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["CustomerSalesTaxCodeRefListID"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["CustomerSalesTaxCodeRefFullName"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["CustomerTaxCodeRefListID"].ToString());
                                sQuery = sQuery + ", " + SQLText(row["CustomFieldOther"].ToString());
                                sQuery = sQuery + ", " + FixDecimalValue(row["Tax1Total"].ToString(), 2);
                                sQuery = sQuery + ", " + FixDecimalValue(row["Tax2Total"].ToString(), 2);
                                sQuery = sQuery + ", " + Conversions.ToString(ConvertBitFlag(row["AmountIncludesVAT"].ToString()));
                                sQuery = sQuery + ") ";
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                var ex6 = ex;
                                // The extra note about a field that is not exposed is written only
                                // on the first failure in a call, because the counter rises once
                                // and is never reset. Every failure still logs the full exception.
                                // The continue skips the INSERT for that row, so the row is not
                                // counted and the progress bar does not move.
                                if (iSQLExceptionCounter == 0)
                                {
                                    WriteToLogFile(MethodBase.GetCurrentMethod().ToString(),
                                        ex6.ToString() + "\r\n" + _NameOfTable +
                                        " A field is not exposed by the BELNELIX Driver ");
                                    iSQLExceptionCounter = checked(iSQLExceptionCounter + 1);
                                }

                                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex6.ToString());
                                ProjectData.ClearProjectError();
                                continue;
                            }

                            // iProgress is counted before the statement runs. If ExecuteNonQuery
                            // throws, the exception is not caught inside the loop but by the catch
                            // around it, so the remaining rows are not inserted and the grid
                            // updates after the loop are skipped.
                            iProgress = checked(iProgress + 1);
                            sqlServer.ExecuteNonQuery(sQuery);
                            // The progress and counter updates are wrapped so that a failure in
                            // the late-bound bar call is swallowed and the loop moves on.
                            // iInserted is incremented after that call, inside the same block.
                            try
                            {
                                NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { iProgress }, null,
                                    null);
                                iInserted = checked(iInserted + 1);
                                txtSQLRecords.Text = Conversions.ToString(iInserted);
                                txtSQLRecords.Text = Conversions.ToString(iInserted);
                            }
                            catch (Exception ex7)
                            {
                                ProjectData.SetProjectError(ex7);
                                ProjectData.ClearProjectError();
                            }

                            // Lets the form process pending messages between rows, so the bar and
                            // text boxes repaint during a long insert run.
                            Application.DoEvents();
                        }

                        // The SQL grid field shows the row count read back from the table, while
                        // RecordsInserted shows this call's own counter. With 100 source rows and
                        // 2 skipped by formatting errors, both would normally read 98.
                        UpdateGridRow(RuntimeHelpers.GetObjectValue(orgvTableLastStatus),
                            CreditMemo.GridFields.SQL, Conversions.ToString(GetRecordCountFromSQLTable()));
                        UpdateGridRow(RuntimeHelpers.GetObjectValue(orgvTableLastStatus),
                            CreditMemo.GridFields.RecordsInserted, Conversions.ToString(iInserted));
                    }
                    catch (Exception ex9)
                    {
                        ProjectData.SetProjectError(ex9);
                        WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex9.ToString());
                        ProjectData.ClearProjectError();
                    }

                    // Moves the window end forward one day. It rebuilds the value from the short
                    // date string with StartDateSuffix appended, so the time part comes from that
                    // suffix and not from the original value. _QBFromDate then takes the new end
                    // as text.
                    _QBToDate = DateAndTime.DateAdd(DateInterval.Day, 1.0, _QBToDate);
                    _QBToDate = Conversions.ToDate(_QBToDate.ToShortDateString() + StartDateSuffix);
                    _QBFromDate = Conversions.ToString(_QBToDate);
                    // Clearing the data table means a repeat call returns at the null check
                    // instead of inserting the same rows again. The data must be reloaded before
                    // the next refresh.
                    _QBDataTable = null;
                    NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { 0 }, null, null);
                    Application.DoEvents();
                }
                catch (Exception ex11)
                {
                    // Logged and absorbed, so the summary below still runs after a failure in the
                    // inner steps.
                    ProjectData.SetProjectError(ex11);
                    var ex12 = ex11;
                    WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex12.ToString());
                    ProjectData.ClearProjectError();
                }
            }
            catch (Exception ex13)
            {
                ProjectData.SetProjectError(ex13);
                var ex14 = ex13;
                WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex14.ToString());
                ProjectData.ClearProjectError();
            }

            // The summary runs after any caught exception, but not after the early null-table
            // return. Inserted shows DeepScanRecordsInsertedCount, not this call's iInserted. The
            // scanned count comes from _QBTotalRecordCount, and Deleted is always shown as "0".
            txtSQLRecords.Text = GetRecordCountFromSQLTable().ToString();
            txtRecordsScanned.Text = _QBTotalRecordCount.ToString();
            txtInserted.Text = DeepScanRecordsInsertedCount.ToString();
            txtDeleted.Text = "0";
            _InstanceAction = "Data Refresh On Table  Executed With " + iInserted.ToString() +
                              " Records Inserted Out Of: " + Conversions.ToString(_QBTableRecordCount);
            UpdateEventListBox(_InstanceAction);
            // Clears the deep-scan flag and zeroes the bar before the completion message is
            // raised.
            _PerformingDeepScan = false;
            NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { 0 }, null, null);
            _InstanceAction = Table_Synchronization_Completed;
            UpdateEventListBox(_InstanceAction);
        }

        /// <summary>
        /// Writes one audit row with the current table name, the action text passed in, the name of
        /// the primary-key column and the key value. Tables for which TableHasTimeModifiedField
        /// returns false get no audit row. No exception is caught here, so a failure inside this
        /// method is left to the caller.
        /// </summary>
        private void RecordSyncAuditTrail(string InsertedDeleted, string KeyValue)
        {
            if (!TableHasTimeModifiedField(_NameOfTable))
            {
                return;
            }

            var sQuery = "";
            var sqlServer = new DAL.SQLServer
            {
                ConnectionString = _SQLConnectionString
            };
            sqlServer.InitializeLogging(_BitFactoryLogFilePath);
            // The values are joined with SQLText in the same order as the four columns named in
            // this statement.
            sQuery = "INSERT INTO SELVETIA_RecordsSyncAuditTrail (NameOfTable, Action, PrimaryKey, KeyValue) VALUES (";
            sQuery = sQuery + SQLText(_NameOfTable);
            sQuery = sQuery + "," + SQLText(InsertedDeleted);
            sQuery = sQuery + "," + SQLText(_QBTablePrimaryKey);
            sQuery = sQuery + "," + SQLText(KeyValue);
            sQuery = sQuery + ")";
            sqlServer.ExecuteNonQuery(sQuery);
        }

        /// <summary>
        /// Deletes from the SQL table every row matching a row of oDataTable and returns the
        /// instance field iDeleted. This method only adds to that field and never resets it, so the
        /// value returned is the field's running total. A null oDataTable returns 0 without
        /// touching the progress bar.
        /// </summary>
        public int DeleteChangedRows(object orgvTableLastStatus, object pbMinor, DataTable oDataTable)
        {
            var functionReturnValue = default(int);
            var sQuery = "";
            var strID = "";
            var iRefNumber = "";
            var alRefNumberList = new ArrayList();
            var bHasRef = false;
            var sqlServer = new DAL.SQLServer
            {
                ConnectionString = _SQLConnectionString
            };
            sqlServer.InitializeLogging(_BitFactoryLogFilePath);
            if (oDataTable != null)
            {
                try
                {
                    // The bar's Maximum is the number of rows passed in. In the RefNumber mode
                    // only the first row of each distinct RefNumber advances it, so the bar can
                    // stop short of Maximum.
                    NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { 0 }, null, null);
                    NewLateBinding.LateSet(pbMinor, null, "Maximum", new object[] { oDataTable.Rows.Count }, null, null);
                    // Only these ten exact names use RefNumber matching. CompareString with false
                    // compares as binary text, so "invoice" in lower case does not match and falls
                    // through to primary-key deletion.
                    if (Operators.CompareString(_NameOfTable, "Invoice", false) == 0 ||
                        Operators.CompareString(_NameOfTable, "InvoiceLine", false) == 0 ||
                        Operators.CompareString(_NameOfTable, "SaleOrder", false) == 0 ||
                        Operators.CompareString(_NameOfTable, "SaleOrderLine", false) == 0 ||
                        Operators.CompareString(_NameOfTable, "Sales", false) == 0 ||
                        Operators.CompareString(_NameOfTable, "SalesLine", false) == 0 ||
                        Operators.CompareString(_NameOfTable, "SalesReceipt", false) == 0 ||
                        Operators.CompareString(_NameOfTable, "SalesReceiptLine", false) == 0 ||
                        Operators.CompareString(_NameOfTable, "PurchaseOrder", false) == 0 ||
                        Operators.CompareString(_NameOfTable, "PurchaseOrderLine", false) == 0)
                    {
                        // Decides once whether oDataTable has a RefNumber column. The column scan
                        // does not depend on the current row, so the answer is settled on the
                        // first row. For tables outside the list, bHasRef stays false.
                        if (oDataTable.Rows.Count > 0)
                        {
                            foreach (DataRow oRow in oDataTable.Rows)
                            {
                                foreach (DataColumn dataColumn in oDataTable.Columns)
                                {
                                    var columnName = dataColumn.ColumnName;
                                    if (Operators.CompareString(columnName, "RefNumber", false) == 0)
                                    {
                                        bHasRef = true;
                                        break;
                                    }
                                }

                                if (bHasRef)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    if (oDataTable.Rows.Count > 0)
                    {
                        foreach (DataRow oChangedRow in oDataTable.Rows)
                        {
                            if (bHasRef)
                            {
                                try
                                {
                                    // A single DELETE removes every SQL row carrying that
                                    // RefNumber. alRefNumberList makes sure each RefNumber is
                                    // deleted and counted only once per call. For example, three
                                    // changed rows with the same RefNumber produce one DELETE and
                                    // raise iDeleted by 1.
                                    iRefNumber = Conversions.ToString(oChangedRow["RefNumber"]);
                                    if (!alRefNumberList.Contains(iRefNumber))
                                    {
                                        sQuery = "DELETE FROM [" + _NameOfTable + "] WHERE RefNumber = " +
                                                 SQLText(iRefNumber);
                                        sqlServer.ExecuteNonQuery(sQuery);
                                        if (!alRefNumberList.Contains(iRefNumber))
                                        {
                                            alRefNumberList.Add(iRefNumber);
                                            iInsertedToRemoveCount = checked(iInsertedToRemoveCount + 1);
                                            iDeleted = checked(iDeleted + 1);
                                            NewLateBinding.LateSet(pbMinor, null, "value1",
                                                new object[]
                                                {
                                                    Operators.AddObject(NewLateBinding.LateGet(pbMinor, null,
                                                        "value1", new object[0], null, null, null), 1)
                                                }, null, null);
                                            Application.DoEvents();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ProjectData.SetProjectError(ex);
                                    var ex2 = ex;
                                    Interaction.MsgBox(ex2.Message);
                                    ProjectData.ClearProjectError();
                                }
                            }
                            else
                            {
                                // The key value is taken from the column named by
                                // _QBTablePrimaryKey. DBLookup first checks for a matching id, and
                                // only when it returns a non-empty string is the row deleted and
                                // counted. Keys absent from SQL are skipped without changing any
                                // counter.
                                var columnValue = oChangedRow[_QBTablePrimaryKey].ToString();
                                strID = sqlServer.DBLookup("id", "[" + _NameOfTable + "]",
                                    _QBTablePrimaryKey + " = " + SQLText(columnValue), "", true);
                                if (Operators.CompareString(strID, "", false) != 0)
                                {
                                    iInsertedToRemoveCount = checked(iInsertedToRemoveCount + 1);
                                    sQuery = "DELETE FROM [" + _NameOfTable + "] WHERE " + _QBTablePrimaryKey +
                                             " = " + SQLText(columnValue);
                                    sqlServer.ExecuteNonQuery(sQuery);
                                    iDeleted = checked(iDeleted + 1);
                                }
                            }

                            // In primary-key mode the bar advances once per changed row, whether
                            // or not a matching SQL row was found and deleted.
                            if (!bHasRef)
                            {
                                NewLateBinding.LateSet(pbMinor, null, "value1",
                                    new object[]
                                    {
                                        Operators.AddObject(
                                            NewLateBinding.LateGet(pbMinor, null, "value1", new object[0], null, null, null),
                                            1)
                                    }, null, null);
                                Application.DoEvents();
                            }
                        }
                    }
                }
                catch (Exception ex3)
                {
                    // Any exception outside the RefNumber block, such as a missing primary-key
                    // column, is logged and ends the loop. iDeleted is still returned with
                    // whatever had been counted so far.
                    ProjectData.SetProjectError(ex3);
                    WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex3.ToString());
                    ProjectData.ClearProjectError();
                }

                functionReturnValue = iDeleted;
            }

            return functionReturnValue;
        }
    }
}
