/*
 * Rebuilds, for this computer and the last-used connection file, a list of open sales orders that
 * their linked invoices do not yet fully cover, plus the order items whose invoiced quantity
 * differs. GetBackOrders clears the scoped BackOrders and BackOrderItems rows, reads open orders
 * and their linked invoices from the accounting database (modDatabase._cnSQL), and writes one
 * BackOrders row per order and invoice into the SELVETIA database. It then drops orders whose
 * subtotal equals their invoices' total (SubTotalsMatch), writes differing item rows
 * (GetBackOrderItems), and deletes orders left with no item row (RemoveBackOrdersWithNoItems). The
 * shared modDatabase.oSQL has its ConnectionString switched between the two databases, while each
 * helper opens its own DAL.SQLServer; two lists of "order|customer" keys keep the later passes
 * from handling an order twice.
 */
using BitFactory.Logging;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using System;
using System.Data;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows.Forms;

namespace SELVETIA
{
    public partial class ucSync : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Runs the whole rebuild in a fixed order, because each pass reads the BackOrders rows the
        /// previous pass left behind. Any exception inside the try block is logged and stops the
        /// remaining passes, so the tables can be left partly built. After the try block the shared
        /// modDatabase.oSQL is set to null, whether the run succeeded or failed.
        /// </summary>
        internal void GetBackOrders()
        {
            string SQL = "";
            // Every read, delete and insert on the SELVETIA tables filters on this file name and
            // the computer name, so runs for other files or computers keep their own rows.
            string LastUsedCNFile = My.MyProject.Forms.MainForm.UsCircularSyncInfo1.ConnectionFileName;
            string SELVETIADatabaseConnectionString = GetSELVETIADatabaseConnectionString();

            // The shared connection starts on the SELVETIA database; it is pointed at the
            // accounting data only for the sales order query and then switched back.
            modDatabase.oSQL.ConnectionString = SELVETIADatabaseConnectionString;

            try
            {
                // Start time truncated to the minute (seconds set to 0); it is compared with an
                // end time built the same way once the rebuild finishes.
                DateTime dteLoginTime = new DateTime(DateAndTime.DatePart(DateInterval.Year, DateAndTime.Now), DateAndTime.DatePart(DateInterval.Month, DateAndTime.Now), DateAndTime.DatePart(DateInterval.Day, DateAndTime.Now), DateAndTime.DatePart(DateInterval.Hour, DateAndTime.Now), DateAndTime.DatePart(DateInterval.Minute, DateAndTime.Now), 0);

                // Scoped row counts taken before clearing. A lookup that returns an empty string
                // is read as 0 so the later integer conversion gets a number.
                string Cnt = modDatabase.oSQL.DBLookup("Count(*)", "BackOrders", "ConnectionFile = " + modDatabase.SQLText(LastUsedCNFile) + " AND ComputerName = " + modDatabase.SQLText(modCommon._ComputerName));
                if (Cnt == "")
                {
                    Cnt = "0";
                }

                string CntBOItems = modDatabase.oSQL.DBLookup("Count(*)", "BackOrderItems", "ConnectionFile = " + modDatabase.SQLText(LastUsedCNFile) + " AND ComputerName = " + modDatabase.SQLText(modCommon._ComputerName));
                if (CntBOItems == "")
                {
                    CntBOItems = "0";
                }

                int CntG = Conversions.ToInteger(Cnt) + Conversions.ToInteger(CntBOItems);

                // Both tables are cleared for this file and computer before the rebuild, so no row
                // from an earlier run survives into the new result.
                SQL = "Delete from BackOrders WHERE ConnectionFile = " + modDatabase.SQLText(LastUsedCNFile) + " AND ComputerName = " + modDatabase.SQLText(modCommon._ComputerName);
                modDatabase.oSQL.ExecuteNonQuery(SQL);    // Clear Table

                SQL = "Delete from BackOrderItems WHERE ConnectionFile = " + modDatabase.SQLText(LastUsedCNFile) + " AND ComputerName = " + modDatabase.SQLText(modCommon._ComputerName);
                modDatabase.oSQL.ExecuteNonQuery(SQL);    // Clear Table

                // Open orders are those neither manually closed nor fully invoiced; the inner join
                // keeps only orders with at least one linked invoice. The join matches on customer
                // list ID as well as order number, since the same order number can belong to
                // different customers.
                SQL = "SELECT ";
                SQL = SQL + " SalesOrder.RefNumber ";
                SQL = SQL + ", SalesOrder.CustomerRefListID ";
                SQL = SQL + ", SalesOrder.CustomerRefFullName ";
                SQL = SQL + ", SalesOrder.TxnDate ";
                SQL = SQL + ", InvoiceLinkedTxn.RefNumber AS InvoiceNumber ";
                SQL = SQL + "FROM SalesOrder  ";
                SQL = SQL + "INNER JOIN InvoiceLinkedTxn ON SalesOrder.CustomerRefListID = InvoiceLinkedTxn.CustomerRefListID  ";
                SQL = SQL + "AND SalesOrder.RefNumber = InvoiceLinkedTxn.LinkedTxnRefNumber  ";
                SQL = SQL + "WHERE  ";
                SQL = SQL + "( ";
                SQL = SQL + "SalesOrder.IsManuallyClosed = 0 ";
                SQL = SQL + ") ";
                SQL = SQL + "AND  ";
                SQL = SQL + "( ";
                SQL = SQL + "SalesOrder.IsFullyInvoiced = 0 ";
                SQL = SQL + ") ";
                SQL = SQL + "ORDER BY SalesOrder.RefNumber ";

                // Sales Orders in QB have links to Invoices in QB

                modDatabase.oSQL.ConnectionString = modDatabase._cnSQL;
                // This read goes to the accounting database, because the connection string was
                // just set to modDatabase._cnSQL.
                DataTable dt = modDatabase.oSQL.GetDataTable(SQL);
                int NumberOfBackOrdersFound = 0;
                int NumberOfBackOrderItemsFound = 0;

                // Switched back so the BackOrders inserts below go to the SELVETIA database;
                // GetInvoiceNumberFromSalesOrderNumber uses its own connection and does not change
                // this one.
                modDatabase.oSQL.ConnectionString = SELVETIADatabaseConnectionString;

                // The join returns one row per linked invoice, so one sales order can show up here
                // several times. Only its first row is used, so each of its invoices is inserted
                // once. The later loops therefore handle each order number and customer only once.
                System.Collections.Generic.HashSet<string> OrdersAlreadyAdded = new System.Collections.Generic.HashSet<string>();
                foreach (DataRow drw in dt.Rows)
                {
                    // Conversions.ToInteger throws on a non-numeric order number, and the outer
                    // catch then ends the whole run.
                    int SalesOrderRefNumber = Conversions.ToInteger(drw["RefNumber"]);
                    string CustomerListID = Conversions.ToString(drw["CustomerRefListID"]);
                    // HashSet.Add returns false for a key already seen, e.g. a second joined row
                    // keyed "1045|C1" is skipped.
                    if (!OrdersAlreadyAdded.Add(Conversions.ToString(SalesOrderRefNumber) + "|" + CustomerListID))
                    {
                        continue;
                    }
                    string CustomerRefFullName = Conversions.ToString(drw["CustomerRefFullName"]);
                    DateTime Dte = Conversions.ToDate(drw["TxnDate"]);

                    // All linked invoices of the order are read again here, not only the one on
                    // the joined row, so the first row of an order yields every invoice.
                    DataTable dtInv = GetInvoiceNumberFromSalesOrderNumber(SalesOrderRefNumber, CustomerListID);

                    if (dtInv != null)
                    {
                        if (dtInv.Rows.Count > 0)
                        {
                            foreach (var currentRowdtRow in dtInv.Rows)
                            {
                                // The rows are enumerated as object, so the "RefNumber" column is
                                // read through a late-bound index at run time.
                                string InvoiceRefNumber = Conversions.ToString(NewLateBinding.LateIndexGet(currentRowdtRow, new object[] {
                                    "RefNumber"
                                }, null));

                                // A blank invoice number becomes "0", and "0" is then skipped, so
                                // no BackOrders row is written for it.
                                if (InvoiceRefNumber == "")
                                {
                                    InvoiceRefNumber = "0";
                                }

                                if (InvoiceRefNumber != "0")
                                {
                                    // One BackOrders row per order and invoice pair: order 1045
                                    // linked to invoices A and B gives two rows. The order date is
                                    // written as text in the current culture's format.
                                    SQL = "Insert Into BackOrders (SaleOrderRefNumber,InvoiceRefNumber, TxnDate, CustomerRefFullName, ConnectionFile, ComputerName) Values ";

                                    SQL = SQL + "(";
                                    SQL = SQL + Conversions.ToString(SalesOrderRefNumber);
                                    SQL = SQL + "," + modDatabase.SQLText(InvoiceRefNumber);

                                    SQL = SQL + "," + modDatabase.SQLText(Conversions.ToString(Dte));
                                    SQL = SQL + "," + modDatabase.SQLText(CustomerRefFullName);
                                    SQL = SQL + "," + modDatabase.SQLText(LastUsedCNFile);
                                    SQL = SQL + "," + modDatabase.SQLText(modCommon._ComputerName);
                                    SQL = SQL + ")";

                                    modDatabase.oSQL.ExecuteNonQuery(SQL);
                                    // Counts each insert that was issued, whether or not the
                                    // insert reported an error.
                                    NumberOfBackOrdersFound += 1;


                                    // Shows the first entry of the error list in a modal message
                                    // box, which halts the loop until the user closes it.
                                    if (modDatabase.oSQL.Errors.Count > 0)
                                    {
                                        Interaction.MsgBox(modDatabase.oSQL.Errors[0], MsgBoxStyle.OkOnly);
                                    }
                                }
                            }
                        }
                    }
                }

                // Second pass: checks each order's subtotal against the total of its invoices.
                SQL = "Select id, SaleOrderRefNumber, InvoiceRefNumber, CustomerRefFullName From BackOrders WHERE ConnectionFile = " + modDatabase.SQLText(LastUsedCNFile) + " AND ComputerName = " + modDatabase.SQLText(modCommon._ComputerName);
                string InvNumbers = "";
                modDatabase.oSQL.ConnectionString = SELVETIADatabaseConnectionString;
                DataTable dtgcount = modDatabase.oSQL.GetDataTable(SQL);
                // Cleared so keys from a previous run do not skip orders. Keys here pair the order
                // number with the customer full name, not the list ID used above.
                arrRefNumbersAlreadyExcuted.Clear();
                foreach (DataRow drw in dtgcount.Rows)
                {
                    int id = Conversions.ToInteger(drw["id"]);
                    int RefNumber = Conversions.ToInteger(drw["SaleOrderRefNumber"]);
                    string CustomerRefFullName = Conversions.ToString(drw["CustomerRefFullName"]);

                    if (!arrRefNumbersAlreadyExcuted.Contains(Conversions.ToString(RefNumber) + "|" + CustomerRefFullName))
                    {
                        // Gathers every invoice number stored for this order and joins them into
                        // an OR clause, e.g. invoices A and B give RefNumber = A or RefNumber = B,
                        // each value passed through SQLText. The clause is never empty, since the
                        // current row itself matches this query.
                        DataTable invdt = modDatabase.oSQL.GetDataTable("Select InvoiceRefNumber From BackOrders Where SaleOrderRefNumber = " + Conversions.ToString(RefNumber) + " AND CustomerRefFullName = " + modDatabase.SQLText(CustomerRefFullName) + " AND ConnectionFile = " + modDatabase.SQLText(LastUsedCNFile) + " AND ComputerName = " + modDatabase.SQLText(modCommon._ComputerName));
                        InvNumbers = "";
                        foreach (DataRow invdrw in invdt.Rows)
                        {
                            string InvoiceRefNumber = Conversions.ToString(invdrw["InvoiceRefNumber"]);
                            if (InvNumbers.Length == 0)
                            {
                                InvNumbers = "RefNumber = " + modDatabase.SQLText(InvoiceRefNumber);
                            }
                            else
                            {
                                InvNumbers = InvNumbers + " or RefNumber = " + modDatabase.SQLText(InvoiceRefNumber);
                            }

                            // Lets the form handle pending messages while the loop runs.
                            Application.DoEvents();
                        }

                        // True means the invoices' total equals the order subtotal, so the order
                        // is treated as fully covered.
                        bool stm = SubTotalsMatch(RefNumber, CustomerRefFullName, InvNumbers);

                        if (stm == true)
                        {
                            // Deletes every row of the order, not just the current id; the key
                            // added below makes the loop skip the order's other rows that were
                            // read earlier.
                            SQL = "Delete from BackOrders Where SaleOrderRefNumber = " + Conversions.ToString(RefNumber) + " AND CustomerRefFullName = " + modDatabase.SQLText(CustomerRefFullName) + " AND ConnectionFile = " + modDatabase.SQLText(LastUsedCNFile) + " AND ComputerName = " + modDatabase.SQLText(modCommon._ComputerName);
                            modDatabase.oSQL.ExecuteNonQuery(SQL);
                        }

                        Application.DoEvents();

                        arrRefNumbersAlreadyExcuted.Add(Conversions.ToString(RefNumber) + "|" + CustomerRefFullName);
                    }
                }

                // Third pass over the rows the subtotal check left, in order-number order.
                SQL = "Select * From BackOrders  WHERE ConnectionFile = " + modDatabase.SQLText(LastUsedCNFile) + " AND ComputerName = " + modDatabase.SQLText(modCommon._ComputerName) + " Order By SaleOrderRefNumber";
                // Cleared for the same reason as the second pass's list; it uses the same key
                // format.
                arrGetBackOrderItemsAlreadyExcuted.Clear();
                dt = modDatabase.oSQL.GetDataTable(SQL);

                foreach (DataRow drw in dt.Rows)
                {
                    int id = Conversions.ToInteger(drw["id"]);
                    int RefNumber = Conversions.ToInteger(drw["SaleOrderRefNumber"]);
                    string CustomerRefFullName = Conversions.ToString(drw["CustomerRefFullName"]);

                    if (!arrGetBackOrderItemsAlreadyExcuted.Contains(Conversions.ToString(RefNumber) + "|" + CustomerRefFullName))
                    {
                        // The invoice clause is built again because the second pass did not keep
                        // it per order.
                        DataTable invdt = modDatabase.oSQL.GetDataTable("Select InvoiceRefNumber From BackOrders Where SaleOrderRefNumber = " + Conversions.ToString(RefNumber) + " AND CustomerRefFullName = " + modDatabase.SQLText(CustomerRefFullName) + " AND  ConnectionFile = " + modDatabase.SQLText(LastUsedCNFile) + " AND ComputerName = " + modDatabase.SQLText(modCommon._ComputerName));
                        InvNumbers = "";
                        foreach (DataRow invdrw in invdt.Rows)
                        {
                            string InvoiceRefNumber = Conversions.ToString(invdrw["InvoiceRefNumber"]);
                            if (InvNumbers.Length == 0)
                            {
                                InvNumbers = "RefNumber = " + modDatabase.SQLText(InvoiceRefNumber);
                            }
                            else
                            {
                                InvNumbers = InvNumbers + " or RefNumber = " + modDatabase.SQLText(InvoiceRefNumber);
                            }

                            Application.DoEvents();
                        }

                        // Writes BackOrderItems rows for the items of this order whose invoiced
                        // quantity differs from the ordered quantity.
                        GetBackOrderItems(RefNumber, CustomerRefFullName, InvNumbers, SELVETIADatabaseConnectionString, LastUsedCNFile);

                        Application.DoEvents();

                        arrGetBackOrderItemsAlreadyExcuted.Add(Conversions.ToString(RefNumber) + "|" + CustomerRefFullName);
                    }
                }

                // Must come after all item rows exist; run earlier, it would find no items and
                // delete every order.
                RemoveBackOrdersWithNoItems(SELVETIADatabaseConnectionString, LastUsedCNFile);

                // One run-time row is kept per file and computer: it is inserted when the lookup
                // finds none and updated otherwise.
                string lastRunId = modDatabase.oSQL.DBLookup("id", "BackOrdersLastRunTime", "ConnectionFile = " + modDatabase.SQLText(LastUsedCNFile) + " AND ComputerName = " + modDatabase.SQLText(modCommon._ComputerName));
                if (lastRunId == "")
                {
                    SQL = "INSERT INTO BackOrdersLastRunTime (LastRunDateTime, ConnectionFile, ComputerName) VALUES ";
                    SQL = SQL + "(";
                    // The current time is stored as text in the current culture's date format.
                    SQL = SQL + modDatabase.SQLText(Conversions.ToString(DateAndTime.Now));
                    SQL = SQL + "," + modDatabase.SQLText(LastUsedCNFile);
                    SQL = SQL + "," + modDatabase.SQLText(modCommon.GetComputerName());
                    SQL = SQL + ")";

                    modDatabase.oSQL.ExecuteNonQuery(SQL);
                }
                else
                {
                    // Update LastRunDateTime
                    modDatabase.oSQL.ExecuteNonQuery("Update BackOrdersLastRunTime SET LastRunDateTime = " + modDatabase.SQLText(Conversions.ToString(DateAndTime.Now)) + " WHERE id = " + lastRunId);
                }

                // Scoped counts after the rebuild, again reading an empty result as 0.
                string nBackOrders = modDatabase.oSQL.DBLookup("Count(*)", "BackOrders", "ConnectionFile = " + modDatabase.SQLText(LastUsedCNFile) + " AND ComputerName = " + modDatabase.SQLText(modCommon._ComputerName));
                if (nBackOrders == "")
                {
                    nBackOrders = "0";
                }

                string nBackOrderItems = modDatabase.oSQL.DBLookup("Count(*)", "BackOrderItems", "ConnectionFile = " + modDatabase.SQLText(LastUsedCNFile) + " AND ComputerName = " + modDatabase.SQLText(modCommon._ComputerName));
                if (nBackOrderItems == "")
                {
                    nBackOrderItems = "0";
                }

                int CntG2 = Conversions.ToInteger(nBackOrders) + Conversions.ToInteger(nBackOrderItems);

                // End time truncated the same way as the start time. Example: start 10:58:40
                // becomes 10:58:00 and end 11:03:15 becomes 11:03:00, a span of 5 minutes.
                DateTime dteLogoutTime = new DateTime(DateAndTime.DatePart(DateInterval.Year, DateAndTime.Now), DateAndTime.DatePart(DateInterval.Month, DateAndTime.Now), DateAndTime.DatePart(DateInterval.Day, DateAndTime.Now), DateAndTime.DatePart(DateInterval.Hour, DateAndTime.Now), DateAndTime.DatePart(DateInterval.Minute, DateAndTime.Now), 0);
                TimeSpan tsGenerationTime = dteLogoutTime - dteLoginTime;
                // Formats the span as hh:mm:ss, padding single digits with a 0: the 5-minute span
                // gives "00:05:00". Both times have 0 seconds, so the seconds part is always "00",
                // and Hours leaves out any whole days.
                string GenerationTime = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Interaction.IIf(tsGenerationTime.Hours.ToString().Length == 1, "0" + tsGenerationTime.Hours.ToString(), tsGenerationTime.Hours.ToString()), ":"), Interaction.IIf(tsGenerationTime.Minutes.ToString().Length == 1, "0" + tsGenerationTime.Minutes.ToString(), tsGenerationTime.Minutes.ToString())), ":"), Interaction.IIf(tsGenerationTime.Seconds.ToString().Length == 1, "0" + tsGenerationTime.Seconds.ToString(), tsGenerationTime.Seconds.ToString())));

            }
            catch (Exception ex)
            {
                // Only the method signature is logged, not the exception text.
                modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString());
            }

            // Leaves the shared connection object null, so any later use of modDatabase.oSQL needs
            // it assigned again first.
            modDatabase.oSQL = null;
        }


        /// <summary>
        /// Compares, item by item, what one order asked for with what its linked invoices
        /// delivered, and stores the items that differ. InvoiceRefNumber is the OR clause of
        /// invoice numbers built by the caller, not a single number; it is wrapped in parentheses
        /// so the item filter applies to every alternative.
        /// </summary>
        private void GetBackOrderItems(int SaleOrderRefNumber, string CustomerRefFullName, string InvoiceRefNumber, string SELVETIADatabaseConnectionString, string LastUsedCNFile)
        {
            string SQL = "";
            // A private connection that starts on the accounting database; the shared
            // modDatabase.oSQL is not used here.
            DAL.SQLServer oNewSQL = new DAL.SQLServer { ConnectionString = modDatabase._cnSQL };
            oNewSQL.InitializeLogging(modLogging.ErrorLogFilePath);

            try
            {
                // One row per distinct item name on the order. Here the order number is passed as
                // quoted text, while the lookups below pass it unquoted.
                SQL = "Select SalesOrderLineItemRefFullName ";
                SQL = SQL + "From SalesOrderLine Where RefNumber = " + modDatabase.SQLText(Conversions.ToString(SaleOrderRefNumber)) + " AND CustomerRefFullName = " + modDatabase.SQLText(CustomerRefFullName) + " ";
                SQL = SQL + "GROUP BY SalesOrderLineItemRefFullName ";

                DataTable dt = oNewSQL.GetDataTable(SQL);

                foreach (DataRow drw in dt.Rows)
                {
                    // This switches back to the accounting data each time, because the insert
                    // below leaves the connection pointed at the SELVETIA database.
                    oNewSQL.ConnectionString = modDatabase._cnSQL;
                    // The customer name and the sales rep are looked up once per item, as single
                    // values from the order's lines.
                    string SalesOrderLineCustomerRefFullName = oNewSQL.DBLookup("CustomerRefFullName", "SalesOrderLine", "RefNumber = " + Conversions.ToString(SaleOrderRefNumber) + " AND CustomerRefFullName = " + modDatabase.SQLText(CustomerRefFullName));
                    string SalesOrderLineItemRefFullName = drw["SalesOrderLineItemRefFullName"].ToString();
                    string SalesOrderLineDesc = oNewSQL.DBLookup("SalesOrderLineDesc", "SalesOrderLine", "SalesOrderLineItemRefFullName = " + modDatabase.SQLText(SalesOrderLineItemRefFullName) + " And RefNumber = " + Conversions.ToString(SaleOrderRefNumber) + " AND CustomerRefFullName = " + modDatabase.SQLText(CustomerRefFullName));
                    // Sums over all lines of the same item on the order: lines of 4 and 6 units
                    // give 10.
                    double SalesOrderLineQuantity = Conversions.ToDouble(oNewSQL.DBLookup("SUM(SalesOrderLineQuantity)", "SalesOrderLine", "SalesOrderLineItemRefFullName = " + modDatabase.SQLText(SalesOrderLineItemRefFullName) + " And RefNumber = " + Conversions.ToString(SaleOrderRefNumber) + " AND CustomerRefFullName = " + modDatabase.SQLText(CustomerRefFullName)));
                    double SalesOrderLineAmount = Conversions.ToDouble(oNewSQL.DBLookup("SUM(SalesOrderLineAmount)", "SalesOrderLine", "SalesOrderLineItemRefFullName = " + modDatabase.SQLText(SalesOrderLineItemRefFullName) + " And RefNumber = " + Conversions.ToString(SaleOrderRefNumber) + " AND CustomerRefFullName = " + modDatabase.SQLText(CustomerRefFullName)));
                    string SalesRepRefFullName = oNewSQL.DBLookup("SalesRepRefFullName", "SalesOrderLine", "RefNumber = " + Conversions.ToString(SaleOrderRefNumber) + " AND CustomerRefFullName = " + modDatabase.SQLText(CustomerRefFullName));
                    // Sums the item's lines across all the order's linked invoices; an item on no
                    // invoice line returns empty, which is read as 0.
                    string InvoiceLineQuantity = oNewSQL.DBLookup("SUM(InvoiceLineQuantity)", "InvoiceLine", "InvoiceLineItemRefFullName = " + modDatabase.SQLText(SalesOrderLineItemRefFullName) + " And (" + InvoiceRefNumber + ")");
                    if (InvoiceLineQuantity == "")
                    {
                        InvoiceLineQuantity = "0";
                    }
                    string InvoiceLineAmount = oNewSQL.DBLookup("SUM(InvoiceLineAmount)", "InvoiceLine", "InvoiceLineItemRefFullName = " + modDatabase.SQLText(SalesOrderLineItemRefFullName) + " And (" + InvoiceRefNumber + ")");
                    if (InvoiceLineAmount == "")
                    {
                        InvoiceLineAmount = "0";
                    }
                    // Example: ordered amount 100 and invoiced 60 give a variation of 40. An order
                    // line amount of 0 forces 0, so a free item invoiced at 5 gives 0 rather than
                    // -5.
                    double AmountVariation = SalesOrderLineAmount - Conversions.ToDouble(InvoiceLineAmount);
                    if (SalesOrderLineAmount == 0)
                    {
                        AmountVariation = 0;
                    }

                    // The invoiced quantity is compared with the summed order
                    // quantity.
                    if (Conversions.ToDouble(InvoiceLineQuantity) != SalesOrderLineQuantity)
                    {
                        // The insert goes to the SELVETIA database, so the connection is switched
                        // only for this statement.
                        oNewSQL.ConnectionString = SELVETIADatabaseConnectionString;
                        // A row is written whenever the quantities differ in either direction, so
                        // over-invoiced items are stored too; equal quantities write nothing even
                        // when the amounts differ. Example: 10 ordered and 6 invoiced gives a row.
                        SQL = "Insert Into BackOrderItems (RefNumber, RepInitials, CustomerRefFullName, SalesOrderLineItemRefFullName, SalesOrderLineDesc, SalesOrderLineQuantity, SalesOrderLineAmount, InvoiceLineQuantity, InvoiceLineAmount, AmountVariation, ConnectionFile, ComputerName) Values ";
                        SQL = SQL + "(";
                        SQL = SQL + Conversions.ToString(SaleOrderRefNumber);
                        // The sales rep's full name is stored in the RepInitials column.
                        SQL = SQL + "," + modDatabase.SQLText(SalesRepRefFullName);
                        SQL = SQL + "," + modDatabase.SQLText(SalesOrderLineCustomerRefFullName);
                        SQL = SQL + "," + modDatabase.SQLText(SalesOrderLineItemRefFullName);
                        SQL = SQL + "," + modDatabase.SQLText(SalesOrderLineDesc);
                        // Invariant culture keeps '.' as the decimal separator, e.g. 12.5 rather
                        // than 12,5 under a comma culture, so the numbers stay valid SQL.
                        SQL = SQL + "," + SalesOrderLineQuantity.ToString(CultureInfo.InvariantCulture);
                        SQL = SQL + "," + SalesOrderLineAmount.ToString(CultureInfo.InvariantCulture);
                        // These sums are put into the SQL without quoting, in invariant format.
                        SQL = SQL + "," + Conversions.ToDouble(InvoiceLineQuantity).ToString(CultureInfo.InvariantCulture);
                        SQL = SQL + "," + Conversions.ToDouble(InvoiceLineAmount).ToString(CultureInfo.InvariantCulture);
                        SQL = SQL + "," + AmountVariation.ToString(CultureInfo.InvariantCulture);
                        SQL = SQL + "," + modDatabase.SQLText(LastUsedCNFile);
                        SQL = SQL + "," + modDatabase.SQLText(modCommon._ComputerName);
                        SQL = SQL + ")";

                        // After this insert the connection stays on the SELVETIA database until
                        // the next item resets it.
                        oNewSQL.ExecuteNonQuery(SQL);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends this order's item loop; rows already inserted stay, and the
                // caller goes on with its next order.
                modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString());
            }

            oNewSQL = null;

        }

        /// <summary>
        /// Deletes each scoped BackOrders row that has no matching BackOrderItems row, matching on
        /// order number and customer full name.
        /// </summary>
        private void RemoveBackOrdersWithNoItems(string SELVETIADatabaseConnectionString, string LastUsedCNFile)
        {
            string SQL = "";
            // A private connection on the SELVETIA database, where both tables are read and
            // written.
            DAL.SQLServer oNewSQL = new DAL.SQLServer { ConnectionString = SELVETIADatabaseConnectionString };
            oNewSQL.InitializeLogging(modLogging.ErrorLogFilePath);

            try
            {
                SQL = "Select id, SaleOrderRefNumber, CustomerRefFullName From BackOrders WHERE ConnectionFile = " + modDatabase.SQLText(LastUsedCNFile) + " AND ComputerName = " + modDatabase.SQLText(modCommon._ComputerName);

                DataTable dt = oNewSQL.GetDataTable(SQL);

                foreach (DataRow drw in dt.Rows)
                {
                    object id = drw["id"];
                    int SaleOrderRefNumber = Conversions.ToInteger(drw["SaleOrderRefNumber"]);
                    // Any matching item id shows the order still has something outstanding; an
                    // empty result means none was stored.
                    string itemId = oNewSQL.DBLookup("id", "BackOrderItems", "RefNumber = " + Conversions.ToString(SaleOrderRefNumber) + " AND CustomerRefFullName = " + modDatabase.SQLText(Conversions.ToString(drw["CustomerRefFullName"])) + " AND ConnectionFile = " + modDatabase.SQLText(LastUsedCNFile) + " AND ComputerName = " + modDatabase.SQLText(modCommon._ComputerName));
                    if (itemId == "")
                    {
                        // Deletes only this row, by its id, which is concatenated into the
                        // statement as it was read.
                        oNewSQL.ExecuteNonQuery(Conversions.ToString(Operators.ConcatenateObject("Delete From BackOrders Where id = ", id)));
                    }
                }
            }
            catch (Exception ex)
            {
                modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString());
            }

            oNewSQL = null;
        }

        /// <summary>
        /// Returns true when the subtotals are equal, which tells the caller to delete the order.
        /// The order is looked up by number and customer, as order numbers may repeat across
        /// customers. InvoiceRefNumbers is used as the whole WHERE clause.
        /// </summary>
        private bool SubTotalsMatch(int SaleOrderRefNumber, string CustomerRefFullName, string InvoiceRefNumbers)
        {
            // Starts true, and only a numeric mismatch makes it false. When both lookups find
            // nothing, both become 0 and the result is true, so the caller deletes the order.
            bool SubTotalsMatch = true;

            DAL.SQLServer oSQL = new DAL.SQLServer { ConnectionString = modDatabase._cnSQL };
            oSQL.InitializeLogging(modLogging.ErrorLogFilePath);

            string SOsubtotal = oSQL.DBLookup("SubTotal", "SalesOrder", "RefNumber = " + Conversions.ToString(SaleOrderRefNumber) + " AND CustomerRefFullName = " + modDatabase.SQLText(CustomerRefFullName));
            // Sums the header subtotals of the listed invoices: invoices of 100 and 150 against an
            // order subtotal of 250 match.
            string IVsubtotal = oSQL.DBLookup("Sum(SubTotal)", "Invoice", InvoiceRefNumbers);

            oSQL = null;

            if (SOsubtotal == "")
            {
                SOsubtotal = "0";
            }

            if (IVsubtotal == "")
            {
                IVsubtotal = "0";
            }

            // The comparison is exact, so 250.00 against 249.99 counts as a mismatch and the order
            // is kept.
            if (Conversions.ToDouble(SOsubtotal) != Conversions.ToDouble(IVsubtotal))
            {
                SubTotalsMatch = false;
            }
            else
            {
                // They match reject this row
            }

            return SubTotalsMatch;
        }

        /// <summary>
        /// Reads the invoice numbers linked to one order, matching the order number as text and the
        /// customer list ID, on a private connection to the accounting database. The table comes
        /// straight from GetDataTable; the caller checks it for null and for no rows.
        /// </summary>
        internal DataTable GetInvoiceNumberFromSalesOrderNumber(int SONumber, string CustomerRefListID)
        {
            DataTable dt = null;

            string SQL = "";

            DAL.SQLServer oNewSQL = new DAL.SQLServer { ConnectionString = modDatabase._cnSQL };
            oNewSQL.InitializeLogging(modLogging.ErrorLogFilePath);

            SQL = "Select RefNumber From InvoiceLinkedTxn Where LinkedTxnRefNumber = " + modDatabase.SQLText(Conversions.ToString(SONumber)) + " and CustomerRefListID = " + modDatabase.SQLText(CustomerRefListID);
            DataTable dtx;

            dtx = oNewSQL.GetDataTable(SQL);

            oNewSQL = null;

            dt = dtx;

            return dt;
        }

    }
}
