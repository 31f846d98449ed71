using System;
using System.Linq;
using Microsoft.Win32;
using System.Net;
using System.Security.AccessControl;
using System.Security.Principal;

namespace QRemoteInstallSetup
{
    class Program
    {
        private static string targetBit = IntPtr.Size == 4 ? "32-Bit" : "64-Bit";
        private static string WindowsSystemFolder = IntPtr.Size == 4 ? Environment.GetFolderPath(Environment.SpecialFolder.SystemX86) : Environment.GetFolderPath(Environment.SpecialFolder.System);

        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length != 0)
            {
                string appendedKey = string.Empty;

                string customDSN = string.Empty;
                string customIP = string.Empty;
                string customPort = string.Empty;

                if (args.Length != 0 && args[0].Contains("customdsn"))
                {
                    for (int i = 0; i < args.Length; i++)
                    {
                        string arg = args[i].ToLower().Replace("\"", "");

                        if (arg == "driver=pos")
                        {
                            appendedKey = "POS";
                        }
                        if (arg == "driver=online")
                        {
                            appendedKey = "Online";
                        }
                        if (arg == "driver=desktop")
                        {
                            appendedKey = "";
                        }
                        if (arg == "driver=qodbcdesktop")
                        {
                            appendedKey = "QODBCDESKTOP";
                        }
                        if (arg == "driver=qodbconline")
                        {
                            appendedKey = "QODBCONLINE";
                        }
                        if (arg == "driver=qodbcpos")
                        {
                            appendedKey = "QODBCPOS";
                        }
                        if (arg.Contains("dsn="))
                        {
                            customDSN = args[i].Replace("\"", "").Replace("dsn=", "");
                            customDSN = customDSN.Replace("\"", "");
                            customDSN = customDSN.Replace("'", "");
                            customDSN = customDSN.Trim();
                        }
                        if (arg.Contains("ip="))
                        {
                            customIP = args[i].Replace("\"", "").Replace("ip=", "");
                            customIP = customIP.Replace("\"", "");
                            customIP = customIP.Replace("'", "");
                            customIP = customIP.Trim();
                        }
                        if (arg.Contains("ipaddress="))
                        {
                            customIP = args[i].Replace("\"", "").Replace("ipaddress=", "");
                            customIP = customIP.Replace("\"", "");
                            customIP = customIP.Replace("'", "");
                            customIP = customIP.Trim();
                        }
                        if (arg.Contains("port="))
                        {
                            customPort = args[i].Replace("\"", "").Replace("port=", "");
                            customPort = customPort.Replace("\"", "");
                            customPort = customPort.Replace("'", "");
                            customPort = customPort.Trim();
                        }
                    }

                    if (!string.IsNullOrEmpty(customDSN))
                    {
                        switch (args[0].ToLower().Trim())
                        {
                            case "addcustomdsn":
                                AddDSN(appendedKey, true, customDSN, customIP, customPort);
                                break;
                            case "removecustomdsn":
                                RemoveDSN(appendedKey, true, customDSN);
                                break;
                        }
                    }
                }
                else
                {
                    foreach (string arg in args)
                    {
                        switch (arg.ToLower())
                        {
                            case "pos":
                                appendedKey = "POS";
                                break;

                            case "online":
                                appendedKey = "Online";
                                break;

                            case "qd":
                                appendedKey = "QODBCDESKTOP";
                                break;

                            case "qo":
                                appendedKey = "QODBCONLINE";
                                break;

                            case "qp":
                                appendedKey = "QODBCPOS";
                                break;

                            case "getos":
                                GetOS();
                                break;

                            case "addstartup":
                                AddStartup(appendedKey);
                                break;

                            case "addstartupserver":
                                AddStartupServer(appendedKey);
                                break;

                            case "removestartup":
                                Removestartup(appendedKey);
                                break;

                            case "removestartupserver":
                                RemoveStartupServer(appendedKey);
                                break;

                            case "adddsn":
                            case "adddns":
                                AddDSN(appendedKey);
                                break;

                            case "removedsn":
                            case "removedns":
                                RemoveDSN(appendedKey);
                                break;

                            case "removedriver":
                                RemoveDriver(appendedKey);
                                break;

                            case "installdriver":
                                InstallDriver(appendedKey);
                                break;

                            case "office2013fix":
                                FixOffice2013(appendedKey);
                                break;

                            case "office2016fix":
                                FixOffice2016(appendedKey);
                                break;

                            case "officeallfix":
                                FixOffice2013(string.Empty);
                                FixOffice2016(string.Empty);
                                FixOfficeRootLevelPermission(appendedKey);
                                break;
                        }
                    }
                }
            }
            else
            {
                try
                {
                    Console.WriteLine(" ");
                    Console.WriteLine("=============================================================");
                    Console.WriteLine("== \"Run As Administrator\" Fix for Office 2013 / 2016 / 365 ==");
                    Console.WriteLine("=============================================================");
                    Console.WriteLine(" ");
                    Console.WriteLine(" ");
                    FixOffice2013(string.Empty);
                    FixOffice2016(string.Empty);
                    FixOfficeRootLevelPermission(string.Empty);
                    Console.WriteLine(" ");
                    Console.WriteLine("_____________________________________________________________");
                    Console.WriteLine(" ");
                    Console.WriteLine(" ");
                    Console.WriteLine("Please press any key to exit");
                    Console.ReadKey();
                }
                catch (Exception)
                {
                }
            }


        }

        #region Install/Remove DRIVER/DSN/Startup

        static private void InstallDriver(string appendedKey)
        {
            try
            {
                string driverName;

                string path = AppDomain.CurrentDomain.BaseDirectory;
                path += "\\QRemote-Driver.dll";
                driverName = GetDriverName(appendedKey, ref path);

                RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\ODBC\\ODBCINST.INI\\" + driverName);

                if (key != null)
                {
                    if (targetBit == "64-Bit")
                    {
                        key.SetValue("64Bit", "1", RegistryValueKind.String);
                    }
                    else
                    {
                        key.SetValue("32Bit", "1", RegistryValueKind.String);
                    }
                    key.SetValue("Driver", path, RegistryValueKind.String);
                    key.SetValue("Setup", path, RegistryValueKind.String);
                    key.SetValue("UsageCount", 1, RegistryValueKind.DWord);

                    key.Close();
                }

                key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\ODBC\\ODBCINST.INI\\ODBC Drivers");

                if (key != null)
                {
                    key.SetValue(driverName, "Installed", RegistryValueKind.String);
                    key.Close();
                    Console.WriteLine("");
                }
            }
            catch (System.UnauthorizedAccessException e)
            {
                Console.WriteLine(" Caught UnauthorizedAccessException: {0}", e.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine(" Caught Exception: {0}", e.Message);
            }
        }

        static private string GetDriverName(string appendedKey, ref string path)
        {
            string driverName;
            switch (appendedKey)
            {
                case "QODBCDESKTOP":
                    driverName = "BELNELIX Driver for QuickBooks";
                    path = WindowsSystemFolder;
                    path = path + (targetBit == "64-Bit" ? "\\fqqb64.dll" : "\\fqqb32.dll");
                    break;

                case "QODBCONLINE":
                    driverName = "BELNELIX Driver for QuickBooks Online";
                    path = WindowsSystemFolder;
                    path = path + (targetBit == "64-Bit" ? "\\FQQBOL64.dll" : "\\FQQBOL32.dll");
                    break;

                case "QODBCPOS":
                    driverName = "BELNELIX Driver for QuickBooks POS";
                    path = WindowsSystemFolder;
                    path = path + (targetBit == "64-Bit" ? "\\fqpos64.dll" : "\\fqpos32.dll");
                    break;

                default:
                    if (appendedKey == "")
                    {
                        driverName = "QRemote for QuickBooks";
                    }
                    else
                    {
                        driverName = "QRemote for QuickBooks " + appendedKey;
                    }
                    break;
            }

            return driverName;
        }

        static private void RemoveDriver(string appendedKey)
        {
            try
            {
                string driverName;
                string path = string.Empty;
                driverName = GetDriverName(appendedKey, ref path);

                RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\ODBC\\ODBCINST.INI");

                if (key != null)
                {
                    key.DeleteSubKey(driverName);
                    key.Close();
                }

                key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\ODBC\\ODBCINST.INI\\ODBC Drivers");

                if (key != null)
                {
                    key.DeleteValue(driverName);
                    key.Close();
                    Console.WriteLine("");
                }
            }
            catch (System.UnauthorizedAccessException e)
            {
                Console.WriteLine(" Caught UnauthorizedAccessException: {0}", e.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine(" Caught Exception: {0}", e.Message);
            }
        }

        static private void GetOS()
        {
            Console.Write(OperatingVersion.GetProductType().ToString());
        }

        static private void RemoveStartupServer(string appendedKey)
        {
            try
            {
                Removestartup(appendedKey);
                Console.WriteLine("RemoveStartupServer Completed");
            }
            catch (Exception e)
            {
                Console.WriteLine(" Caught Exception: {0}", e.Message);
            }
        }

        static private void AddStartupServer(string appendedKey)
        {
            try
            {
                if (OperatingVersion.GetProductType() == OperatingVersion.ServerType.Server)
                {
                    AddStartup(appendedKey);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(" Caught Exception: {0}", e.Message);
            }
        }

        static private void RemoveDSN(string appendedKey)
        {
            RemoveDSN(appendedKey, false, string.Empty);
        }

        static private void RemoveDSN(string appendedKey, bool isCustomDSN, string customDSNName)
        {
            try
            {
                string DSNName = string.Empty;

                if (isCustomDSN)
                {
                    DSNName = customDSNName;
                }
                else
                {
                    DSNName = GenerateDSNName(appendedKey);
                }

                RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\ODBC\\ODBC.INI\\ODBC Data Sources");
                if (key != null)
                {
                    key.DeleteValue(DSNName);
                    key.Close();
                }

                key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\ODBC\\ODBC.INI");
                if (key != null)
                {
                    key.DeleteSubKey(DSNName);
                    key.Close();
                    Console.WriteLine("");
                }
            }
            catch (System.UnauthorizedAccessException e)
            {
                Console.WriteLine(" Caught UnauthorizedAccessException: {0}", e.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine(" Caught Exception: {0}", e.Message);
            }
        }

        static private void Removestartup(string appendedKey)
        {
            try
            {
                RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");

                if (key != null)
                {
                    key.DeleteValue("QRemoteServer" + appendedKey);
                    key.Close();

                    Console.WriteLine("Removestartup Completed");
                }
            }
            catch (System.UnauthorizedAccessException e)
            {
                Console.WriteLine(" Caught UnauthorizedAccessException: {0}", e.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine(" Caught Exception: {0}", e.Message);
            }
        }

        static private void AddDSN(string appendedKey)
        {
            AddDSN(appendedKey, false, string.Empty, string.Empty, string.Empty);
        }

        static private void AddDSN(string appendedKey, bool isCustomDSN, string customDSNName, string customIPAddress, string customPort)
        {
            try
            {
                IPAddress[] ips;
                ips = Dns.GetHostByName(Dns.GetHostName()).AddressList;

                string DSNName = string.Empty;
                string path = AppDomain.CurrentDomain.BaseDirectory;
                path += "\\QRemote-Driver.dll";
                string driverName = GetDriverName(appendedKey, ref path);

                if (isCustomDSN)
                {
                    DSNName = customDSNName;
                }
                else
                {
                    DSNName = GenerateDSNName(appendedKey);
                }

                if (ips.Length != 0)
                {
                    string ipAddress = ips[0].ToString();

                    RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\ODBC\\ODBC.INI\\ODBC Data Sources");

                    if (key != null)
                    {
                        key.SetValue(DSNName, driverName, RegistryValueKind.String);
                        key.Close();

                        Console.WriteLine("AddDNS Name Added");
                    }

                    key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\ODBC\\ODBC.INI\\" + DSNName);

                    if (key != null)
                    {
                        key.SetValue("Driver", path, RegistryValueKind.String);

                        if (driverName.StartsWith("BELNELIX"))
                        {
                            key.SetValue("OptimizerAllowDirtyReads", "N", RegistryValueKind.String);
                            key.SetValue("SyncFromOtherTables", "No", RegistryValueKind.String);
                            key.SetValue("OptimizerSyncAfterUpdate", "No", RegistryValueKind.String);
                            key.SetValue("OptimizerCurrency", "C", RegistryValueKind.String);
                        }

                        if (appendedKey == "QODBCDESKTOP")
                        {
                            key.SetValue("OpenMode", "F", RegistryValueKind.String);
                            key.SetValue("OptimizerDBFolder", "%AppData%\\BELNELIX Driver for QuickBooks\\Optimizer", RegistryValueKind.String);
                        }
                        else if (appendedKey == "QODBCONLINE")
                        {
                            key.SetValue("OptimizerDBFolder", "%AppData%\\BELNELIX Driver for QuickBooks Online\\Optimizer", RegistryValueKind.String);
                            key.SetValue("OptimizerOn", "Yes", RegistryValueKind.String);
                            key.SetValue("IBizOEConnection", "Yes", RegistryValueKind.String);
                        }
                        else if (appendedKey == "QODBCPOS")
                        {
                            key.SetValue("OptimizerDBFolder", "%AppData%\\BELNELIX Driver for QuickBooks POS\\Optimizer", RegistryValueKind.String);
                            key.SetValue("OptimizerOn", "Yes", RegistryValueKind.String);
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(appendedKey))
                            {
                                key.SetValue("DSN32Bit", "QuickBooks Data", RegistryValueKind.String);
                            }
                            else
                            {
                                key.SetValue("DSN32Bit", "QuickBooks " + appendedKey + " Data", RegistryValueKind.String);
                            }

                            key.SetValue("Enckey", "", RegistryValueKind.String);

                            if (!string.IsNullOrEmpty(customIPAddress))
                            {
                                key.SetValue("ServerName", customIPAddress, RegistryValueKind.String);
                            }
                            else
                            {
                                key.SetValue("ServerName", @ipAddress, RegistryValueKind.String);
                            }

                            if (!string.IsNullOrEmpty(customPort))
                            {
                                key.SetValue("ServerPort", customPort, RegistryValueKind.String);
                            }
                            else
                            {
                                key.SetValue("ServerPort", "4500", RegistryValueKind.String);
                            }
                        }

                        key.Close();

                        Console.WriteLine("AddDNS Completed");
                    }
                }
            }
            catch (System.UnauthorizedAccessException e)
            {
                Console.WriteLine(" Caught UnauthorizedAccessException: {0}", e.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine(" Caught Exception: {0}", e.Message);
            }
        }

        static private string GenerateDSNName(string appendedKey)
        {
            string Is64bit = IntPtr.Size == 4 ? "" : "64-Bit";
            string driverName = string.Empty;

            if (string.IsNullOrEmpty(appendedKey))
            {
                driverName = "QuickBooks Data " + Is64bit + " QRemote";
            }
            else
            {
                driverName = "QuickBooks " + appendedKey + " Data " + Is64bit + " QRemote";
            }

            if (driverName.Length > 32) //Build Long DSN name, excedded max character allowed for DSN
            {
                if (string.IsNullOrEmpty(appendedKey))
                {
                    driverName = "QuickBooks Data " + Is64bit + " QRemote";
                }
                else
                {
                    driverName = "QuickBooks " + appendedKey + " Data " + Is64bit;
                }

                if (driverName.Length > 32) //Build short DSN name, excedded max character allowed for DSN
                {
                    if (string.IsNullOrEmpty(appendedKey))
                    {
                        driverName = "QB Data " + Is64bit + " QRemote";
                    }
                    else
                    {
                        driverName = "QB " + appendedKey + " Data " + Is64bit + " QRemote";
                    }
                }
            }

            driverName = driverName.Replace("  ", " ");
            driverName = driverName.Trim();

            switch (appendedKey)
            {
                case "QODBCDESKTOP":
                    driverName = "QuickBooks Data";
                    break;

                case "QODBCONLINE":
                    driverName = "QuickBooks Online Data";
                    break;

                case "QODBCPOS":
                    driverName = "QuickBooks POS Data";
                    break;
            }

            return driverName;
        }

        static private void AddStartup(string appendedKey)
        {
            try
            {
                RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");

                if (key != null)
                {
                    key.SetValue("QRemoteServer" + appendedKey, "\"" + Environment.CurrentDirectory + "\\Server\\QRemoteServer.exe\"");
                    key.Close();

                    Console.WriteLine("AddStartup Completed");
                }
            }
            catch (System.UnauthorizedAccessException e)
            {
                Console.WriteLine(" Caught UnauthorizedAccessException: {0}", e.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine(" Caught Exception: {0}", e.Message);
            }
        }

        #endregion

        #region Fixes
        static private void FixOffice2013(string appendedKey)
        {
            try
            {
                GrantRegistryFullAccess(@"SOFTWARE\Microsoft\Office\ClickToRun\REGISTRY\MACHINE\Software\Classes\vdsp");
                GrantRegistryFullAccess(@"SOFTWARE\Classes\vdsp");

                Console.WriteLine("------------------ Office2013 Done --------------------------");
                Console.WriteLine(" ");
            }
            catch (System.UnauthorizedAccessException e)
            {
                Console.WriteLine("");
                Console.WriteLine("");
                Console.WriteLine("======================= ERROR ======================================");
                Console.WriteLine("============ Please contact your administrator ======================");
                Console.WriteLine(" ");
                Console.WriteLine(" ");
                Console.WriteLine(" Caught UnauthorizedAccessException: {0}", e.Message);
                Console.WriteLine("");
                Console.WriteLine("");
            }
            catch (Exception e)
            {
                Console.WriteLine("");
                Console.WriteLine("");
                Console.WriteLine("======================= ERROR ======================================");
                Console.WriteLine("============ Please contact your administrator ======================");
                Console.WriteLine(" ");
                Console.WriteLine(" ");
                Console.WriteLine(" Caught Exception: {0}", e.Message);
                Console.WriteLine("");
                Console.WriteLine("");
            }
        }

        static private void FixOfficeRootLevelPermission(string appendedKey)
        {
            try
            {
                GrantRegistryFullAccess(@"SOFTWARE\Microsoft\Office");
                GrantRegistryFullAccess(@"SOFTWARE\Classes\vdsp");

                Console.WriteLine("------------------ Office ALL Done --------------------------");
                Console.WriteLine(" ");
            }
            catch (System.UnauthorizedAccessException e)
            {
                Console.WriteLine(" ");
                Console.WriteLine(" ");
                Console.WriteLine("==================== ERROR ==================================");
                Console.WriteLine("=========== Please contact your administrator ===============");
                Console.WriteLine(" ");
                Console.WriteLine(" ");
                Console.WriteLine(" Caught UnauthorizedAccessException: {0}", e.Message);
                Console.WriteLine(" ");
                Console.WriteLine(" ");
            }
            catch (Exception e)
            {
                Console.WriteLine(" ");
                Console.WriteLine(" ");
                Console.WriteLine("==================== ERROR ==================================");
                Console.WriteLine("=========== Please contact your administrator ===============");
                Console.WriteLine(" ");
                Console.WriteLine(" ");
                Console.WriteLine(" Caught Exception: {0}", e.Message);
                Console.WriteLine(" ");
                Console.WriteLine(" ");
            }
        }

        static private void FixOffice2016(string appendedKey)
        {
            try
            {
                GrantRegistryFullAccess(@"SOFTWARE\Microsoft\Office\ClickToRun");
                GrantRegistryFullAccess(@"SOFTWARE\Classes\vdsp");

                Console.WriteLine("------------------ Office2016 Done --------------------------");
                Console.WriteLine(" ");
            }
            catch (System.UnauthorizedAccessException e)
            {
                Console.WriteLine(" ");
                Console.WriteLine(" ");
                Console.WriteLine("==================== ERROR ==================================");
                Console.WriteLine("=========== Please contact your administrator ===============");
                Console.WriteLine(" ");
                Console.WriteLine(" ");
                Console.WriteLine(" Caught UnauthorizedAccessException: {0}", e.Message);
                Console.WriteLine(" ");
                Console.WriteLine(" ");
            }
            catch (Exception e)
            {
                Console.WriteLine(" ");
                Console.WriteLine(" ");
                Console.WriteLine("==================== ERROR ==================================");
                Console.WriteLine("=========== Please contact your administrator ===============");
                Console.WriteLine(" ");
                Console.WriteLine(" ");
                Console.WriteLine(" Caught Exception: {0}", e.Message);
                Console.WriteLine(" ");
                Console.WriteLine(" ");
            }
        }

        static private void GrantRegistryFullAccess(string key)
        {
            try
            {
                // Get everyone account name
                NTAccount account = new SecurityIdentifier(WellKnownSidType.WorldSid, null).Translate(typeof(NTAccount)) as NTAccount;

                // Get key and add full control access rule
                using (RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(key, RegistryKeyPermissionCheck.ReadWriteSubTree))
                {
                    var keyAccessRule = regKey.GetAccessControl();
                    var fullControlAccess = new RegistryAccessRule(account.ToString(), RegistryRights.FullControl,
                                                            InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None,
                                                            AccessControlType.Allow);
                    keyAccessRule.AddAccessRule(fullControlAccess);
                    regKey.SetAccessControl(keyAccessRule);
                }
            }
            catch (System.UnauthorizedAccessException e)
            {
                Console.WriteLine(" Caught UnauthorizedAccessException: {0}", e.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine(" Caught Exception: {0}", e.Message);
            }
        }
        #endregion
    }
}
