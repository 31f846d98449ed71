
/*
 * Deletes from a local SQL Server table the records matching the rows of a given DataTable, then
 * returns a deletion count. The table name and key column come from instance fields (_NameOfTable,
 * _QBTablePrimaryKey), as does the connection string. For a set of transaction tables whose data
 * carries a RefNumber column, it deletes by RefNumber once per distinct value. Otherwise it
 * deletes by primary key, only after a lookup finds a matching record. A progress bar control
 * advances as rows are handled, and Application.DoEvents keeps the UI responsive during the loop.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Collections;

namespace SELVETIA
{
    public partial class Customer : IDisposable
    {
        /// <summary>
        /// oDataTable supplies the key values to delete by; pbMinor is accessed dynamically, so its
        /// value1 and Maximum members are resolved only at run time.
        /// </summary>
        public int DeleteChangedRows(object orgvTableLastStatus, dynamic pbMinor, System.Data.DataTable oDataTable)
        {
            int functionReturnValue = 0;

            string sSQL = "";
            string sRefNumber = "";
            ArrayList aPONumbers = new ArrayList();

            bool bHasRef = false;
            string cField;

            DAL.SQLServer SQLServer = new DAL.SQLServer();
            SQLServer.ConnectionString = _SQLConnectionString;

            // pSQLServer is the same instance as SQLServer, so the logging set up here applies to
            // the connection used for every lookup and delete below.
            DAL.SQLServer pSQLServer = SQLServer;
            pSQLServer.InitializeLogging(_BitFactoryLogFilePath);

            // A null table returns 0 before the progress bar or any counter is touched.
            if ((oDataTable == null))
            {
                return functionReturnValue;
            }

            try
            {
                // Setting the maximum value of ProgressBar 
                pbMinor.value1 = 0;
                // Maximum equals the row count, but in the RefNumber path duplicate RefNumbers
                // skip the increment, so the bar may stop short; for example, rows A, A, B advance
                // it to 2 of 3.
                pbMinor.Maximum = oDataTable.Rows.Count;

                // bHasRef can only become true for these listed table names; any other table
                // always takes the primary-key path.
                if ((_NameOfTable == "Invoice") || (_NameOfTable == "InvoiceLine") || (_NameOfTable == "SaleOrder") || (_NameOfTable == "SaleOrderLine") || (_NameOfTable == "Sales") || (_NameOfTable == "SalesLine") || (_NameOfTable == "SalesReceipt") || (_NameOfTable == "SalesReceiptLine") || (_NameOfTable == "PurchaseOrder") || (_NameOfTable == "PurchaseOrderLine"))
                {
                    if ((oDataTable.Rows.Count > 0))
                    {
                        foreach (DataRow oRow in oDataTable.Rows)
                        {
                            foreach (DataColumn oCol in oDataTable.Columns)
                            {
                                cField = oCol.ColumnName;
                                if (cField == "RefNumber")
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

                if ((oDataTable.Rows.Count > 0))
                {
                    foreach (DataRow oRow in oDataTable.Rows)
                    {
                        if (bHasRef)
                        {
                            // Has RefNumber

                            try
                            {
                                // aPONumbers records each RefNumber already deleted, so one DELETE
                                // removes every record with that number and repeats are skipped.
                                sRefNumber = Conversions.ToString(oRow["RefNumber"]);

                                if (aPONumbers.Contains(sRefNumber) == false)
                                {

                                    sSQL = "DELETE FROM [" + _NameOfTable + "] WHERE RefNumber = " + SQLText(sRefNumber);
                                    SQLServer.ExecuteNonQuery(sSQL);

                                    if (aPONumbers.Contains(sRefNumber) == false)
                                    {
                                        aPONumbers.Add(sRefNumber);
                                        iInsertedToRemoveCount += 1;
                                        iDeleted += 1;

                                        pbMinor.value1 = pbMinor.value1 + 1;
                                        Application.DoEvents();
                                    }

                                }

                            }

                            catch (Exception ex)
                            {
                                // A failure on one row shows a message box and the loop continues
                                // with the next row.
                                Interaction.MsgBox(ex.Message);
                            }

                        }
                        else
                        {
                            // Hasn't RefNumber (Only Parent)

                            string cParentValue = Conversions.ToString(oRow[_QBTablePrimaryKey].ToString());

                            // The delete runs only when the lookup returns a non-empty id, and
                            // null is treated as empty. Rows with no local match are not counted.
                            string cID = SQLServer.DBLookup("id", "[" + _NameOfTable + "]", _QBTablePrimaryKey + " = " + SQLText(cParentValue), "", true);

                            if ((cID ?? "") != "")
                            {
                                iInsertedToRemoveCount += 1;
                                sSQL = "DELETE FROM [" + _NameOfTable + "] WHERE " + _QBTablePrimaryKey + " = " + SQLText(cParentValue);
                                SQLServer.ExecuteNonQuery(sSQL);
                                iDeleted += 1;
                            }
                        }

                        // Update progress if required

                        if (bHasRef == false)
                        {
                            // On LINE table we don't need this, because we already increment the value in the upper lines
                            pbMinor.value1 = pbMinor.value1 + 1;
                            Application.DoEvents();
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // Any other exception ends the loop at the failing row and is logged under this
                // method's signature; the count so far is still returned.
                WriteToLogFile(System.Reflection.MethodBase.GetCurrentMethod().ToString(), ex.ToString());
            }

            // iDeleted is a class field that is not reset here, so the returned value also
            // includes any earlier increments to it.
            functionReturnValue = iDeleted;
            return functionReturnValue;
        }
    }
}
