using System;
using System.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using SELVETIA.My;

namespace SELVETIA
{
    public partial class ucSync : global::System.Windows.Forms.UserControl
    {

        private bool QuickBooksTableHasTimeModifiedChanges(string TableName)
        {
            // Any QuickBooks table might potentially have updates.
            bool functionReturnValue = false;
            string SQLCommand;
            string wCondition = "";
            string LastModifiedDate;
            try
            {
                modDatabase.InitializeSQLServer(true);

                LastModifiedDate = "";
                if (TableHasTimeModifiedField(TableName))
                {
                    LastModifiedDate = modDatabase.oSQL.DBLookup("Max(TimeModified)", ChangeClassNameToTableNameForSQL(TableName), "", "", true);

                }

                if (Operators.CompareString(LastModifiedDate, "", false) == 0)
                {
                    LastModifiedDate = Conversions.ToString(Conversions.ToDate("01/01/1960 12:00:00 AM"));
                }

                if (Operators.CompareString(LastModifiedDate, "", false) != 0 && Information.IsDate(LastModifiedDate))
                {
                    string TimeModifiedNumber = modDatabase.GetMaxTimeModifiedFromSQLTable(LastModifiedDate);
                    string dCount = "";
                    if (TableHasTimeModifiedField(TableName))
                    {
                        wCondition = "TimeModified >= " + TimeModifiedNumber;
                        dCount = modClassInitization.oBELNELIXHelper.oBELNELIX.DBLookup("Count(*)", TableName, wCondition, "", true);
                        if (dCount == "")
                            dCount = "0";

                        if (Conversions.ToInteger(dCount) > 0)
                        {
                            functionReturnValue = true;
                        }
                        else
                        {
                            SQLCommand = modClassInitization.oBELNELIXHelper.oBELNELIX.SQLString;
                        }
                    }
                    else
                    {
                        wCondition = "";
                        dCount = modClassInitization.oBELNELIXHelper.oBELNELIX.DBLookup("Count(*)", TableName, wCondition, "", true);

                        if (dCount == "")
                            dCount = "0";

                        if (Conversions.ToInteger(dCount) > 0)
                        {
                            functionReturnValue = true;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, System.Reflection.MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex);
            }
            return functionReturnValue;
        }

        internal DataTable GetTableSchema(string sTableName)
        {
            DataTable functionReturnValue = null;
            try
            {
                bool WorkingOffline = false;
                InitializeBELNELIX(ref WorkingOffline);
                DataTable QuickBooksSchemaTable = null;
                try
                {
                    QuickBooksSchemaTable = modClassInitization.oBELNELIXHelper.oBELNELIX.GetTableSchema(sTableName);
                }
                catch (Exception ex)
                {
                }

                functionReturnValue = QuickBooksSchemaTable;
            }
            catch (Exception ex)
            {
            }

            return functionReturnValue;
        }

        private string FixTableNameForSQL(string TableName)
        {
            string FixedTableName = TableName;

            if (Operators.CompareString(FixedTableName, "Transaction", false) == 0)
            {
                FixedTableName = "[Transaction]";
            }

            if (Operators.CompareString(FixedTableName, "Class", false) == 0)
            {
                FixedTableName = "[Class]";
            }

            if (Operators.CompareString(FixedTableName, "Check", false) == 0)
            {
                FixedTableName = "[Check]";
            }

            if (Operators.CompareString(FixedTableName, "clsTransaction", false) == 0)
            {
                FixedTableName = "[Transaction]";
            }

            if (Operators.CompareString(FixedTableName, "clsClass", false) == 0)
            {
                FixedTableName = "[Class]";
            }

            if (Operators.CompareString(FixedTableName, "clsCheck", false) == 0)
            {
                FixedTableName = "[Check]";
            }

            return FixedTableName;
        }

        private string Remove_cls_FromTableName(string NameOfTable)
        {
            string FixedTableName = NameOfTable;

            if (Operators.CompareString(NameOfTable, "clsClass", false) == 0)
            {
                FixedTableName = "Class";
            }

            if (Operators.CompareString(NameOfTable, "clsCheck", false) == 0)
            {
                FixedTableName = "Check";
            }

            if (Operators.CompareString(NameOfTable, "clsTransaction", false) == 0)
            {
                FixedTableName = "Transaction";
            }

            return FixedTableName;
        }

        internal DataTable GetSchemaForQuickBooksTable(string NameOfTable)
        {
            schemaTable = GetTableSchema(Remove_cls_FromTableName(NameOfTable));
            return schemaTable;
        }

        private bool TableHasTimeModifiedFieldORG(string TableName)
        {
            // NOTE:  If new tables are added this sub must be updated. Some Quickbooks ODBC/SQL tables do not have a TimeModified field.
            var NoTimeModified = default(bool);
            if (Operators.CompareString(_NameOfTable, "AccountTaxLineInfo", false) != 0 & Operators.CompareString(_NameOfTable, "BarCode", false) != 0 & Operators.CompareString(_NameOfTable, "BillToPay", false) != 0 & Operators.CompareString(_NameOfTable, "ClearedStatus", false) != 0 & Operators.CompareString(_NameOfTable, "Company", false) != 0 & Operators.CompareString(_NameOfTable, "CompanyActivity", false) != 0 & Operators.CompareString(_NameOfTable, "CustomField", false) != 0 & Operators.CompareString(_NameOfTable, "Form1099", false) != 0 & Operators.CompareString(_NameOfTable, "Form1099CategoryAccountMapping", false) != 0 & Operators.CompareString(_NameOfTable, "Host", false) != 0 & Operators.CompareString(_NameOfTable, "HostMetaData", false) != 0 & Operators.CompareString(_NameOfTable, "HostSupportedVersions", false) != 0 & Operators.CompareString(_NameOfTable, "ItemAssembliesCanBuild", false) != 0 & Operators.CompareString(_NameOfTable, "Preferences", false) != 0 & Operators.CompareString(_NameOfTable, "ReceivePaymentToDeposit", false) != 0 & Operators.CompareString(_NameOfTable, "SpecialItem", false) != 0 & Operators.CompareString(_NameOfTable, "SpecialAccount", false) != 0)
            {
                NoTimeModified = false;
            }
            else
            {
                NoTimeModified = true;
            }

            bool TableHasTimeModifiedFieldReturn;
            if (NoTimeModified)
            {
                TableHasTimeModifiedFieldReturn = false;
            }
            else
            {
                TableHasTimeModifiedFieldReturn = true;
            }

            return TableHasTimeModifiedFieldReturn;
        }

        private bool TableHasTimeModifiedField(string TableName)
        {
            // NOTE:  If new tables are added this sub must be updated. Some Quickbooks ODBC/SQL tables do not have a TimeModified field.
            bool TableHasTimeModifiedFieldReturn = !TABLE_MISSING_MODIFIED_FIELD.Contains(string.Format("|{0}|", TableName));
            return TableHasTimeModifiedFieldReturn;
        }

        private void UpdateNumberOfTablesProcessed()
        {
            try
            {
                // Reset this just in case...
                txtRecordsScanned.Text = "0";
                txtInserted.Text = "0";
                txtDeleted.Text = "0";
                _SuccessFailMessage = "Succeed";
                _NumberOfTablesProcessed = checked(_NumberOfTablesProcessed + 1);
                MyProject.Forms.MainForm.UcTableSelection1.NumberOfTablesProcessed = _NumberOfTablesProcessed;
                modClassInitization.oTaskBarIcon.ResetTaskBarIconProgress(Handle);
                modClassInitization.oTaskBarIcon.SetTaskBarIconProgress(Handle, _TablesArrayCount, _NumberOfTablesProcessed);
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception ex)
            {
                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, System.Reflection.MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex);
            }
        }

        public string ConvertSQLDateToIntegerWithHoursAndMinutes(System.DateTime vDate)
        {
            string DateIsConverted = "";

            string vDay;
            string vMonth;
            string vHours;
            string vMinutes;
            string vMillitaryHoursAndMinutes;
            string vYear;
            string vTempResult = "";

            try
            {
                if (Strings.Len(vDate) == 0)
                {
                    return vTempResult;
                }

                vYear = DateAndTime.Year(vDate).ToString();
                vMonth = DateAndTime.Month(vDate).ToString();
                vDay = DateAndTime.Day(vDate).ToString();
                vHours = DateAndTime.Hour(vDate).ToString();
                if (Strings.Len(vHours) == 1)
                {
                    vHours = "0" + vHours;
                }

                vMinutes = DateAndTime.Minute(vDate).ToString();
                if (Strings.Len(vMinutes) == 1)
                {
                    vMinutes = "0" + vMinutes;
                }

                if (Strings.InStr(vDate.ToString(), "PM") > 0)
                {
                    vMillitaryHoursAndMinutes = Conversions.ToString(ConvertStandardTimeToMilitaryTime(vDate.ToString("hh:mm", System.Globalization.CultureInfo.InvariantCulture) + " PM", false));
                }
                else
                {
                    vMillitaryHoursAndMinutes = vHours + vMinutes;
                }

                if (Strings.Len(vDay) == 1)
                {
                    vDay = "0" + vDay;
                }

                if (Strings.Len(vMonth) == 1)
                {
                    vMonth = "0" + vMonth;
                }

                vTempResult = vYear + vMonth + vDay + vMillitaryHoursAndMinutes;
            }
            catch (Exception ex)
            {
            }

            DateIsConverted = vTempResult;
            return DateIsConverted;
        }

        public int ConvertStandardTimeToMilitaryTime(string StandardTime, bool WithColon)
        {
            string vstrDateTime;
            string cstrHoursAndMinutes;
            int vReturn;

            vstrDateTime = Strings.Format(Conversions.ToDate(StandardTime), "yyyy/MM/dd HH:mm:ss");
            vstrDateTime = Strings.Replace(vstrDateTime, "0001/01/01 ", "", 1, -1, CompareMethod.Binary);
            vstrDateTime = Strings.Mid(vstrDateTime, 1, 5);
            if (!WithColon)
            {
                vstrDateTime = Strings.Replace(vstrDateTime, ":", "", 1, -1, CompareMethod.Binary);
            }

            vReturn = Conversions.ToInteger(vstrDateTime);
            return vReturn;
        }

        private bool HasDuplicates(string TableName, string QBTablePrimaryKey)
        {
            bool functionReturnValue;
            functionReturnValue = false;

            modDatabase.InitializeSQLServer(true);

            string sql;

            sql = "SELECT " + QBTablePrimaryKey + ", COUNT(" + QBTablePrimaryKey + ") FROM [" + (TableName ?? "").Replace("]", "]]") + "] GROUP BY " + QBTablePrimaryKey + " HAVING COUNT (" + QBTablePrimaryKey + ") > 1;";

            DataTable dtResult;

            dtResult = modDatabase.oSQL.GetDataTable(sql);
            if (dtResult.Rows.Count > 0)
            {
                functionReturnValue = true;
            }

            return functionReturnValue;
        }

        private void AddRowToSyncgrid_SyncStarting()
        {
            try
            {
                gridData.Rows.Add(
                        "?",
                        _SuccessFailImage,
                       ChangeClassNameToTableNameForSync(ChangeClassNameToTableNameForSync(_NameOfTable)),
                        ElapsedTimeTableSync.StartDateTimeAmPm,
                        "BELNELIX...",
                        "?",
                        "?",
                        "?",
                        "?",
                        "?");

            }
            catch (Exception ex)
            {
            }
            finally
            {
                System.Windows.Forms.Application.DoEvents();
            }
        }

        private void UpdateRowToSyncgrid_SyncStarting()
        {
            try
            {
            }
            catch (Exception ex)
            {
            }
            finally
            {
                System.Windows.Forms.Application.DoEvents();
            }
        }

        private void AddRowToSyncgrid_NoChanges()
        {
            try
            {
                DateTime EndedAt;
                EndedAt = default(DateTime);
                EndedAt = DateAndTime.Now;
                var localNow = DateTime.Now;
                string DateChecked = localNow.ToShortTimeString();

                gridData.Rows.Add(
                        "?",
                        _SuccessFailImage,
                        ChangeClassNameToTableNameForSync(_NameOfTable),
                        DateChecked,
                        "No Changes",
                        "?",
                        "?",
                        "?",
                        "?"
                    );

            }
            catch (Exception ex)
            {
            }
            finally
            {
                System.Windows.Forms.Application.DoEvents();
            }
        }

        internal void ResetSyncButton()
        {
            _SyncCancelled = false;
            _SyncIsRunning = false;
            modUI.ButtonElementSync.Image = SELVETIA.My.Resources.Resources.SyncArrow;
            modUI.ButtonElementSync.Text = "Sync\r\nNow";
            System.Windows.Forms.Application.DoEvents();
        }

        internal void ResetAutoSyncButton()
        {
            _AutoSyncWasCancelled = false;
            _SyncIsRunning = false;
            modUI.ButtonElementExecuteCircularSync.Image = SELVETIA.My.Resources.Resources.SyncArrow;
            modUI.ButtonElementExecuteCircularSync.Text = "Circular\r\nSync";
            System.Windows.Forms.Application.DoEvents();
        }

        internal void DetermineARSatSyncLevel()
        {
            string memUseage = "";

            try
            {
                memUseage = Strings.Replace(MyProject.Forms.MainForm.lblMemoryUsage.Text, " MB", "", 1, -1, CompareMethod.Binary);
                memUseage = Strings.Replace(memUseage, "Memory Useage: ", "", 1, -1, CompareMethod.Binary);
            }
            catch (Exception ex)
            {
            }

            return;
        }

        internal bool QuickBooksTableHasUpdates()
        {
            bool functionReturnValue = false;
            try
            {
                string SQLTimeModified;
                string QBTimeModified;
                SQLTimeModified = modDatabase.oSQL.DBLookup("MAX(TimeModified)", _NameOfTable, "", "", true);
                QBTimeModified = modClassInitization.oBELNELIXHelper.oBELNELIX.DBLookup("MAX(TimeModified)", _NameOfTable, "", "", true);
                if (Operators.CompareString(SQLTimeModified, QBTimeModified, false) != 0)
                {
                    functionReturnValue = true;
                    return functionReturnValue;
                }
            }
            catch (Exception ex)
            {
                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, System.Reflection.MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex);
            }

            return functionReturnValue;
        }

        private void UpdateSELVETIAStatusTableName(string TableName)
        {
            try
            {
                var cn = new DAL.SQLServer();
                cn.ConnectionString = modDatabase._cnSQL;
                string myExec;
                myExec = "UPDATE SELVETIA_Status Set CurrentTable = " + "'" + (TableName ?? "").Replace("'", "''") + "'";
                cn.ExecuteNonQuery(myExec);
            }
            catch (Exception ex)
            {
                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, System.Reflection.MethodBase.GetCurrentMethod().ToString() + "SELVETIA Tables Might Not Exist" + "\r\n" + ex.Message);
            }
        }
    }
}
