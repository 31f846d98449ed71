using BELNELIXSupportWizard;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;

namespace Encryption
{
    public abstract class LoggerImplementation
    {
        public abstract void LogError(string error);
    }

    /// <summary>
    /// Settings, paths and registry helpers shared by the wizard, its run mode, and the logs.
    /// </summary>
    internal static class DriverSetup
    {
        public enum RegistryViewMode { Legacy, Default, Alternate, Extended }

        public static RegistryViewMode RunMode { get; set; }
        public static bool UseCurrentUserHive { get; set; }

        public const string SettingsSubKeyName = "BELNELIXSupportWizard";
        public const string PrimaryDsnName = "BELNELIX Data";
        public const string OptimizerName = "BELNELIX Optimizer";
        public const string OptimizerTablesName = "BELNELIX Optimizer Tables";
        public const string SubKeyRoot = @"SOFTWARE\ODBC\ODBC.INI\";
        public const string DataSourcesKey = @"SOFTWARE\ODBC\ODBC.INI\ODBC Data Sources";
        public const string DriverName = "BELNELIX ODBC Driver";
        public const string DriverRegistryPath = @"SOFTWARE\ODBC\ODBCINST.INI\" + DriverName;
        // Lower case: the scan compares it with RegistryKey.Name, which Mono gives in lower case.
        public const string ProfileKeyName = @"software\belnelix\company";
        public const string PolicyKeyName = @"Software\Policies\BELNELIX";
        public const string DsnConnectionFormat = "DSN={0}";
        public const string PrimaryDsnConnection = "DSN=" + PrimaryDsnName;
        public const string VersionQuery = "SELECT * FROM Version";
        public const string FirewallRuleName = "BELNELIX Support Wizard";
        public const string FirewallProgId = "HNetCfg.FwPolicy2";
        public const string FirewallRuleProgId = "HNetCfg.FWRule";

        /// <summary>
        /// True when the policy value PolicyDisableSystemAccess keeps the user away from the
        /// machine-wide keys; the wizard then works on the current user's hive only.
        /// </summary>
        public static bool IsSystemAccessDisabled()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(PolicyKeyName))
                return key != null && Convert.ToInt32(key.GetValue("PolicyDisableSystemAccess", 0)) != 0;
        }

        public static bool IsRunningAsAdministrator()
        {
            return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
        }

        public static RegistryKey GetRootKey()
        {
            return UseCurrentUserHive ? Registry.CurrentUser : Registry.LocalMachine;
        }

        public static RegistryKey OpenKeyWithView(RegistryHive hive, string name, RegistryKeyPermissionCheck check, RegistryRights rights, RegistryView view)
        {
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, view))
                return baseKey.OpenSubKey(name, check, rights);
        }

        /// <summary>
        /// Runs this program again with the given arguments (the elevated "/setupguru" commands)
        /// and waits for it to end.
        /// </summary>
        public static void RunFromStartupPath(string args)
        {
            ProcessStartInfo info = new ProcessStartInfo(typeof(DriverSetup).Assembly.Location, args) { Verb = "runas", UseShellExecute = false };
            using (Process process = Process.Start(info))
                process.WaitForExit();
        }

        /// <summary>
        /// Carries out a "/setupguru" command: "adddsn DSN FILE" writes the data source for a
        /// company file, "firewall" adds the allow rule for the driver.
        /// </summary>
        public static void DispatchCommand(string[] args)
        {
            string command = args.Length > 1 ? args[1].ToLower() : string.Empty;
            if (command == "adddsn" && args.Length > 3)
            {
                AddDataSource(args[2], args[3]);
            }
            else if (command == "firewall")
            {
                NetFwTypeLib.INetFwPolicy2 policy = (NetFwTypeLib.INetFwPolicy2)System.Activator.CreateInstance(NetFwTypeLib.ComTypes.GetTypeFromProgID(FirewallProgId));
                NetFwTypeLib.INetFwRule rule = (NetFwTypeLib.INetFwRule)System.Activator.CreateInstance(NetFwTypeLib.ComTypes.GetTypeFromProgID(FirewallRuleProgId));
                rule.Name = FirewallRuleName;
                rule.Action = NetFwTypeLib.NET_FW_ACTION_.NET_FW_ACTION_ALLOW;
                rule.Enabled = true;
                policy.Rules.Add(rule);
            }
        }

        private static void AddDataSource(string dsn, string file)
        {
            using (RegistryKey key = GetRootKey().CreateSubKey(SubKeyRoot + dsn))
            {
                key.SetValue("Driver", GetSystemDriverFile());
                key.SetValue("Description", dsn);
                key.SetValue("DFQ", file);
            }
            using (RegistryKey key = GetRootKey().CreateSubKey(DataSourcesKey))
                key.SetValue(dsn, DriverName);
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // unixODBC reads its own file, not the registry: the data source goes there too,
                // on the driver that serves the company file on this machine.
                string userDsnFile = Environment.GetEnvironmentVariable("ODBCINI") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".odbc.ini");
                IniFile odbcIni = new IniFile(Path.GetDirectoryName(userDsnFile), Path.DirectorySeparatorChar + Path.GetFileName(userDsnFile));
                odbcIni.WriteValue(dsn, "Driver", Environment.GetEnvironmentVariable("BELNELIX_ODBC_DRIVER") ?? "SQLite3");
                odbcIni.WriteValue(dsn, "Database", file);
            }
        }

        public static string GetNormalizedProductVersion()
        {
            return Application.ProductVersion.Split('+')[0] + ")";
        }

        /// <summary>
        /// The licence serial comes from the driver's licence library only; without it there is
        /// no serial.
        /// </summary>
        public static string ReadConfigFile()
        {
            try
            {
                return new LicenseNative().GetLicenseSerial(null) ?? string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private static IEnumerable<IPAddress> LocalAddresses()
        {
            return Dns.GetHostAddresses(Dns.GetHostName()).Where(a => a.AddressFamily == AddressFamily.InterNetwork);
        }

        public static string GetLocalIpAddress()
        {
            IPAddress address = LocalAddresses().FirstOrDefault(a => !IPAddress.IsLoopback(a)) ?? LocalAddresses().FirstOrDefault();
            return address == null ? string.Empty : address.ToString();
        }

        public static string GetAllIpAddresses()
        {
            return string.Join(", ", Dns.GetHostAddresses(Dns.GetHostName()).Select(a => a.ToString()));
        }

        public static string GetLogFilePath()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BELNELIX_Support_Wizard");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, "BELNELIX_Support_Wizard_Log.xml");
        }

        /// <summary>
        /// The driver library named by the driver's ODBC registration.
        /// </summary>
        public static string GetSystemDriverFile()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(DriverRegistryPath))
                return key?.GetValue("Driver") as string ?? Path.Combine(Environment.SystemDirectory, "belnelix.dll");
        }

        /// <summary>
        /// Clears what a test set on its result, switch and suggestion controls.
        /// </summary>
        public static void ClearTestResult(Control result, Control toggle, Control suggestion)
        {
            result.Text = string.Empty;
            toggle.BackgroundImage = null;
            suggestion.Text = string.Empty;
            suggestion.Visible = false;
            Application.DoEvents();
        }

        public static void OpenFile(string file)
        {
            try
            {
                Process.Start(file);
            }
            catch (Exception ex)
            {
                Logger.LogExceptionToFile(ex);
            }
        }

        /// <summary>
        /// Replaces the user's profile folder in a message by %USERPROFILE%, so messages and logs
        /// carry no user's folder name.
        /// </summary>
        public static string NormalizePath(string text)
        {
            string profile = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(profile))
                return text;
            return text.Replace(profile, "%USERPROFILE%");
        }

        /// <summary>
        /// The error log: every registered LoggerImplementation gets each entry once logging has
        /// been started (Start()).
        /// </summary>
        public static class Logger
        {
            private static readonly List<LoggerImplementation> loggers = new List<LoggerImplementation>();
            private static NotificationType level = NotificationType.Error;
            private static bool started;

            public static void AddLogger(LoggerImplementation logger) { loggers.Add(logger); }
            public static void SetLevel(NotificationType notificationType) { level = notificationType; }
            public static void Start() { started = true; }

            public static void WriteToLog(string logLevel, string text)
            {
                if (level == NotificationType.Inform)
                    Send(logLevel + ": " + text);
            }

            public static void LogExceptionToFile(Exception ex)
            {
                Send(ex.ToString());
            }

            private static void Send(string text)
            {
                if (!started)
                    return;
                foreach (LoggerImplementation logger in loggers)
                    logger.LogError(NormalizePath(text));
            }
        }

        /// <summary>
        /// The usage log: what the user did and what the report found, sent with the usage report.
        /// Exceptions also go to the error log.
        /// </summary>
        public static class UsageLogger
        {
            public static UsageLog UsageLog { get; } = new UsageLog();

            public static void Write(string page, string text) { Write(page, text, string.Empty); }

            public static void Write(string page, string text, string detail)
            {
                UsageLog.Entries.Add(new UsageEntry { Time = DateTime.Now.ToString("s"), Page = page, Text = NormalizePath(text), Detail = detail });
            }

            public static void WriteDetail(string label, string value)
            {
                UsageLog.Details.Add(new UsageEntry { Time = DateTime.Now.ToString("s"), Page = label, Text = NormalizePath(value) });
            }

            public static void LogException(Exception ex)
            {
                Write(ex.GetType().Name, ex.Message);
                Logger.LogExceptionToFile(ex);
            }
        }
    }
}

namespace BELNELIXSupportWizard
{
    using System.Collections.Generic;
    using System.ComponentModel;

    public enum NotificationType { Error, Inform }

    public enum LogLevelInformation { [Description("Information")] Info }
    public enum LogLevelWarning { [Description("Warning")] Warning }
    public enum LogLevelCritical { [Description("Critical")] Critical }

    internal static class EnumDescription
    {
        public static string GetDescription(this System.Enum value)
        {
            DescriptionAttribute attribute = (DescriptionAttribute)System.Attribute.GetCustomAttribute(value.GetType().GetField(value.ToString()), typeof(DescriptionAttribute));
            return attribute == null ? value.ToString() : attribute.Description;
        }
    }

    public class UsageEntry
    {
        public string Time { get; set; }
        public string Page { get; set; }
        public string Text { get; set; }
        public string Detail { get; set; }
    }

    public class UsageLog
    {
        public List<UsageEntry> Entries { get; set; } = new List<UsageEntry>();
        public List<UsageEntry> Details { get; set; } = new List<UsageEntry>();
    }

    public class VersionDetail
    {
        public string LastVersionCheckDate { get; set; }
        public string LatestVersion { get; set; }
    }

    public class IniSettings
    {
        public enum IniKey { SupportSearchLink }
    }
}
