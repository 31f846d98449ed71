using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BitFactory.Logging;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls.UI;

namespace SELVETIA
{
    public partial class ucSync : System.Windows.Forms.UserControl
    {
        internal bool SyncIsRunning
        {
            get { return _SyncIsRunning; }
            set { _SyncIsRunning = value; }
        }

        internal bool SyncCancelled
        {
            get { return _SyncCancelled; }
            set { _SyncCancelled = value; }
        }

        /// <summary>
        /// Minutes between circular sync passes.
        /// </summary>
        internal int PauseTime
        {
            get { return _PauseTime; }
            set { _PauseTime = value; }
        }

        internal bool CircularSyncIsPaused
        {
            get { return _CircularSyncIsPaused; }
            set { _CircularSyncIsPaused = value; }
        }

        internal int ResetPauseTimeForMultiFileSync
        {
            get { return _ResetPauseTimeForMultiFileSync; }
            set { _ResetPauseTimeForMultiFileSync = value; }
        }

        private object _CodeDomExecutingInstance
        {
            get { return __CodeDomExecutingInstance; }
            set { __CodeDomExecutingInstance = value; }
        }

        private int _QBRecordCount
        {
            get { return __QBRecordCount; }
            set { __QBRecordCount = value; }
        }

        /// <summary>
        /// Brackets a sync: false before it, true after it to reset the QuickBooks connection.
        /// </summary>
        private void InitializeBELNELIX(ref bool ResetConnectionString)
        {
            modClassInitization.InitializeBELNELIXHelper();
            modClassInitization.oBELNELIXHelper.InitializeBELNELIX(ResetConnectionString);
        }

        private void ResetTotalProgress()
        {
            My.MyProject.Forms.MainForm.TotalCompletedProgressBar.Value1 = 0;
            My.MyProject.Forms.MainForm.TotalCompletedProgressBar.Text = "0 %";
            modClassInitization.oTaskBarIcon.ResetTaskBarIconProgress(My.MyProject.Forms.MainForm.Handle);
        }

        private void SetTotalProgressBarMax(int Maximum)
        {
            My.MyProject.Forms.MainForm.TotalCompletedProgressBar.Maximum = Maximum;
        }

        private void IncrementTotalProgress()
        {
            RadProgressBar bar = My.MyProject.Forms.MainForm.TotalCompletedProgressBar;
            if (bar.Value1 < bar.Maximum)
                bar.Value1 += 1;
            bar.Text = (bar.Maximum > 0 ? bar.Value1 * 100 / bar.Maximum : 0) + " %";
            modClassInitization.oTaskBarIcon.SetTaskBarIconProgress(My.MyProject.Forms.MainForm.Handle, bar.Maximum, bar.Value1);
            Application.DoEvents();
        }

        private void ResetTableProgress()
        {
            ucTableProgressBar.Value1 = 0;
            ucTableProgressBar.Text = "0 %";
        }

        /// <summary>
        /// Runs Update of the compiled table class on this control's grid, progress bar and
        /// counters. False when the call throws.
        /// </summary>
        private bool RunCodeDomExecutingInstance()
        {
            try
            {
                object[] Arguments = new object[] { gridData, ucTableProgressBar, txtInserted, txtDeleted, rtbMessages, txtSQLRecords, txtRecordsScanned, txtErrors, false, _CodeDomDateFrom, _CodeDomDateTo };
                bool[] CopyBack = new bool[] { false, false, false, false, false, false, false, false, true, false, false };
                NewLateBinding.LateCall(_CodeDomExecutingInstance, null, "Update", Arguments, null, null, CopyBack, true);
                _CodeDomDeepScanOccurred = Conversions.ToBoolean(Arguments[8]);
                return true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
                ProjectData.ClearProjectError();
                return false;
            }
        }

        private void GetSQLRecordCountForTable(string TableName)
        {
            modDatabase.oSQL.GetRecordCountForTables(FixTableNameForSQL(TableName));
            __SQLRecordCount = modDatabase.oSQL.RecordCount;
            UpdateGridRow(GridFields.SQL, Conversions.ToString(__SQLRecordCount));
        }

        /// <summary>
        /// Zero when the QuickBooks table has no rows (the caller then unchecks it).
        /// </summary>
        private void GetQuickBooksRecordCountForTable(string TableName)
        {
            int Count = 0;
            int.TryParse(modClassInitization.oBELNELIXHelper.oBELNELIX.DBLookup("Count(*)", FixTableNameForSQL(TableName), ""), out Count);
            _QBRecordCount = Count;
        }

        private void TruncateTable(string TableName)
        {
            modDatabase.oSQL.ExecuteNonQuery("TRUNCATE TABLE " + TableName);
        }

        /// <summary>
        /// Writes a value into one cell of the last grid row.
        /// </summary>
        private void UpdateGridRow(GridFields ColumnToUpdate, string ColumnValue)
        {
            if (gridData.Rows.Count > 0)
                gridData.Rows[gridData.Rows.Count - 1].Cells[(int)ColumnToUpdate].Value = ColumnValue;
        }

        private string ChangeClassNameToTableNameForSQL(string ClassName)
        {
            return FixTableNameForSQL(ClassName);
        }

        /// <summary>
        /// clsClass, clsCheck and clsTransaction name the classes of the tables Class, Check and
        /// Transaction, whose names are VB keywords.
        /// </summary>
        private string ChangeClassNameToTableNameForSync(string ClassName)
        {
            switch (ClassName)
            {
                case "clsClass": return "Class";
                case "clsCheck": return "Check";
                case "clsTransaction": return "Transaction";
                default: return ClassName;
            }
        }

        private string ChangeTableNameToClassNameForSync(string TableName)
        {
            switch (TableName)
            {
                case "Class": return "clsClass";
                case "Check": return "clsCheck";
                case "Transaction": return "clsTransaction";
                default: return TableName;
            }
        }

        private void GCCollect()
        {
            MyGCCollet();
        }

        private void FormatGridColumns()
        {
            string[] Headers = new string[] { "", "", "Table", "Start", "End", "Elapsed", "SQL", "Total", "Inserted", "Deleted" };
            for (int i = 0; i <= Math.Min(Headers.Length, gridData.Columns.Count) - 1; i++)
            {
                gridData.Columns[i].HeaderText = Headers[i];
                gridData.Columns[i].IsVisible = i != (int)GridFields.Hidden;
                gridData.Columns[i].ReadOnly = true;
            }
            if (gridData.Columns.Count > (int)GridFields.StatusImage)
                gridData.Columns[(int)GridFields.StatusImage].Width = 24;
        }

        private void gridData_ToolTipTextNeeded(object sender, Telerik.WinControls.ToolTipTextNeededEventArgs e)
        {
            GridDataCellElement cell = sender as GridDataCellElement;
            if (cell != null)
                e.ToolTipText = cell.Text;
        }
    }
}
