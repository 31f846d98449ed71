/*
 * Rebuilds the SQL Customer table from the rows held in the in-memory _QBDataTable, and records
 * audit rows for synchronized records. RefreshNoDateTable empties the SQL table and writes one
 * INSERT per source row. While it works it updates a progress bar through late binding, text
 * boxes, grid status cells and the event list. It then moves the _QBToDate/_QBFromDate window
 * forward one day and clears _QBDataTable, so the data table must be reloaded before the next
 * call. RecordSyncAuditTrail writes a single audit row naming the table, the action, the primary
 * key column and the key value. It does this only for tables that have a time-modified field.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace SELVETIA
{
    public partial class Customer : IDisposable
    {
        /// <summary>
        /// Copies every row of _QBDataTable into the SQL Customer table and then reports the
        /// counts. orgvTableLastStatus and pbMinor are typed as object and are reached only through
        /// UpdateGridRow and late binding. pbMinor must expose "value1" and "Maximum" members. A
        /// row whose column reads fail is skipped rather than aborting the run. A failure while
        /// executing or while clearing the table ends the work early; it is logged, and the closing
        /// summary still runs.
        /// </summary>
        public void RefreshNoDateTable(object orgvTableLastStatus, object pbMinor,  TextBox txtInserted, TextBox txtDeleted, RichTextBox rtbMessages, TextBox txtSQLRecords, TextBox txtRecordsScanned, TextBox txtErrors, ref bool DeepScanOccurred, DateTime DateFrom = default, DateTime DateTo = default, bool OverrideDateTo = false)
        {
            // Holds the complete INSERT statement for the current row and is rebuilt from scratch
            // on each pass of the loop.
            string vSQLText;
            // Counts rows whose INSERT text was built; it drives the progress bar value.
            int vRecordCount;
            // Initialised to zero because the closing summary reads it even when the loop never
            // runs or fails on its first row.
            int vRecordsInserted = 0;
            // Filled after the main try block from a fresh count read back from the SQL table.
            int vRecordCountFromSQLTable;
            // Caps column-read logging at one entry per call; it goes from 0 to 1 and never
            // higher.
            int vFieldErrors = 0;
            // A new data access object is created for each call and configured from the instance
            // connection string and log path before any statement runs.
            DAL.SQLServer mObjSQLServer = new DAL.SQLServer();
            mObjSQLServer.ConnectionString = _SQLConnectionString;
            mObjSQLServer.InitializeLogging(_BitFactoryLogFilePath);
            
            // The outer try catches failures from DeleteAllRecordsFromSQLTable and the early UI
            // calls. Execution then drops through to the closing summary at the end of the method.
            try
            {
                // _InstanceAction is shared instance state; each message is stored there and then
                // handed to UpdateEventListBox.
                _InstanceAction = "Refreshing Data On Table ";
                UpdateEventListBox(_InstanceAction);
                // With no data loaded the method returns before anything is deleted. Because this
                // is a return, the summary that follows the try blocks is skipped and the text
                // boxes keep their previous values.
                if (_QBDataTable == null)
                {
                    return;
                }
                // The table is emptied before any insert. From here on, a failure leaves the SQL
                // table holding only the rows inserted before that failure.
                DeleteAllRecordsFromSQLTable();
                // The inner try wraps the insert phase together with the date-window advance that
                // follows it.
                try
                {

                    // Set the Refresh Flag To Running
                    UpdateGridRow(orgvTableLastStatus, GridFields.EndTime, "Refresh Running");
                   
                    // Record Refreshed Here.
                    _QBTableRecordCount = _QBDataTable.Rows.Count;
                    // Resets the progress counter. The bar is zeroed and given a Maximum equal to
                    // the source row count, so 250 rows give Maximum 250, and value1 reaches it
                    // when all 250 statements are built.
                    vRecordCount = 0;
                    // "value1" is set by late binding, so the call compiles against any object. It
                    // fails at run time only if pbMinor lacks that member.
                    NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { 0 }, null, null);
                    NewLateBinding.LateSet(pbMinor, null, "Maximum", new object[] { _QBDataTable.Rows.Count }, null, null);
                    // The message includes _QBTableRecordCount, the source row count captured just
                    // above.
                    _InstanceAction = "Inserting " + _QBTableRecordCount.ToString() + " Record(s) into " + RemoveBracesFromTableName();
                    UpdateEventListBox(_InstanceAction);
                    // A return here leaves the table already emptied at the delete step and also
                    // skips the closing summary.
                    if (_QBDataTable == null)
                    {
                        return;
                    }
                    // Update The Records Entry For The Current Statistics
                    txtRecordsScanned.Text = (0).ToString();
                    // The scanned box shows the number of source rows for this call; the closing
                    // summary later overwrites it with _QBTotalRecordCount.
                    txtRecordsScanned.Text = _QBTableRecordCount.ToString();
                    // Insert The Data Into The SQL Table Here
                    try
                    {
                        // One INSERT statement is built and executed per source row, in the data
                        // table's row order.
                        foreach (DataRow row in _QBDataTable.Rows)
                        {
                            
                            // Each bracketed column below pairs by position with one value
                            // appended in the VALUES block. Adding, removing or reordering a
                            // column needs the matching change at the same position in both lists.
                            vSQLText = "INSERT INTO [Customer] ";
                            vSQLText = vSQLText + "( ";
                            vSQLText = vSQLText + "[ListID], ";
                            vSQLText = vSQLText + "[TimeCreated], ";
                            vSQLText = vSQLText + "[TimeModified], ";
                            vSQLText = vSQLText + "[EditSequence], ";
                            vSQLText = vSQLText + "[Name], ";
                            vSQLText = vSQLText + "[FullName], ";
                            vSQLText = vSQLText + "[IsActive], ";
                            vSQLText = vSQLText + "[ClassRefListID], ";
                            vSQLText = vSQLText + "[ClassRefFullName], ";
                            vSQLText = vSQLText + "[ParentRefListID], ";
                            vSQLText = vSQLText + "[ParentRefFullName], ";
                            vSQLText = vSQLText + "[Sublevel], ";
                            vSQLText = vSQLText + "[CompanyName], ";
                            vSQLText = vSQLText + "[Salutation], ";
                            vSQLText = vSQLText + "[FirstName], ";
                            vSQLText = vSQLText + "[MiddleName], ";
                            vSQLText = vSQLText + "[LastName], ";
                            vSQLText = vSQLText + "[JobTitle], ";
                            vSQLText = vSQLText + "[BillAddressAddr1], ";
                            vSQLText = vSQLText + "[BillAddressAddr2], ";
                            vSQLText = vSQLText + "[BillAddressAddr3], ";
                            vSQLText = vSQLText + "[BillAddressAddr4], ";
                            vSQLText = vSQLText + "[BillAddressAddr5], ";
                            vSQLText = vSQLText + "[BillAddressCity], ";
                            vSQLText = vSQLText + "[BillAddressState], ";
                            vSQLText = vSQLText + "[BillAddressProvince], ";
                            vSQLText = vSQLText + "[BillAddressCounty], ";
                            vSQLText = vSQLText + "[BillAddressPostalCode], ";
                            vSQLText = vSQLText + "[BillAddressCountry], ";
                            vSQLText = vSQLText + "[BillAddressNote], ";
                            vSQLText = vSQLText + "[BillAddressBlockAddr1], ";
                            vSQLText = vSQLText + "[BillAddressBlockAddr2], ";
                            vSQLText = vSQLText + "[BillAddressBlockAddr3], ";
                            vSQLText = vSQLText + "[BillAddressBlockAddr4], ";
                            vSQLText = vSQLText + "[BillAddressBlockAddr5], ";
                            vSQLText = vSQLText + "[ShipAddressAddr1], ";
                            vSQLText = vSQLText + "[ShipAddressAddr2], ";
                            vSQLText = vSQLText + "[ShipAddressAddr3], ";
                            vSQLText = vSQLText + "[ShipAddressAddr4], ";
                            vSQLText = vSQLText + "[ShipAddressAddr5], ";
                            vSQLText = vSQLText + "[ShipAddressCity], ";
                            vSQLText = vSQLText + "[ShipAddressState], ";
                            vSQLText = vSQLText + "[ShipAddressProvince], ";
                            vSQLText = vSQLText + "[ShipAddressCounty], ";
                            vSQLText = vSQLText + "[ShipAddressPostalCode], ";
                            vSQLText = vSQLText + "[ShipAddressCountry], ";
                            vSQLText = vSQLText + "[ShipAddressNote], ";
                            vSQLText = vSQLText + "[ShipAddressBlockAddr1], ";
                            vSQLText = vSQLText + "[ShipAddressBlockAddr2], ";
                            vSQLText = vSQLText + "[ShipAddressBlockAddr3], ";
                            vSQLText = vSQLText + "[ShipAddressBlockAddr4], ";
                            vSQLText = vSQLText + "[ShipAddressBlockAddr5], ";
                            vSQLText = vSQLText + "[Phone], ";
                            vSQLText = vSQLText + "[AltPhone], ";
                            vSQLText = vSQLText + "[Fax], ";
                            vSQLText = vSQLText + "[Email], ";
                            vSQLText = vSQLText + "[Cc], ";
                            vSQLText = vSQLText + "[Contact], ";
                            vSQLText = vSQLText + "[AltContact], ";
                            vSQLText = vSQLText + "[AdditionalContactRef1ContactName], ";
                            vSQLText = vSQLText + "[AdditionalContactRef1ContactValue], ";
                            vSQLText = vSQLText + "[AdditionalContactRef2ContactName], ";
                            vSQLText = vSQLText + "[AdditionalContactRef2ContactValue], ";
                            vSQLText = vSQLText + "[AdditionalContactRef3ContactName], ";
                            vSQLText = vSQLText + "[AdditionalContactRef3ContactValue], ";
                            vSQLText = vSQLText + "[AdditionalContactRef4ContactName], ";
                            vSQLText = vSQLText + "[AdditionalContactRef4ContactValue], ";
                            vSQLText = vSQLText + "[AdditionalContactRef5ContactName], ";
                            vSQLText = vSQLText + "[AdditionalContactRef5ContactValue], ";
                            vSQLText = vSQLText + "[AdditionalContactRef6ContactName], ";
                            vSQLText = vSQLText + "[AdditionalContactRef6ContactValue], ";
                            vSQLText = vSQLText + "[AdditionalContactRef7ContactName], ";
                            vSQLText = vSQLText + "[AdditionalContactRef7ContactValue], ";
                            vSQLText = vSQLText + "[AdditionalContactRef8ContactName], ";
                            vSQLText = vSQLText + "[AdditionalContactRef8ContactValue], ";
                            vSQLText = vSQLText + "[CustomerTypeRefListID], ";
                            vSQLText = vSQLText + "[CustomerTypeRefFullName], ";
                            vSQLText = vSQLText + "[TermsRefListID], ";
                            vSQLText = vSQLText + "[TermsRefFullName], ";
                            vSQLText = vSQLText + "[SalesRepRefListID], ";
                            vSQLText = vSQLText + "[SalesRepRefFullName], ";
                            vSQLText = vSQLText + "[Balance], ";
                            vSQLText = vSQLText + "[TotalBalance], ";
                            vSQLText = vSQLText + "[OpenBalance], ";
                            vSQLText = vSQLText + "[OpenBalanceDate], ";
                            vSQLText = vSQLText + "[SalesTaxCodeRefListID], ";
                            vSQLText = vSQLText + "[SalesTaxCodeRefFullName], ";
                            vSQLText = vSQLText + "[TaxCodeRefListID], ";
                            vSQLText = vSQLText + "[TaxCodeRefFullName], ";
                            vSQLText = vSQLText + "[ItemSalesTaxRefListID], ";
                            vSQLText = vSQLText + "[ItemSalesTaxRefFullName], ";
                            vSQLText = vSQLText + "[SalesTaxCountry], ";
                            vSQLText = vSQLText + "[ResaleNumber], ";
                            vSQLText = vSQLText + "[AccountNumber], ";
                            vSQLText = vSQLText + "[BusinessNumber], ";
                            vSQLText = vSQLText + "[CreditLimit], ";
                            vSQLText = vSQLText + "[PreferredPaymentMethodRefListID], ";
                            vSQLText = vSQLText + "[PreferredPaymentMethodRefFullName], ";
                            vSQLText = vSQLText + "[CreditCardInfoCreditCardNumber], ";
                            vSQLText = vSQLText + "[CreditCardInfoExpirationMonth], ";
                            vSQLText = vSQLText + "[CreditCardInfoExpirationYear], ";
                            vSQLText = vSQLText + "[CreditCardInfoNameOnCard], ";
                            vSQLText = vSQLText + "[CreditCardInfoCreditCardAddress], ";
                            vSQLText = vSQLText + "[CreditCardInfoCreditCardPostalCode], ";
                            vSQLText = vSQLText + "[JobStatus], ";
                            vSQLText = vSQLText + "[JobStartDate], ";
                            vSQLText = vSQLText + "[JobProjectedEndDate], ";
                            vSQLText = vSQLText + "[JobEndDate], ";
                            vSQLText = vSQLText + "[JobDesc], ";
                            vSQLText = vSQLText + "[JobTypeRefListID], ";
                            vSQLText = vSQLText + "[JobTypeRefFullName], ";
                            vSQLText = vSQLText + "[Notes], ";
                            vSQLText = vSQLText + "[PreferredDeliveryMethod], ";
                            vSQLText = vSQLText + "[IsUsingCustomerTaxCode], ";
                            vSQLText = vSQLText + "[PriceLevelRefListID], ";
                            vSQLText = vSQLText + "[PriceLevelRefFullName], ";
                            vSQLText = vSQLText + "[ExternalGUID], ";
                            vSQLText = vSQLText + "[TaxRegistrationNumber], ";
                            vSQLText = vSQLText + "[CurrencyRefFullName], ";
                            vSQLText = vSQLText + "[CustomFieldCountryCode], ";
                            vSQLText = vSQLText + "[CustomFieldCustomerException], ";
                            vSQLText = vSQLText + "[CustomFieldCustomerNumber], ";
                            vSQLText = vSQLText + "[CustomFieldLabelAddress], ";
                            vSQLText = vSQLText + "[CustomFieldLoyaltyCredits], ";
                            vSQLText = vSQLText + "[CustomFieldManager], ";
                            vSQLText = vSQLText + "[CustomFieldMicroPharmacyID], ";
                            // The last column has no trailing comma, and the closing parenthesis
                            // follows directly.
                            vSQLText = vSQLText + "[CustomFieldSupport]";
                            vSQLText = vSQLText + ") ";
                            vSQLText = vSQLText + " VALUES ";
                            vSQLText = vSQLText + "( ";
                            // Reading a column that the DataTable does not contain makes the
                            // DataRow indexer throw an ArgumentException. The catch below then
                            // drops the whole row.
                            try
                            {
                                // The first value has no leading Comma and every later value is
                                // prefixed with one, giving a comma-separated list. A DBNull cell
                                // reaches the helper as an empty string, because DBNull.ToString()
                                // returns "".
                                vSQLText = vSQLText + SQLText(row["ListID"].ToString());
                                // Date columns pass through FixDate1900 first, and the result is
                                // then wrapped by SQLText like the text columns.
                                vSQLText = vSQLText + Comma + SQLText(FixDate1900(row["TimeCreated"].ToString()));
                                vSQLText = vSQLText + Comma + SQLText(FixDate1900(row["TimeModified"].ToString()));
                                vSQLText = vSQLText + Comma + SQLText(row["EditSequence"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["Name"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["FullName"].ToString());
                                // Flag columns go through ConvertBitFlag alone, with no SQLText
                                // wrapping.
                                vSQLText = vSQLText + Comma + ConvertBitFlag(row["IsActive"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["ClassRefListID"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["ClassRefFullName"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["ParentRefListID"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["ParentRefFullName"].ToString());
                                // Whole-number columns go through FixInt32Value and are not
                                // wrapped by SQLText.
                                vSQLText = vSQLText + Comma + FixInt32Value(row["Sublevel"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["CompanyName"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["Salutation"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["FirstName"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["MiddleName"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["LastName"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["JobTitle"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["BillAddressAddr1"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["BillAddressAddr2"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["BillAddressAddr3"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["BillAddressAddr4"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["BillAddressAddr5"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["BillAddressCity"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["BillAddressState"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["BillAddressProvince"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["BillAddressCounty"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["BillAddressPostalCode"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["BillAddressCountry"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["BillAddressNote"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["BillAddressBlockAddr1"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["BillAddressBlockAddr2"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["BillAddressBlockAddr3"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["BillAddressBlockAddr4"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["BillAddressBlockAddr5"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["ShipAddressAddr1"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["ShipAddressAddr2"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["ShipAddressAddr3"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["ShipAddressAddr4"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["ShipAddressAddr5"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["ShipAddressCity"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["ShipAddressState"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["ShipAddressProvince"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["ShipAddressCounty"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["ShipAddressPostalCode"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["ShipAddressCountry"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["ShipAddressNote"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["ShipAddressBlockAddr1"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["ShipAddressBlockAddr2"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["ShipAddressBlockAddr3"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["ShipAddressBlockAddr4"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["ShipAddressBlockAddr5"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["Phone"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["AltPhone"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["Fax"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["Email"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["Cc"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["Contact"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["AltContact"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["AdditionalContactRef1ContactName"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["AdditionalContactRef1ContactValue"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["AdditionalContactRef2ContactName"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["AdditionalContactRef2ContactValue"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["AdditionalContactRef3ContactName"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["AdditionalContactRef3ContactValue"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["AdditionalContactRef4ContactName"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["AdditionalContactRef4ContactValue"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["AdditionalContactRef5ContactName"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["AdditionalContactRef5ContactValue"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["AdditionalContactRef6ContactName"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["AdditionalContactRef6ContactValue"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["AdditionalContactRef7ContactName"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["AdditionalContactRef7ContactValue"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["AdditionalContactRef8ContactName"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["AdditionalContactRef8ContactValue"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["CustomerTypeRefListID"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["CustomerTypeRefFullName"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["TermsRefListID"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["TermsRefFullName"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["SalesRepRefListID"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["SalesRepRefFullName"].ToString());
                                // Money columns go through FixDecimalValue with 2 as its second
                                // argument; the same call is used for TotalBalance, OpenBalance
                                // and CreditLimit.
                                vSQLText = vSQLText + Comma + FixDecimalValue(row["Balance"].ToString(), 2);
                                vSQLText = vSQLText + Comma + FixDecimalValue(row["TotalBalance"].ToString(), 2);
                                vSQLText = vSQLText + Comma + FixDecimalValue(row["OpenBalance"].ToString(),2);
                                // OpenBalanceDate follows the same FixDate1900-then-SQLText path
                                // as the other date columns.
                                vSQLText = vSQLText + Comma + SQLText(FixDate1900(row["OpenBalanceDate"].ToString()));
                                vSQLText = vSQLText + Comma + SQLText(row["SalesTaxCodeRefListID"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["SalesTaxCodeRefFullName"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["TaxCodeRefListID"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["TaxCodeRefFullName"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["ItemSalesTaxRefListID"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["ItemSalesTaxRefFullName"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["SalesTaxCountry"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["ResaleNumber"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["AccountNumber"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["BusinessNumber"].ToString());
                                vSQLText = vSQLText + Comma + FixDecimalValue(row["CreditLimit"].ToString(), 2);
                                vSQLText = vSQLText + Comma + SQLText(row["PreferredPaymentMethodRefListID"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["PreferredPaymentMethodRefFullName"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["CreditCardInfoCreditCardNumber"].ToString());
                                // Card expiration month and year are written as whole numbers
                                // through FixInt32Value.
                                vSQLText = vSQLText + Comma + FixInt32Value(row["CreditCardInfoExpirationMonth"].ToString());
                                vSQLText = vSQLText + Comma + FixInt32Value(row["CreditCardInfoExpirationYear"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["CreditCardInfoNameOnCard"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["CreditCardInfoCreditCardAddress"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["CreditCardInfoCreditCardPostalCode"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["JobStatus"].ToString());
                                // The three job date columns follow the same
                                // FixDate1900-then-SQLText path as TimeCreated.
                                vSQLText = vSQLText + Comma + SQLText(FixDate1900(row["JobStartDate"].ToString()));
                                vSQLText = vSQLText + Comma + SQLText(FixDate1900(row["JobProjectedEndDate"].ToString()));
                                vSQLText = vSQLText + Comma + SQLText(FixDate1900(row["JobEndDate"].ToString()));
                                vSQLText = vSQLText + Comma + SQLText(row["JobDesc"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["JobTypeRefListID"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["JobTypeRefFullName"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["Notes"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["PreferredDeliveryMethod"].ToString());
                                // IsUsingCustomerTaxCode is the second flag column and uses
                                // ConvertBitFlag like IsActive.
                                vSQLText = vSQLText + Comma + ConvertBitFlag(row["IsUsingCustomerTaxCode"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["PriceLevelRefListID"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["PriceLevelRefFullName"].ToString());
                                
                                // The values from ExternalGUID onward must stay in step with the
                                // columns from ExternalGUID to CustomFieldSupport in the column
                                // list.
                                vSQLText = vSQLText + Comma + SQLText(row["ExternalGUID"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["TaxRegistrationNumber"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["CurrencyRefFullName"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["CustomFieldCountryCode"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["CustomFieldCustomerException"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["CustomFieldCustomerNumber"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["CustomFieldLabelAddress"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["CustomFieldLoyaltyCredits"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["CustomFieldManager"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["CustomFieldMicroPharmacyID"].ToString());
                                vSQLText = vSQLText + Comma + SQLText(row["CustomFieldSupport"].ToString());

                                // This closes the VALUES list. The statement is complete only when
                                // every value above was appended without an exception.
                                vSQLText = vSQLText + ") ";
                            }
                            catch (Exception ex)
                            {
                                // Only the first failing row in a call is logged. If a column is
                                // missing from all 250 rows, the log gets one entry and no rows
                                // are inserted.
                                if (vFieldErrors == 0)
                                {
                                    // The log entry carries the exception text and _NameOfTable,
                                    // followed by the fixed message.
                                    WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex.ToString() + "\r\n" + _NameOfTable + " A field is not exposed by the BELNELIX Driver ");
                                    vFieldErrors = (vFieldErrors + 1);
                                }
                                // The skipped row is not counted, not executed and does not move
                                // the progress bar.
                                continue;
                            }
                        
                            // The counter rises before execution. If 3 of 250 rows are skipped,
                            // the bar ends at 247 of a Maximum of 250.
                            vRecordCount += 1;
                            // Anything ExecuteNonQuery throws leaves the foreach for the catch
                            // below. That stops all remaining rows and skips the two grid updates
                            // after the loop.
                            mObjSQLServer.ExecuteNonQuery(vSQLText);
                           
                            try
                            {
                                // This try covers only the UI updates. If the late-bound set
                                // throws, the exception is swallowed, and the increment on the
                                // next line is also skipped for that row.
                                NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { vRecordCount }, null, null);
                                // Get the record inserted
                                vRecordsInserted += 1;
                                // Put the value into the textbox
                                txtSQLRecords.Text = (vRecordsInserted).ToString();
                                // Shows the running number of rows that got past the progress
                                // update.
                                txtSQLRecords.Text = vRecordsInserted.ToString();
                            }
                            catch (Exception)
                            {
                            }

                            // Application.DoEvents processes pending window messages, so the form
                            // repaints and stays responsive during a long loop.
                            Application.DoEvents();
                        }

                        // The SQL cell gets the count read back from the table, while
                        // RecordsInserted gets the loop's own counter. The two cells can differ if
                        // rows were skipped or statements did not add a row.
                        UpdateGridRow(orgvTableLastStatus, GridFields.SQL, GetRecordCountFromSQLTable().ToString());
                        UpdateGridRow(orgvTableLastStatus, GridFields.RecordsInserted, vRecordsInserted.ToString());
                    }
                    catch (Exception ex)
                    {
                        // Logging here lets execution continue to the date-window advance, which
                        // happens whether or not the loop completed.
                        WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                    }
                    // The window end moves forward one day from its current value.
                    _QBToDate = DateAndTime.DateAdd(DateInterval.Day, 1.0d, _QBToDate);
                    // Keeps only the date part and appends StartDateSuffix. Any time of day is
                    // replaced by whatever that suffix supplies before the value is parsed back,
                    // using the same current culture as ToShortDateString.
                    _QBToDate = DateTime.Parse(_QBToDate.ToShortDateString() + StartDateSuffix);
                    // The next window starts where this one now ends. _QBFromDate is held as a
                    // string, converted with the Visual Basic conversion rules.
                    _QBFromDate = Conversions.ToString(_QBToDate);
                    // Clearing the data table makes any further call return at the null check
                    // unless the table is loaded again first.
                    _QBDataTable = null;
                    // The progress bar is zeroed once the insert phase has finished or failed.
                    NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { 0 }, null, null);
                    Application.DoEvents();
                }
                catch (Exception ex)
                {
                    {
                        // Logs failures from the insert-phase setup or the date advance. The
                        // summary below still runs afterwards.
                        WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                {
                    // Catches failures from the early UI calls and from
                    // DeleteAllRecordsFromSQLTable, then falls through to the summary.
                    WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), ex.ToString());
                }
            }

            // The summary runs after both the success and failure paths, but never after the two
            // early returns. It reads the table's real row count afresh.
            vRecordCountFromSQLTable = GetRecordCountFromSQLTable();
            // This replaces the running counter shown during the loop with the count read back
            // from the table.
            txtSQLRecords.Text = vRecordCountFromSQLTable.ToString();
            // Shows _QBTotalRecordCount, a field this method does not set, in place of the
            // per-call row count written earlier.
            txtRecordsScanned.Text = _QBTotalRecordCount.ToString();
            // DeepScanRecordsInsertedCount is also read here but not updated by this method.
            txtInserted.Text = DeepScanRecordsInsertedCount.ToString();
            // The delete step does not return a count, so the deleted box is set to "0".
            txtDeleted.Text = "0";
            // The message sets rows inserted by this loop against the row count read back from the
            // table.
            _InstanceAction = "Data Refresh On Table  Executed With " + vRecordsInserted.ToString() + " Records Inserted Out Of: " + vRecordCountFromSQLTable.ToString();
            UpdateEventListBox(_InstanceAction);
            // Clears the shared deep-scan flag whether the refresh succeeded or not.
            _PerformingDeepScan = false;
            NewLateBinding.LateSet(pbMinor, null, "value1", new object[] { 0 }, null, null);
            // Table_Synchronization_Completed is the last message posted, after the count summary.
            _InstanceAction = Table_Synchronization_Completed;
            UpdateEventListBox(_InstanceAction);
        }

        /// <summary>
        /// Writes one audit row recording that a record was synchronised. InsertedDeleted is stored
        /// as given in the Action column, KeyValue is the record's key, and _QBTablePrimaryKey
        /// supplies the key column name.
        /// </summary>
        private void RecordSyncAuditTrail(string InsertedDeleted, string KeyValue)
        {
            // Starts empty and is built up into a single INSERT with four values.
            string vSQLText = "";

            // Dont do this if the table does not have a time modified field
            if (!TableHasTimeModifiedField(_NameOfTable)) return;

            // Reached only when TableHasTimeModifiedField returned true for _NameOfTable.
            // Otherwise the method has already returned without touching the database.
            DAL.SQLServer mObjSQLServer = new DAL.SQLServer();
            mObjSQLServer.ConnectionString = _SQLConnectionString;
            mObjSQLServer.InitializeLogging(_BitFactoryLogFilePath);
            
            // The four columns pair by position with the four values appended below: table name,
            // action, key column name and key value.
            vSQLText = "INSERT INTO SELVETIA_RecordsSyncAuditTrail (NameOfTable, Action, PrimaryKey, KeyValue) VALUES (";
            // Each value is passed through SQLText and separated by a bare comma.
            vSQLText = vSQLText + SQLText(_NameOfTable);
            vSQLText = vSQLText + ","  + SQLText(InsertedDeleted);
            vSQLText = vSQLText + "," + SQLText(_QBTablePrimaryKey);
            vSQLText = vSQLText + "," + SQLText(KeyValue);
            vSQLText = vSQLText + ")";

            // The method has no try/catch of its own, so anything ExecuteNonQuery throws reaches
            // the caller.
            mObjSQLServer.ExecuteNonQuery(vSQLText);
            
        }
    }
}
