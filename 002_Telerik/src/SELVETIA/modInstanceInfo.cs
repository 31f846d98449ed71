/*
 * Holds the active company's settings in static fields and loads them when a company is chosen.
 * InitializeNewCompanyInstance trims its inputs and calls GetInstanceInfo, which reads the local
 * VistaDB tables, decrypts the SQL Server connection and fills the fields. It then calls
 * LoadQuickBooksCompany, which copies the same values into oBELNELIXHelper and MainForm. Several
 * setters and most methods write straight into MainForm controls, so they depend on that form and
 * its child controls. BuildCompanyFileInfo and the two Parse methods only read what
 * GetInstanceInfo has already stored, so they belong after it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
    [StandardModule()]
    internal sealed class modInstanceInfo
    {
        /// <summary>
        /// Text shown on the SQL log size line in BuildCompanyFileInfo. GetLogFileSize fills it
        /// through a ref parameter, but only when it finds a matching database row; otherwise the
        /// text from an earlier load stays.
        /// </summary>
        static string LogFileSizeMessage = "";

        #region CompanyBELNELIXConnectionString

        private static string _CompanyBELNELIXConnectionString = "";

        public static string CompanyBELNELIXConnectionString
        {
            get
            {
                return _CompanyBELNELIXConnectionString;
            }

            set
            {
                _CompanyBELNELIXConnectionString = value;
            }
        }
        #endregion

        #region CompanyID

        private static int _CompanyID = 0;
        public static int CompanyID
        {
            get
            {
                return _CompanyID;
            }

            set
            {
                _CompanyID = value;
            }
        }
        #endregion

        #region CnFileName

        private static string _CnFileName = "";

        internal static string CnFileName
        {
            get
            {
                return _CnFileName;
            }

            set
            {
                _CnFileName = value;
            }
        }
        #endregion

        #region CompanyDisplayName

        private static string _CompanyDisplayName = "";

        internal static string CompanyDisplayName
        {
            get
            {
                return _CompanyDisplayName;
            }

            set
            {
                _CompanyDisplayName = value;
            }
        }
        #endregion

        #region CompanyFileDFQ 

        private static string _CompanyFileDFQ = "";

        internal static string CompanyFileDFQ
        {
            get
            {
                return _CompanyFileDFQ;
            }

            set
            {
                _CompanyFileDFQ = value;
            }
        }

        #endregion

        #region CompanyFilePath

        private static string _CompanyFilePath;

        internal static string CompanyFilePath
        {
            get
            {
                return _CompanyFilePath;
            }

            set
            {
                _CompanyFilePath = value;
            }
        }
        #endregion

        #region CompanyFileNameOnly

        private static string _CompanyFileNameOnly;

        internal static string CompanyFileNameOnly
        {
            get
            {
                return _CompanyFileNameOnly;
            }

            set
            {
                _CompanyFileNameOnly = value;
            }
        }
        #endregion

        #region SQLServerName

        private static string _SQLServerName = "";
        internal static string SQLServerName
        {
            get
            {
                return _SQLServerName;
            }

            set
            {
                _SQLServerName = value;
            }
        }

        #endregion

        #region SQLDatabaseName

        private static string _SQLDatabaseName = "";
        internal static string SQLDatabaseName
        {
            get
            {
                return _SQLDatabaseName;
            }

            set
            {
                _SQLDatabaseName = value;
            }
        }
        #endregion

        #region SQLLogFileSize

        private static double _SQLLogFileSize = 0.0;
        internal static string SQLLogFileSize
        {
            get
            {
                return Conversions.ToString(_SQLLogFileSize);
            }

            set
            {
                _SQLLogFileSize = Conversions.ToDouble(value);
            }
        }
        #endregion

        #region SELVETIAConnection

        private static string _SELVETIAConnection = "";
        internal static string SELVETIAConnection
        {
            get
            {
                return _SELVETIAConnection;
            }

            set
            {
                _SELVETIAConnection = value;
            }
        }
        #endregion

        #region SQLDatabaseConnection

        private static string _SQLDatabaseConnection = "";

        internal static string SQLDatabaseConnection
        {
            get
            {
                return _SQLDatabaseConnection;
            }

            set
            {
                _SQLDatabaseConnection = value;
            }
        }
        #endregion

        #region OptFileLocation

        private static string _OptFileLocation = "";

        internal static string OptFileLocation
        {
            get
            {
                return _OptFileLocation;
            }

            set
            {
                _OptFileLocation = value;
                // Every assignment also updates the schedule page's text box, so the UI follows
                // this value without a separate refresh.
                My.MyProject.Forms.MainForm.OptSchedule1.txtOptFileLocation.Text = _OptFileLocation;
            }
        }
        #endregion

        #region OptFileBackupLocation

        private static string _OptFileBackupLocation = "";

        internal static string OptFileBackupLocation
        {
            get
            {
                return _OptFileBackupLocation;
            }

            set
            {
                _OptFileBackupLocation = value;
                // Mirrors the value into txtBackupLocation, the same box that the
                // OptFileBackupPath and OptFilePath setters also write.
                My.MyProject.Forms.MainForm.OptSchedule1.txtBackupLocation.Text = _OptFileBackupLocation;
            }
        }

        #endregion

        #region OptFileBackupPathID

        private static int _OptFileBackupPathID;

        internal static int OptFileBackupPathID
        {
            get
            {
                return _OptFileBackupPathID;
            }

            set
            {
                _OptFileBackupPathID = value;
            }
        }
        #endregion

        #region OptFileBackupPath

        /// <summary>
        /// Starts empty, so reading OptFileBackupPath before any assignment gives the default.
        /// </summary>
        private static string _OptFileBackupPath = "";

        /// <summary>
        /// Both the getter and the setter fall back to the OPTIMIZER folder under the startup path
        /// when the stored value is empty, so reads never return an empty string. For example,
        /// assigning "" stores StartupPath\OPTIMIZER.
        /// </summary>
        internal static string OptFileBackupPath
        {
            get
            {
                if (_OptFileBackupPath.Length == 0)
                    _OptFileBackupPath = System.Windows.Forms.Application.StartupPath + @"\OPTIMIZER";
                return _OptFileBackupPath.ToString();
            }

            set
            {
                _OptFileBackupPath = value;
                if (_OptFileBackupPath.Length == 0)
                    _OptFileBackupPath = System.Windows.Forms.Application.StartupPath + @"\OPTIMIZER";
                // Three setters write this same box, so whichever of them runs last decides what
                // it shows.
                My.MyProject.Forms.MainForm.OptSchedule1.txtBackupLocation.Text = _OptFileBackupPath;
            }
        }

        #endregion

        #region OptFilePath

        private static string _OptFilePath;

        internal static string OptFilePath
        {
            get
            {
                return _OptFilePath;
            }

            set
            {
                _OptFilePath = value;
                // Only non-empty paths reach the text box. An empty value is stored but leaves the
                // box as it was.
                if (_OptFilePath.Length > 0)
                {
                    My.MyProject.Forms.MainForm.OptSchedule1.txtBackupLocation.Text = _OptFilePath;
                }
            }
        }
        #endregion

        /// <summary>
        /// Both calls receive trimmed values, and the DoEvents between them lets the window repaint
        /// after GetInstanceInfo's UI changes. LoadQuickBooksCompany runs even when GetInstanceInfo
        /// returned early for an empty connection file name or a missing company file.
        /// </summary>
        internal static void InitializeNewCompanyInstance(int CompanyID, string CompanyDisplayName, string ConnectionFileName, string ActiveCompanyDFQ)
        {
            GetInstanceInfo(CompanyID, Strings.Trim(CompanyDisplayName), Strings.Trim(ConnectionFileName), Strings.Trim(ActiveCompanyDFQ));
            Application.DoEvents();
            LoadQuickBooksCompany(CompanyID, Strings.Trim(CompanyDisplayName), Strings.Trim(ConnectionFileName), Strings.Trim(ActiveCompanyDFQ));
        }

        /// <summary>
        /// Wraps the hand-off in the activity form and the CompanyDFQSelecting/CompanyDFQSelected
        /// UI calls. The catch only shows a message box, so the selected state is still restored
        /// and the activity form closed when one of the assignments throws.
        /// </summary>
        internal static void LoadQuickBooksCompany(int CompanyID, string CompanyDisplayName, string ConnectionFileName, string ActiveCompanyDFQ)
        {
            modActivity.SetCurrentActivity("Accessing \r\n" + Strings.Trim(CompanyDisplayName));

            modUI.CompanyDFQSelecting();

            try
            {
                modClassInitization.oBELNELIXHelper.ConnectionFileName = Strings.Trim(ConnectionFileName);
                modClassInitization.oBELNELIXHelper.ActiveCompanyName = CompanyDisplayName;
                modClassInitization.oBELNELIXHelper.CompanyFileDFQ = Strings.Trim(ActiveCompanyDFQ);
                // The trimmed connection file name goes to the helper twice and to the sync
                // control, so all three hold the same name.
                My.MyProject.Forms.MainForm.UsCircularSyncInfo1.ConnectionFileName = Strings.Trim(ConnectionFileName);
                modClassInitization.oBELNELIXHelper.VDBCNFileName = Strings.Trim(ConnectionFileName);
                My.MyProject.Forms.MainForm.Text = "SELVETIA: " + Strings.Trim(CompanyDisplayName);
                My.MyProject.Forms.MainForm.CircularSync1.GetCircularSyncPauseTime();
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly);
            }

            modUI.CompanyDFQSelected();

            modActivity.KillActivityForm();
            Application.DoEvents();
        }

        /// <summary>
        /// Returns at once, changing nothing, when the connection file name is null or empty.
        /// Otherwise it stores the four inputs and checks the company file on disk. If the file
        /// exists, it reads the LastUsedConnection and OptFileLocations rows keyed by the
        /// connection file name and then refreshes the dependent UI.
        /// </summary>
        internal static void GetInstanceInfo(int CompanyID, string CompanyDisplayName, string CnFileName, string CompanyFileDFQ)
        {
            if (string.IsNullOrEmpty(CnFileName))
                return;
            _CompanyDisplayName = CompanyDisplayName;
            _CnFileName = CnFileName;
            _CompanyID = CompanyID;
            _CompanyFileDFQ = CompanyFileDFQ;
            // Called before any query on modDatabase.oVDB below.
            modClassInitization.InitializeVistaDB();
            if (!File.Exists(_CompanyFileDFQ))
            {
                // From here on, CompanyFileDFQ holds this message instead of a path, and the SQL,
                // Opt file and UI loading in the else branch is skipped.
                _CompanyFileDFQ = "QB Company File Not Found";
                Interaction.MsgBox(_CompanyFileDFQ, MsgBoxStyle.OkOnly);
            }
            else
            {
                // SQLText prepares the connection file name for the WHERE clause. If several rows
                // match, each pass overwrites the fields, so the last row wins. With no rows, the
                // server fields keep their previous values and no SQL connection is set up.
                string SQL = "SELECT SELVETIAConnection, SQLServerName, DatabaseName FROM LastUsedConnection WHERE ConnectionFileName = " + modDatabase.SQLText(_CnFileName);
				var DT = modDatabase.oVDB.GetDataTable(SQL);

                try
                {
                    foreach (System.Data.DataRow DR in DT.Rows)
                    {
                        _SQLServerName = DR["SQLServerName"].ToString();
                        modClassInitization.oBELNELIXHelper.SQLServerName = _SQLServerName;
                        _SQLDatabaseName = DR["DatabaseName"].ToString();
                        modClassInitization.oBELNELIXHelper.SQLDatabaseName = _SQLDatabaseName;
                        // There are two encrypted sources: the stored SELVETIAConnection column
                        // fills _SELVETIAConnection, while _cnSQL comes from the connection file
                        // beside the executable.
                        _SELVETIAConnection = modLicenseCommon.DecryptConnectionString(DR["SELVETIAConnection"].ToString());
                        // For example, a CnFileName of "Main.cn" gives StartupPath\Main.cn.
                        string lcFileName = Application.StartupPath + "\\" + _CnFileName;
						My.MyProject.Forms.MainForm.lblCNFileName.Text = "CN File: " + _CnFileName;
						modDatabase._cnSQL = modLicenseCommon.DecryptConnectionString(modTextFiles.ReadFile(lcFileName));
                        // The decrypted string is stored in _cnSQL and oSQL is cleared before
                        // InitializeSQLServer(true) runs, so that call starts without the previous
                        // company's server object.
                        modDatabase.oSQL = null;
                        modDatabase.InitializeSQLServer(true);
                        // Uses SQLDatabaseName, set just above, and fills LogFileSizeMessage for
                        // BuildCompanyFileInfo.
                        double fLogFileSize = modLogFileTruncate.GetLogFileSize(SQLDatabaseName, ref LogFileSizeMessage);
                    }
                }
                catch (Exception ex)
                {
                    // Logs the method signature with the full exception text, then shows only the
                    // message to the user.
                    modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, System.Reflection.MethodInfo.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
                    Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly);
                }

                // This runs even when the SQL Server block above failed, because that block
                // catches its exceptions.
                SQL = "SELECT OptFileLocation, OptFileBackupLocation FROM OptFileLocations WHERE ConnectionFileName = " + modDatabase.SQLText(_CnFileName);
                DT = modDatabase.oVDB.GetDataTable(SQL);
                foreach (System.Data.DataRow DR in DT.Rows)
                {
                    // Assigned through the properties rather than the fields, so the schedule
                    // page's text boxes update too. The last matching row wins.
                    OptFileLocation = DR["OptFileLocation"].ToString();
                    OptFileBackupLocation = DR["OptFileBackupLocation"].ToString();
                }

                // Both parse steps depend on values loaded just above: the company file path and
                // the backup path.
                ParseCompanyFileName();
                ParseOptFilePath();

                My.MyProject.Forms.MainForm.OptSchedule1.LoadRetentionCombo();
                BuildCompanyFileInfo();
                My.MyProject.Forms.MainForm.UcSync1.lblHeader.Text = string.Format("<html><span><font=Arial><Color=White><size=18>SELVETIA Synchronization {0}</span><span></html>", _CompanyDisplayName);
                My.MyProject.Forms.MainForm.OptSchedule1.lblSelectOptFileLocation.Text = string.Format("Select Opt File Location For {0}", _CompanyDisplayName);
                Application.DoEvents();


            }
        }

        /// <summary>
        /// Rebuilds the info list from the stored fields. It clears the list first so repeated
        /// calls do not append duplicates, and the order of the Add calls fixes the display order.
        /// Errors are only logged.
        /// </summary>
        internal static void BuildCompanyFileInfo()
        {

            try
            {
                My.MyProject.Forms.MainForm.CompanyFileInfo1.lvInstanceInfo.Items.Clear();
                My.MyProject.Forms.MainForm.CompanyFileInfo1.lvInstanceInfo.Items.Add("Company Name: " + _CompanyDisplayName);
                My.MyProject.Forms.MainForm.CompanyFileInfo1.lvInstanceInfo.Items.Add("Connection File: " + _CnFileName);
                My.MyProject.Forms.MainForm.CompanyFileInfo1.lvInstanceInfo.Items.Add("SQL Server Instance: " + _SQLServerName);
                My.MyProject.Forms.MainForm.CompanyFileInfo1.lvInstanceInfo.Items.Add("SQL Database: " + _SQLDatabaseName);
                My.MyProject.Forms.MainForm.CompanyFileInfo1.lvInstanceInfo.Items.Add("SQL Log File Size: " + LogFileSizeMessage);
                My.MyProject.Forms.MainForm.CompanyFileInfo1.lvInstanceInfo.Items.Add("QB Company File: " + _CompanyFileDFQ);
                My.MyProject.Forms.MainForm.CompanyFileInfo1.lvInstanceInfo.Items.Add("Optimizer File Location: " + _OptFileLocation);
                My.MyProject.Forms.MainForm.CompanyFileInfo1.lvInstanceInfo.Items.Add("Optimizer File Backup Location: " + _OptFileBackupLocation);
            }
            catch (Exception ex)
            {
                modLogging.Logger.Log(BitFactory.Logging.LogSeverity.Error, System.Reflection.MethodInfo.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
            }
        }

        /// <summary>
        /// Splits CompanyFileDFQ into a directory and a file name; for example, C:\Data\Company.dfq
        /// gives C:\Data and Company.dfq. An empty value leaves both fields unchanged.
        /// </summary>
        internal static void ParseCompanyFileName()
        {
            if (string.IsNullOrEmpty(CompanyFileDFQ))
                return;
            var FileInfo = My.MyProject.Computer.FileSystem.GetFileInfo(CompanyFileDFQ);
            _CompanyFilePath = FileInfo.DirectoryName;
            _CompanyFileNameOnly = FileInfo.Name;
            string FullFileName = My.MyProject.Computer.FileSystem.CombinePath(_CompanyFilePath, _CompanyFileNameOnly);
        }

        /// <summary>
        /// Sets OptFilePath to the parent folder of OptFileBackupPath, so StartupPath\OPTIMIZER
        /// gives StartupPath. The assignment goes through the OptFilePath setter, which also shows
        /// a non-empty result in txtBackupLocation.
        /// </summary>
        internal static void ParseOptFilePath()
        {
            if (string.IsNullOrEmpty(OptFileBackupPath))
                return;
            var FileInfo = My.MyProject.Computer.FileSystem.GetFileInfo(OptFileBackupPath);
            OptFilePath = FileInfo.DirectoryName;
        }

        internal static void PrepareControlsForSync()
        {
        }
    }
}
