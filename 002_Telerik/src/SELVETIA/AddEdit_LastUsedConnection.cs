/*
 * Edits one LastUsedConnection row, chosen by ID, in a Telerik dialog, and pushes a renamed
 * connection file name through the other tables that store it. The caller sets ID and EditMode,
 * then calls GetData, which fills the text boxes and keeps the loaded connection file name in
 * txtConnectionFileName.Tag as the baseline. Save goes through BtnSave_Click to UpdateData.
 * UpdateData renames the file in the startup folder when the name differs from that baseline,
 * writes the row, rewrites the old name in each related table, then switches the main form's page.
 * Results reach the owner only through the three events, whose arguments are always null.
 */
using BitFactory.Logging;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.WindowsAPICodePack.Dialogs;
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using static SELVETIA.My.MyProject;

namespace SELVETIA
{
    public partial class AddEdit_LastUsedConnection : RadForm
    {
        // Generic class that can be used to implement a standard modular popup dialog.
        public enum eEditMode
        {
            /// <summary>
            /// Leaving EditMode unset gives AddNew, because an enum field starts at 0;
            /// BtnSave_Click only calls UpdateData for Edit.
            /// </summary>
            AddNew = 0,
            Edit = 1
        }
        /// <summary>
        /// Holds the mode that BtnSave_Click branches on; the caller must set it to Edit for a save
        /// to write anything.
        /// </summary>
        private eEditMode _editmode;
        public eEditMode EditMode
        {
            get
            {
                return _editmode;
            }

            set
            {
                _editmode = value;
            }
        }
        /// <summary>
        /// Set from modDatabase._cnVDB both in the constructor and again in the Load handler, so it
        /// holds the value current when the form loads.
        /// </summary>
        private string _connectionstring;
        public string ConnectionString
        {
            get
            {
                return _connectionstring;
            }

            set
            {
                _connectionstring = value;
            }
        }

        /// <summary>
        /// Key of the row: GetData selects by it and UpdateData's UPDATE targets it. It is
        /// formatted as a bare integer into both statements, and it stays 0 unless the caller sets
        /// ID.
        /// </summary>
        private int _id;
        public int ID
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// This and the following name fields are filled only by GetData from the loaded row;
        /// UpdateData reads the text boxes, not these fields, so edits never flow back into them.
        /// </summary>
        private string _companydisplayname;
        public string CompanyDisplayName
        {
            get
            {
                return _companydisplayname;
            }

            set
            {
                _companydisplayname = value;
            }
        }

        /// <summary>
        /// Shown in a read-only text box and never written by UpdateData, so the server and
        /// database names can only be viewed here.
        /// </summary>
        private string _sqlservername;
        public string SQLSERVERNAME
        {
            get
            {
                return _sqlservername;
            }

            set
            {
                _sqlservername = value;
            }
        }

        private string _databasename;
        public string DATABASENAME
        {
            get
            {
                return _databasename;
            }

            set
            {
                _databasename = value;
            }
        }

        /// <summary>
        /// Also copied into txtConnectionFileName.Tag by GetData; UpdateData compares against the
        /// Tag, not this field.
        /// </summary>
        private string _connectionfilename;
        public string CONNECTIONFILENAME
        {
            get
            {
                return _connectionfilename;
            }

            set
            {
                _connectionfilename = value;
            }
        }

        private string _companyfilename;
        public string COMPANYFILENAME
        {
            get
            {
                return _companyfilename;
            }

            set
            {
                _companyfilename = value;
            }
        }

        private DataTable dtData;

        /// <summary>
        /// Raised by the Cancel button and also at the end of every UpdateData call, whether or not
        /// the update succeeded.
        /// </summary>
        public event CancelClickedEventHandler CancelClicked;
        public delegate void CancelClickedEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised by BtnSave_Click after UpdateData returns true; the owner uses it to close the
        /// dialog.
        /// </summary>
        public event GridDataChangedEventHandler GridDataChanged;
        public delegate void GridDataChangedEventHandler(object sender, GridLoadedEventArgs e);
        /// <summary>
        /// Raised by BtnSave_Click when UpdateData returns false, after the file rename failed, the
        /// Tag was missing or a statement logged an error.
        /// </summary>
        public event SQLRoutineFailedEventHandler SQLRoutineFailed;
        public delegate void SQLRoutineFailedEventHandler(object sender, EventArgs e);


        private void AddEdit_LastUsedConnection_Load(object sender, EventArgs e)
        {
            // The header text uses Telerik's HTML-like markup to set font, colour and size in the
            // label.
            lblHeader.BackColor = modUI.FormHeaderRGB();
            lblHeader.Text = "<html><span><font=Arial><Color=White><size=14>Edit Connection</span></html>";
            _connectionstring = modDatabase._cnVDB;
        }

        private void AddEdit_LastUsedConnection_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both handlers are attached before InitializeComponent; the designer's property setters
        /// wire the button Click handlers as the controls are created.
        /// </summary>
        public AddEdit_LastUsedConnection()
        {
            Load += AddEdit_LastUsedConnection_Load;
            Shown += AddEdit_LastUsedConnection_Shown;

            _connectionstring = modDatabase._cnVDB;
            InitializeComponent();
        }

        /// <summary>
        /// Reads the row for ID into the text boxes. If the table comes back null, the thrown
        /// exception is caught and logged, and the boxes keep their old text. With no rows nothing
        /// changes. If several rows matched, the loop would leave the last row's values.
        /// </summary>
        public void GetData()
        {   // Retrieve data in the form that doesn't have a DB bound edit grid.

            modClassInitization.InitializeVistaDB();
            string strSQL = "";

            try
            {   // Populate the data structure or the Datagridview we are working with.
                //Basics
                {
                    {
                        strSQL = "SELECT  ";
                        strSQL = strSQL + "id ";
                        strSQL = strSQL + ", CompanyName ";
                        strSQL = strSQL + ", SQLServerName ";
                        strSQL = strSQL + ", DatabaseName ";
                        strSQL = strSQL + ", ConnectionFileName ";
                        strSQL = strSQL + ", CompanyFileName  ";
                        strSQL = strSQL + "FROM LastUsedConnection ";
                        strSQL = strSQL + string.Format("WHERE ID = {0} ", ID);
                        // This local table shadows the dtData field, so the field is not filled by
                        // this query.
                        DataTable dtData = modDatabase.oVDB.GetDataTable(strSQL);
                        if (dtData is null)
                        {
                            throw new Exception("dtData Is Nothing" + "\r\n" + strSQL);
                        }

                        foreach (DataRow rowData in dtData.Rows)
                        {
                            {
                                _companydisplayname = rowData["CompanyName"].ToString();
                                txtCompanyName.Text = _companydisplayname;
                                _sqlservername = rowData["SQLServerName"].ToString();
                                txtSQLServerName.Text = _sqlservername;
                                _databasename = rowData["DatabaseName"].ToString();
                                txtDatabaseName.Text = _databasename;
                                _connectionfilename = rowData["ConnectionFileName"].ToString();
                                txtConnectionFileName.Text = _connectionfilename;
                                // The Tag keeps the name as loaded. UpdateData needs it to detect
                                // a rename, and returns false when it is null, so GetData must run
                                // before Save.
                                txtConnectionFileName.Tag = _connectionfilename;
                                _companyfilename = rowData["CompanyFileName"].ToString();
                                txtCompanyFileName.Text = _companyfilename;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
            }
            finally
            {
            }
        }

        public void ClearData()
        {
            try
            {
            }
            catch (Exception ex)
            {
                modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
            }
        }

        private bool ValidateData()
        {
            bool result = true;

            try
            {
            }
            catch (Exception ex)
            {
                modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
            }

            return result;
        }

        /// <summary>
        /// Runs ValidateData, then, only in Edit mode, UpdateData. UpdateData has already raised
        /// CancelClicked and switched the main form's page before either result event here fires.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (ValidateData())
            {   // Adding New Data
                if (EditMode == eEditMode.AddNew)
                {
                }
                else
                {
                    // Execute Edit Plan
                    if (UpdateData())
                    {
                        // Inform that the RadSimpleDialog can be closed.
                        GridDataChanged?.Invoke(this, null);
                    }
                    else
                    {
                        // Execution of SQL produced a validation message
                        SQLRoutineFailed?.Invoke(this, null);
                    }
                }
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Only signals the owner; the form does not close itself.
            CancelClicked?.Invoke(this, null);
        }

        private void btnSave_ScreenTipNeeded(object sender, Telerik.WinControls.ScreenTipNeededEventArgs e)
        {
        }

        private void btnCancel_ScreenTipNeeded(object sender, Telerik.WinControls.ScreenTipNeededEventArgs e)
        {
        }

        /// <summary>
        /// Steps run in a fixed order. It checks the Tag baseline, normalises the .cn suffix,
        /// renames the file if needed, updates the row, rewrites the old file name elsewhere, and
        /// finally notifies the owner. A failed rename returns false before any SQL runs; a failed
        /// SQL step only sets result to false.
        /// </summary>
        private bool UpdateData()
        {
            bool result = true;
            string strSQL = "";
            modClassInitization.InitializeVistaDB();
            // Set only when the file name changed, so the table-wide rewrite runs only after a
            // rename was attempted and did not throw.
            var lReScan = false;
            if (txtConnectionFileName.Tag is null)
                return false;

            // First - if the ConnectionFileName has changed.....Re-Name the SELVETIA Connection File:
            string strConnectionFileLast = txtConnectionFileName.Text.Substring(Math.Max(0, txtConnectionFileName.Text.Length - 3));
            // The last three characters are compared case-sensitively. "acme" becomes "acme.cn",
            // "ab" (Math.Max clamps the start to 0) becomes "ab.cn", and "ACME.CN" becomes
            // "ACME.CN.cn".
            if (Operators.CompareString(strConnectionFileLast, ".cn", false) != 0)
            {
                txtConnectionFileName.Text = txtConnectionFileName.Text + ".cn";
            }

            // The comparison runs after the suffix is added. If the Tag is "acme.cn" and the user
            // typed "acme", the text is now "acme.cn" and no rename happens.
            if (Operators.ConditionalCompareObjectNotEqual(txtConnectionFileName.Text, txtConnectionFileName.Tag, false))
            {
                lReScan = true;
                // Rename the file We have to.
                try
                {
                    // Renames the file in the startup folder. The new name is a bare file name,
                    // not a path. If the rename throws, the error is logged and nothing is updated.
                    SELVETIA.My.MyProject.Computer.FileSystem.RenameFile(System.Windows.Forms.Application.StartupPath + @"\" + Conversions.ToString(txtConnectionFileName.Tag), txtConnectionFileName.Text);
                }
                catch (Exception ex)
                {
                    // Returning here leaves both the database and the file unchanged, and
                    // lReScan's true value is never used.
                    modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
                    return false;
                }
            }

            // Only CompanyName, ConnectionFileName and CompanyFileName are written, each passed
            // through modDatabase.SQLText; server and database names are left as stored.
            try
            {
                // Execute the SQL action.
                strSQL = "UPDATE LastUsedConnection ";
                strSQL = strSQL + "SET ";
                strSQL = strSQL + "CompanyName = " + modDatabase.SQLText(txtCompanyName.Text) + " ";
                strSQL = strSQL + ",ConnectionFileName = " + modDatabase.SQLText(txtConnectionFileName.Text) + " ";
                strSQL = strSQL + ",CompanyFileName = " + modDatabase.SQLText(txtCompanyFileName.Text) + " ";
                strSQL = strSQL + string.Format("WHERE id = {0}", _id);
                modDatabase.oVDB.ExecuteNonQuery(strSQL);


                // Failure is taken from the error count on oVDB, and the logged message reads the
                // first error from oVDB.
                if (modDatabase.oVDB.Errors.Count > 0)
                {
                    // Only the first entry in oVDB.Errors is logged, together with the statement
                    // that was run.
                    modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + modDatabase.oVDB.Errors[0] + "\r\n" + strSQL);
                    result = false;
                }


            }
            catch (Exception ex)
            {
                modLogging.Logger.Log(LogSeverity.Error, MethodBase.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
                result = false;
            }
            finally
            {
            }
            // Runs whenever the file was renamed, even if the UPDATE above set result to false, so
            // the other tables follow the file already renamed on disk.
            if (lReScan)
            {
                // I GOTTA DO THIS CAUSE ALL THOSE OTHER FLIPPIN TABLES HAVE ConnectionFileName in them Fool....UGG...
                string strNewFile = modDatabase.SQLText(txtConnectionFileName.Text ?? "");
                // Both names go through SQLText the same way as in the main UPDATE, so the WHERE
                // clauses match values stored by that path.
                string strOldFile = modDatabase.SQLText(Conversions.ToString(RuntimeHelpers.GetObjectValue(txtConnectionFileName.Tag)) ?? "");
                // The row for ID already holds the new name; this statement catches any other
                // LastUsedConnection rows that still name the old file.
                strSQL = string.Format("UPDATE LastUsedConnection SET ConnectionFileName = {0} WHERE ConnectionFileName = {1}", strNewFile, strOldFile);
                // These statements do not check for errors. The data layer keeps a failing
                // statement's message in oVDB.Errors, and the next statement still runs.
                modDatabase.oVDB.ExecuteNonQuery(strSQL);
                strSQL = string.Format("UPDATE ConnectionToTables SET ConnectionStringFile = {0} WHERE ConnectionStringFile = {1}", strNewFile, strOldFile);
                modDatabase.oVDB.ExecuteNonQuery(strSQL);
                strSQL = string.Format("UPDATE CircularSyncScheduledTimes SET ConnectionFileName = {0} WHERE ConnectionFileName = {1}", strNewFile, strOldFile);
                modDatabase.oVDB.ExecuteNonQuery(strSQL);
                strSQL = string.Format("UPDATE CircularSyncStats SET ConnectionFileName = {0} WHERE ConnectionFileName = {1}", strNewFile, strOldFile);
                modDatabase.oVDB.ExecuteNonQuery(strSQL);
                strSQL = string.Format("UPDATE ConnectionToTables SET ConnectionStringFile = {0} WHERE ConnectionStringFile = {1}", strNewFile, strOldFile);
                modDatabase.oVDB.ExecuteNonQuery(strSQL);
                // The column holding the file name differs by table (ConnectionFileName,
                // ConnectionStringFile or ConnectionString), so a table added to this list needs
                // its own column name checked.
                strSQL = string.Format("UPDATE DaysBackTables SET ConnectionString = {0} WHERE ConnectionString = {1}", strNewFile, strOldFile);
                modDatabase.oVDB.ExecuteNonQuery(strSQL);
                strSQL = string.Format("UPDATE DeepScanDaysBack SET ConnectionString = {0} WHERE ConnectionString = {1}", strNewFile, strOldFile);
                modDatabase.oVDB.ExecuteNonQuery(strSQL);
                strSQL = string.Format("UPDATE EmailAddresses SET ConnectionFileName = {0} WHERE ConnectionFileName = {1}", strNewFile, strOldFile);
                modDatabase.oVDB.ExecuteNonQuery(strSQL);
                strSQL = string.Format("UPDATE Features SET ConnectionString = {0} WHERE ConnectionString = {1}", strNewFile, strOldFile);
                modDatabase.oVDB.ExecuteNonQuery(strSQL);
                strSQL = string.Format("UPDATE OptBackupSchedule SET ConnectionFileName = {0} WHERE ConnectionFileName = {1}", strNewFile, strOldFile);
                modDatabase.oVDB.ExecuteNonQuery(strSQL);
                strSQL = string.Format("UPDATE OptBackupStatus SET ConnectionFileName = {0} WHERE ConnectionFileName = {1}", strNewFile, strOldFile);
                modDatabase.oVDB.ExecuteNonQuery(strSQL);
                strSQL = string.Format("UPDATE OptFileLocations SET ConnectionFileName = {0} WHERE ConnectionFileName = {1}", strNewFile, strOldFile);
                modDatabase.oVDB.ExecuteNonQuery(strSQL);
                strSQL = string.Format("UPDATE PostExecute SET ConnectionString = {0} WHERE ConnectionString = {1}", strNewFile, strOldFile);
                modDatabase.oVDB.ExecuteNonQuery(strSQL);
                strSQL = string.Format("UPDATE RecordCountThreshold SET ConnectionString = {0} WHERE ConnectionString = {1}", strNewFile, strOldFile);
                modDatabase.oVDB.ExecuteNonQuery(strSQL);
                strSQL = string.Format("UPDATE Reports SET ConnectionString = {0} WHERE ConnectionString = {1}", strNewFile, strOldFile);
                modDatabase.oVDB.ExecuteNonQuery(strSQL);
                strSQL = string.Format("UPDATE ScheduledTimes SET ConnectionFileName = {0} WHERE ConnectionFileName = {1}", strNewFile, strOldFile);
                modDatabase.oVDB.ExecuteNonQuery(strSQL);
                strSQL = string.Format("UPDATE Scheduler SET ConnectionFileName = {0} WHERE ConnectionFileName = {1}", strNewFile, strOldFile);
                modDatabase.oVDB.ExecuteNonQuery(strSQL);
                strSQL = string.Format("UPDATE SchedulerOptions SET ConnectionFileName = {0} WHERE ConnectionFileName = {1}", strNewFile, strOldFile);
                modDatabase.oVDB.ExecuteNonQuery(strSQL);
                strSQL = string.Format("UPDATE SMTPSettings SET ConnectionFileName = {0} WHERE ConnectionFileName = {1}", strNewFile, strOldFile);
                modDatabase.oVDB.ExecuteNonQuery(strSQL);
                strSQL = string.Format("UPDATE StandardConnectionString SET ConnectionString = {0} WHERE ConnectionString = {1}", strNewFile, strOldFile);
                modDatabase.oVDB.ExecuteNonQuery(strSQL);
            }
            // Raised on success and failure alike, before the page switch and before BtnSave_Click
            // raises its own result event.
            CancelClicked?.Invoke(this, null);
            // Brings the main form's company sync page to the front after every save attempt that
            // gets this far.
            SELVETIA.My.MyProject.Forms.MainForm.pageViewGlobal.SelectedPage = SELVETIA.My.MyProject.Forms.MainForm.pageCompanySync;
            return result;

        }

        /// <summary>
        /// Lets the user pick a single .qbw file. The path goes into the text box and into
        /// modInstanceInfo.CompanyFileDFQ at once, while the database only gets it when Save runs.
        /// Cancelling the dialog leaves both unchanged.
        /// </summary>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            var CFD = new CommonOpenFileDialog();
            CFD.Title = "Select QuickBooks File";
            CFD.Multiselect = false;
            CFD.IsFolderPicker = false;
            CFD.InitialDirectory = "C:\\";
            CommonOpenFileDialogAddFilter(CFD, "QuickBooks Files", "*.qbw");

            if (CFD.ShowDialog() == CommonFileDialogResult.Ok)
            {
                string strFile = CFD.FileName;
                txtCompanyFileName.Text = strFile;
                modInstanceInfo.CompanyFileDFQ = strFile;
            }
        }

        /// <summary>
        /// Adds one named filter, such as "QuickBooks Files" with "*.qbw", to the dialog's filter
        /// list.
        /// </summary>
        private void CommonOpenFileDialogAddFilter(CommonOpenFileDialog dlg, string filter_title, string filter_value)
        {
            dlg.Filters.Add(new CommonFileDialogFilter(filter_title, filter_value));
        }
    }
}
