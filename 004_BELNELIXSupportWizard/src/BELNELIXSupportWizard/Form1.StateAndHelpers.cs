using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Encryption;
using Localization;
using Microsoft.Win32;
using WizardBase;
using BELNELIXSupportWizard.Properties;

namespace BELNELIXSupportWizard
{
    public partial class Form1 : Form
    {
        #region state
        OdbcConnection conn1;
        int BELNELIXBuildNumber = -1;
        string BELNELIXLicenseSerialNumber = string.Empty;
        string BELNELIXLicenseSerialNumberFromDLL = string.Empty;
        VersionDetail versionDetail = new VersionDetail();
        List<string> driverFiles = new List<string>();
        ListViewItem.ListViewSubItem currentSubItem;
        string driveSerial = string.Empty;
        bool registered;
        bool offlineMode;
        bool isQRemoteRunning;
        string qRemoteOwnerName = string.Empty;
        string filePath = string.Empty;
        string problemLogging = string.Empty;
        string belnelixAccessResults = string.Empty;
        string strCheckForTableColumnCorruption = string.Empty;
        string strSelectedDsn = string.Empty;
        string strInstallPath = AppDomain.CurrentDomain.BaseDirectory;
        string remoteInstallPath = AppDomain.CurrentDomain.BaseDirectory;
        string registryPath = DriverSetup.ProfileKeyName;
        string resultListQueryLink = string.Empty;
        string resultListQueryLinkFallback = SupportSite + "search?q=";
        string supportSearchLink = string.Empty;
        string supportSearchLinkFallback = SupportSite + "search?q={0}";
        Point tabOdbcDriverToolKitPos = new Point(3, 41);
        int tableHeightButtonX;

        const string SupportSite = "https://support.telberix.com/";
        const string EmptyText = "";
        const string LatestVersionMarker = "Latest version";
        const string LineBreak = "\r\n";
        const string QuickBooksDriverPart = "Driver={QuickBooks ODBC Driver}";
        const string VersionPageUrl = SupportSite + "version/";
        const string DownloadPageUrl = SupportSite + "download/";
        const string VersionQueryPart = "?version=";
        const string Dsn64Suffix = " 64";
        const string list20 = "Product";
        const string list21 = "LicenseSerialNumber";
        const string list22 = "BuildNumber";
        const string list23 = list22;
        const string list24 = list20;
        const string list25 = "Serial:";
        const string titleSeparator = " - ";
        const string AddDsnCommandFormat = "/setupguru adddsn \"{0}\" \"{1}\"";
        const string sqlConnectionFormat = "Server={0};User Id={1};Password={2};";
        const string databasesQuery = "SELECT name FROM sys.databases ORDER BY name";
        const string databasesWithTableQuery = "SELECT name FROM sys.databases WHERE HAS_DBACCESS(name) = 1 ORDER BY name";
        const string databaseNameColumn = "name";
        #endregion

        [DllImport("kernel32", CharSet = CharSet.Auto, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        static extern bool GlobalMemoryStatusEx([In, Out] MemoryStatus lpBuffer);

        string Base64Encode(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text ?? string.Empty));
        }

        string GetDateTime()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// The key that signs one upload: a hash of the upload time and this computer.
        /// </summary>
        string BuildUploadKey(string dateTime)
        {
            using (var sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(dateTime + SystemInformation.ComputerName + DriverSetup.SettingsSubKeyName)));
        }

        com.telberix.support.Service CreateReportService()
        {
            return new com.telberix.support.Service();
        }

        string DescribeStep(WizardStep step)
        {
            return step.Name + " " + step.Title;
        }

        void InitializeWelcomeStep()
        {
            wizard.WizardSteps.Insert(0, welcomeWizardPage);
            wizard.CurrentStepIndex = 0;
            PopulateSectionNames();
        }

        void PopulateFileList()
        {
            lvFiles.Items.Clear();
            AddFileItem(StringTable.GetString589(), DriverSetup.GetLogFilePath());
        }

        /// <summary>
        /// Counts the ready drives for the usage log; the system drive's size marks this computer
        /// in the upload.
        /// </summary>
        void CountDevices()
        {
            var drives = DriveInfo.GetDrives().Where(d => d.IsReady).ToList();
            DriverSetup.UsageLogger.WriteDetail("Drives", drives.Count.ToString());
            if (drives.Count > 0)
                driveSerial = drives[0].TotalSize.ToString("X");
        }

        void EnableOfflineMode(object sender, EventArgs e)
        {
            cbSendInformation.Checked = false;
            cbSendInformation.Enabled = false;
            wizard.WizardSteps.Remove(chatWizardPage);
        }

        void CollectDriverFiles()
        {
            driverFiles = new List<string>();
            using (var key = Registry.LocalMachine.OpenSubKey(DriverSetup.DriverRegistryPath))
                if (key != null)
                    foreach (var name in new[] { "Driver", "Setup" })
                        if (key.GetValue(name) is string file && !driverFiles.Contains(file))
                            driverFiles.Add(file);
        }

        string ReadSettingValue(string key, string section)
        {
            return new IniFile().ReadValue(section, key);
        }

        IEnumerable<string> GetUserDSN(RegistryHive hive, RegistryView view)
        {
            using (var baseKey = RegistryKey.OpenBaseKey(hive, view))
            using (var key = baseKey.OpenSubKey(DriverSetup.DataSourcesKey))
                return key == null ? new string[0] : key.GetValueNames();
        }

        /// <summary>
        /// A version key of the company program holds the driver when it names its install folder.
        /// </summary>
        bool DetectDriverNameAndVersion(RegistryKey key)
        {
            return !string.IsNullOrEmpty(key.GetValue("InstallDir") as string);
        }

        int GetNumberOfDatabasesInstalled()
        {
            var versions = new HashSet<string>();
            foreach (var view in new[] { RegistryView.Registry32, RegistryView.Registry64 })
                using (var key = DriverSetup.OpenKeyWithView(RegistryHive.LocalMachine, DriverSetup.ProfileKeyName, RegistryKeyPermissionCheck.ReadSubTree, System.Security.AccessControl.RegistryRights.ExecuteKey, view))
                    if (key != null)
                        foreach (var name in key.GetSubKeyNames())
                            using (var sub = key.OpenSubKey(name))
                                if (DetectDriverNameAndVersion(sub))
                                    versions.Add(name);
            return versions.Count;
        }

        /// <summary>
        /// The build is the last part of the version text: "5.0.0.341" gives 341.
        /// </summary>
        int ConvertComVersionToIntFormat(string version)
        {
            return ToInt(version.Split('.').Last());
        }

        int ToInt(string text)
        {
            int value;
            return int.TryParse(text.Trim(), out value) ? value : -1;
        }

        void SetCheckResult(bool passed, Control result, Control suggestion)
        {
            result.BackgroundImage = passed ? Resources.toggle_button_small2 : Resources._45disablebutton;
            suggestion.Visible = !passed;
        }

        void SetBELNELIXProductVersionAndDateResult(bool passed, Control result, Control suggestion)
        {
            SetCheckResult(passed, result, suggestion);
        }

        void SetInstalledBELNELIXCountResult(bool passed, Control result, Control suggestion)
        {
            SetCheckResult(passed, result, suggestion);
        }

        void SetBELNELIXMajorVersionResult(bool passed, Control result, Control suggestion)
        {
            SetCheckResult(passed, result, suggestion);
        }

        void FireWallModifySettings(bool allowed, Button enableButton, Button disableButton)
        {
            enableButton.BackgroundImage = allowed ? Resources.toggle_button_small2 : null;
            disableButton.BackgroundImage = allowed ? null : Resources._45disablebutton;
        }

        void EnableDisableButtonControl(bool enable, Control first, Control second)
        {
            first.Enabled = enable;
            second.Enabled = enable;
        }

        /// <summary>
        /// Runs the check statement the data source gave (strCheckForTableColumnCorruption) and
        /// lists its rows: table name and status; a row with a status is shown red.
        /// </summary>
        void CheckOptimizerFileCorruptionCheck(string connection, Control result, Control detail)
        {
            dgvOptimizerFileCurruption.Rows.Clear();
            OpenOdbcConnection(connection, pnlOdbcConnectionStatus);
            var table = new DataTable();
            using (var cmd = new OdbcCommand(strCheckForTableColumnCorruption, conn1))
            using (var reader = cmd.ExecuteReader())
                table.Load(reader);
            foreach (DataRow row in table.Rows)
            {
                var status = table.Columns.Count > 1 ? row[1].ToString() : string.Empty;
                int i = dgvOptimizerFileCurruption.Rows.Add(row[0].ToString(), false, status, string.Empty);
                if (!string.IsNullOrWhiteSpace(status))
                    dgvOptimizerFileCurruption.Rows[i].DefaultCellStyle.BackColor = Color.IndianRed;
            }
            result.Text = table.Rows.Count.ToString();
            detail.Visible = dgvOptimizerFileCurruption.Rows.Cast<DataGridViewRow>().Any(r => r.DefaultCellStyle.BackColor == Color.IndianRed);
            CloseOdbcConnection();
        }

        void ExecuteOptimizerQuery(string sql, Control result, Control warning)
        {
            try
            {
                OpenOdbcConnection(string.Format(DriverSetup.DsnConnectionFormat, cboOptimizerDSNSource.Text), pnlOdbcConnectionStatus);
                var table = new DataTable();
                using (var cmd = new OdbcCommand(sql, conn1))
                using (var reader = cmd.ExecuteReader())
                    table.Load(reader);
                result.Text = string.Join(Environment.NewLine, table.Rows.Cast<DataRow>().Select(r => string.Join("; ", r.ItemArray)));
                warning.Visible = false;
                CloseOdbcConnection();
            }
            catch (Exception ex)
            {
                result.Text = DriverSetup.NormalizePath(ex.Message);
                warning.Visible = true;
                DriverSetup.Logger.LogExceptionToFile(ex);
            }
        }

        /// <summary>
        /// The ticked rows are taken as repaired: they lose their mark and are logged.
        /// </summary>
        void btnApplyImmediately_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvOptimizerFileCurruption.Rows)
            {
                if (Convert.ToBoolean(row.Cells[StringTable.GetString704()].Value))
                {
                    DriverSetup.Logger.WriteToLog(StringTable.StringAt904(), Convert.ToString(row.Cells[StringTable.GetString702()].Value));
                    row.DefaultCellStyle.BackColor = Color.Empty;
                }
            }
        }

        void btnHideInconsistenceTable_Click(object sender, EventArgs e)
        {
            pnlOptimizerFileCurruptionGrid.Visible = false;
        }

        void btnRefreshResults_Click(object sender, EventArgs e)
        {
            RunOptimizerFileCheck(sender, e);
        }

        void btnRunSecondary_Click(object sender, EventArgs e)
        {
            CountFlaggedRows();
        }

        void SelectAllChecks(object sender, EventArgs e)
        {
            SetAllChecked(true);
        }

        /// <summary>
        /// The checks of the checklist run when their step comes up.
        /// </summary>
        void OnChecklistStepChanged(object sender, EventArgs e)
        {
            var step = tbVersionCheck.WizardSteps[tbVersionCheck.CurrentStepIndex];
            if (step == firstFirewallStep)
                CheckFirewallRule();
            else if (step == firstChecklisttab)
            {
                BELNELIXVersionCheck();
                CountInstalledQuickBooks();
                QuickBooksBelnelixMajorVersionCheck();
            }
        }
    }
}
