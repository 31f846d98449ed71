using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
    /// <summary>
    /// The Synchronize Tables routine that CodeGen writes into each generated table class, for the
    /// table classes compiled into the program: every key of the SQL snapshot is deleted from the
    /// mirror table, then every QuickBooks row's SQL statement is run.
    /// </summary>
    internal static class modSynchronizeTables
    {
        internal static void Synchronize(DataTable SQLDataTable, DataTable QBDataTable, string NameOfTable, string KeyValue, string QBTablePrimaryKey, string cnSQL, string LogFilePath, object pbMinor, TextBox txtInserted, TextBox txtDeleted, Action<string, string> WriteToLogFile, ref int iDeleted, ref int iInserted)
        {
            int iSQLErrorCount = 0;
            DAL.SQLServer oSQL = new DAL.SQLServer { ConnectionString = cnSQL };
            oSQL.InitializeLogging(LogFilePath);
            string TableName = NameOfTable;
            if (NameOfTable == "Transaction" || NameOfTable == "clsTransaction") TableName = "[Transaction]";
            if (NameOfTable == "Class" || NameOfTable == "clsClass") TableName = "[Class]";
            if (NameOfTable == "Check" || NameOfTable == "clsCheck") TableName = "[Check]";
            txtInserted.Text = "0";
            if (SQLDataTable != null)
            {
                int iRowsProcessed = 0;
                NewLateBinding.LateSet(pbMinor, null, "Value1", new object[] { 0 }, null, null);
                NewLateBinding.LateSet(pbMinor, null, "Maximum", new object[] { SQLDataTable.Rows.Count }, null, null);
                foreach (DataRow myRow in SQLDataTable.Rows)
                {
                    string sKey = myRow[KeyValue].ToString().Replace("'", "''");
                    string sSQL = "DELETE FROM " + TableName + " WHERE " + QBTablePrimaryKey + " = '" + sKey + "'";
                    oSQL.ExecuteNonQuery(sSQL);
                    if (oSQL.Errors.Count > 0 && iSQLErrorCount++ == 0)
                        WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), oSQL.Errors[0] + "\r\n" + sSQL);
                    iRowsProcessed += 1;
                    iDeleted = iRowsProcessed;
                    NewLateBinding.LateSet(pbMinor, null, "Value1", new object[] { iRowsProcessed }, null, null);
                    Application.DoEvents();
                }
            }
            if (QBDataTable != null)
            {
                int iRowsProcessed = 0;
                NewLateBinding.LateSet(pbMinor, null, "Value1", new object[] { 0 }, null, null);
                NewLateBinding.LateSet(pbMinor, null, "Maximum", new object[] { QBDataTable.Rows.Count }, null, null);
                foreach (DataRow myRow in QBDataTable.Rows)
                {
                    string sSQL = Conversions.ToString(myRow["SQL"]);
                    oSQL.ExecuteNonQuery(sSQL);
                    if (oSQL.Errors.Count > 0 && iSQLErrorCount++ == 0)
                        WriteToLogFile(MethodBase.GetCurrentMethod().ToString(), oSQL.Errors[0] + "\r\n" + sSQL);
                    iRowsProcessed += 1;
                    iInserted = iRowsProcessed;
                    NewLateBinding.LateSet(pbMinor, null, "Value1", new object[] { iRowsProcessed }, null, null);
                    Application.DoEvents();
                }
                txtDeleted.Text = iDeleted.ToString();
                // The inserted count is net of the deletions.
                iInserted = iInserted - iDeleted;
                txtInserted.Text = iInserted.ToString();
            }
            NewLateBinding.LateSet(pbMinor, null, "Value1", new object[] { 0 }, null, null);
        }
    }

    public partial class Invoice
    {
        internal void SynchronizeTables(object orgvTableLastStatus, string KeyValue, object pbMinor, TextBox txtInserted, TextBox txtDeleted, TextBox txtErrors)
        {
            _CurrentEvent = Detecting_Changes_Between_QuickBooks_And_SQL_Server_Data;
            _InstanceAction = Detecting_Changes_Between_QuickBooks_And_SQL_Server_Data;
            UpdateEventListBox(_InstanceAction);
            modSynchronizeTables.Synchronize(_SQLDataTable, _QBDataTable, _NameOfTable, KeyValue, _QBTablePrimaryKey, _SQLConnectionString, _BitFactoryLogFilePath, pbMinor, txtInserted, txtDeleted, WriteToLogFile, ref _iDeleted, ref _iInserted);
            UpdateGridRow(orgvTableLastStatus, GridFields.RecordsInserted, _iInserted.ToString());
            UpdateGridRow(orgvTableLastStatus, GridFields.RecordsDeleted, _iDeleted.ToString());
        }
    }

    public partial class CreditMemo
    {
        internal void SynchronizeTables(object orgvTableLastStatus, string KeyValue, object pbMinor, TextBox txtInserted, TextBox txtDeleted, TextBox txtErrors)
        {
            _CurrentEvent = Detecting_Changes_Between_QuickBooks_And_SQL_Server_Data;
            _InstanceAction = Detecting_Changes_Between_QuickBooks_And_SQL_Server_Data;
            UpdateEventListBox(_InstanceAction);
            modSynchronizeTables.Synchronize(_SQLDataTable, _QBDataTable, _NameOfTable, KeyValue, _QBTablePrimaryKey, _SQLConnectionString, _BitFactoryLogFilePath, pbMinor, txtInserted, txtDeleted, WriteToLogFile, ref _iDeleted, ref _iInserted);
            UpdateGridRow(orgvTableLastStatus, GridFields.RecordsInserted, _iInserted.ToString());
            UpdateGridRow(orgvTableLastStatus, GridFields.RecordsDeleted, _iDeleted.ToString());
        }
    }

    public partial class Customer
    {
        internal void SynchronizeTables(object orgvTableLastStatus, string KeyValue, object pbMinor, TextBox txtInserted, TextBox txtDeleted, TextBox txtErrors)
        {
            _CurrentEvent = Detecting_Changes_Between_QuickBooks_And_SQL_Server_Data;
            _InstanceAction = Detecting_Changes_Between_QuickBooks_And_SQL_Server_Data;
            UpdateEventListBox(_InstanceAction);
            modSynchronizeTables.Synchronize(_SQLDataTable, _QBDataTable, _NameOfTable, KeyValue, _QBTablePrimaryKey, _SQLConnectionString, _BitFactoryLogFilePath, pbMinor, txtInserted, txtDeleted, WriteToLogFile, ref _iDeleted, ref _iInserted);
            UpdateGridRow(orgvTableLastStatus, GridFields.RecordsInserted, _iInserted.ToString());
            UpdateGridRow(orgvTableLastStatus, GridFields.RecordsDeleted, _iDeleted.ToString());
        }
    }
}
