using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace QRemoteInstallSetup.Tests
{
    // Each job runs QRemoteInstallSetup.exe (Program.Main) under Mono with its registry in a temp folder.
    public class ProgramTests
    {
        readonly string registry = Path.Combine(Path.GetTempPath(), "qremote-" + Guid.NewGuid().ToString("N"));

        string RunAs(string productType, params string[] args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QRemoteInstallSetup.exe");
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            };
            info.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            info.EnvironmentVariables["QREMOTE_PRODUCT_TYPE"] = productType;
            using (var p = Process.Start(info))
            {
                p.StandardInput.Close();
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
                return output;
            }
        }

        string Run(params string[] args) => RunAs("1", args);

        string KeyFolder(string key) => Path.Combine(new[] { registry, "LocalMachine" }.Concat(key.ToLowerInvariant().Split('\\')).ToArray());

        bool KeyExists(string key) => Directory.Exists(KeyFolder(key));

        string Value(string key, string name)
        {
            string file = Path.Combine(KeyFolder(key), "values.xml");
            if (!File.Exists(file)) return null;
            return XDocument.Load(file).Root.Elements("value").Where(v => (string)v.Attribute("name") == name).Select(v => v.Value).FirstOrDefault();
        }

        const string Run_ = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        const string Sources = @"SOFTWARE\ODBC\ODBC.INI\ODBC Data Sources";

        [Fact]
        public void NoArgumentsRunsEveryOfficeFixAndCreatesTheirKeys()
        {
            string output = Run();
            Assert.Contains("Office2013 Done", output);
            Assert.Contains("Office2016 Done", output);
            Assert.Contains("Office ALL Done", output);
            Assert.Contains("Please press any key to exit", output);
            Assert.True(KeyExists(@"SOFTWARE\Microsoft\Office\ClickToRun\REGISTRY\MACHINE\Software\Classes\vdsp"));
            Assert.True(KeyExists(@"SOFTWARE\Classes\vdsp"));
        }

        [Theory]
        [InlineData("office2013fix", "Office2013 Done", @"SOFTWARE\Microsoft\Office\ClickToRun\REGISTRY\MACHINE\Software\Classes\vdsp")]
        [InlineData("office2016fix", "Office2016 Done", @"SOFTWARE\Microsoft\Office\ClickToRun")]
        [InlineData("officeallfix", "Office ALL Done", @"SOFTWARE\Microsoft\Office")]
        public void OfficeFixCreatesItsKeys(string verb, string done, string key)
        {
            Assert.Contains(done, Run(verb));
            Assert.True(KeyExists(key));
        }

        [Fact]
        public void GetOsPrintsTheProductType()
        {
            Assert.Equal("Workstation", RunAs("1", "getos"));
            Assert.Equal("Server", RunAs("3", "getos"));
        }

        [Fact]
        public void AddAndRemoveStartupWriteTheRunValueForTheDriverKey()
        {
            Assert.Contains("AddStartup Completed", Run("pos", "addstartup"));
            Assert.EndsWith(@"Server\QRemoteServer.exe""", Value(Run_, "QRemoteServerPOS"));
            Assert.Contains("Removestartup Completed", Run("pos", "removestartup"));
            Assert.Null(Value(Run_, "QRemoteServerPOS"));
        }

        [Fact]
        public void StartupServerIsAddedOnlyOnAServer()
        {
            Assert.Equal("", RunAs("1", "addstartupserver"));
            Assert.Null(Value(Run_, "QRemoteServer"));
            Assert.Contains("AddStartup Completed", RunAs("3", "addstartupserver"));
            Assert.NotNull(Value(Run_, "QRemoteServer"));
            Assert.Contains("RemoveStartupServer Completed", Run("removestartupserver"));
            Assert.Null(Value(Run_, "QRemoteServer"));
        }

        [Fact]
        public void AddDsnWritesAQRemoteDsnAndRemoveDsnDeletesIt()
        {
            Assert.Contains("AddDNS Completed", Run("adddsn"));
            const string dsn = "QuickBooks Data 64-Bit QRemote";
            Assert.Equal("QRemote for QuickBooks", Value(Sources, dsn));
            Assert.Equal("4500", Value(@"SOFTWARE\ODBC\ODBC.INI\" + dsn, "ServerPort"));
            Assert.Equal("QuickBooks Data", Value(@"SOFTWARE\ODBC\ODBC.INI\" + dsn, "DSN32Bit"));
            Run("removedns");
            Assert.Null(Value(Sources, dsn));
            Assert.False(KeyExists(@"SOFTWARE\ODBC\ODBC.INI\" + dsn));
        }

        [Fact]
        public void DriverDsnsGetTheOptimizerValues()
        {
            Run("qd", "adddns");
            string key = @"SOFTWARE\ODBC\ODBC.INI\QuickBooks Data";
            Assert.Equal("F", Value(key, "OpenMode"));
            Assert.Equal("N", Value(key, "OptimizerAllowDirtyReads"));
            Assert.Equal("No", Value(key, "SyncFromOtherTables"));
            Assert.Equal("C", Value(key, "OptimizerCurrency"));
        }

        [Theory]
        [InlineData("pos", "QuickBooks POS Data 64-Bit", "QRemote for QuickBooks POS")]
        [InlineData("online", "QuickBooks Online Data 64-Bit", "QRemote for QuickBooks Online")]
        [InlineData("qo", "QuickBooks Online Data", "BELNELIX Driver for QuickBooks Online")]
        [InlineData("qp", "QuickBooks POS Data", "BELNELIX Driver for QuickBooks POS")]
        public void ModifierNamesTheDsnAndItsDriver(string modifier, string dsn, string driver)
        {
            Run(modifier, "adddsn");
            Assert.Equal(driver, Value(Sources, dsn));
        }

        [Fact]
        public void ModifierActsOnlyOnTheVerbsAfterIt()
        {
            Run("adddsn", "pos");
            Assert.NotNull(Value(Sources, "QuickBooks Data 64-Bit QRemote"));
            Assert.Null(Value(Sources, "QuickBooks POS Data 64-Bit"));
        }

        [Fact]
        public void InstallAndRemoveDriver()
        {
            Run("qd", "installdriver");
            string key = @"SOFTWARE\ODBC\ODBCINST.INI\BELNELIX Driver for QuickBooks";
            Assert.Equal("1", Value(key, "64Bit"));
            Assert.Equal("1", Value(key, "UsageCount"));
            Assert.Equal("Installed", Value(@"SOFTWARE\ODBC\ODBCINST.INI\ODBC Drivers", "BELNELIX Driver for QuickBooks"));
            Run("qd", "removedriver");
            Assert.False(KeyExists(key));
            Assert.Null(Value(@"SOFTWARE\ODBC\ODBCINST.INI\ODBC Drivers", "BELNELIX Driver for QuickBooks"));
        }

        [Fact]
        public void CustomDsnTakesItsNameAddressAndPort()
        {
            Assert.Contains("AddDNS Completed", Run("addcustomdsn", "dsn=MyDSN", "driver=pos", "ipaddress=127.0.0.1", "port=4600"));
            Assert.Equal("QRemote for QuickBooks POS", Value(Sources, "MyDSN"));
            Assert.Equal("127.0.0.1", Value(@"SOFTWARE\ODBC\ODBC.INI\MyDSN", "ServerName"));
            Assert.Equal("4600", Value(@"SOFTWARE\ODBC\ODBC.INI\MyDSN", "ServerPort"));
            Run("removecustomdsn", "dsn=MyDSN");
            Assert.Null(Value(Sources, "MyDSN"));
        }

        [Fact]
        public void CustomDsnWithoutANameDoesNothing()
        {
            Assert.Equal("", Run("addcustomdsn", "driver=pos"));
            Assert.False(KeyExists(Sources));
        }
    }
}
