using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Encryption;
using Microsoft.Win32;
using Xunit;
using static BELNELIXSupportWizard.Tests.Wizard;

namespace BELNELIXSupportWizard.Tests
{
    public class JobTests
    {
        [Fact]
        public void HelpTopicsFallBackToTheBuiltInListAndSearchAddsTheTerm()
        {
            Form(form =>
            {
                Assert.Equal(19, Get<ListView>(form, "resultListView").Items.Count);
                Get<TextBox>(form, "txtResultListViewSolution").Text = "odbc timeout";
                Call(form, "LaunchSupportLink", null, EventArgs.Empty);
                Assert.Contains("odbc timeout", Get<string>(form, "resultListQueryLink"));
            });
        }

        [Fact]
        public void DataViewerRunsTheQueryOnF5()
        {
            string company = Company("viewer");
            Form(form =>
            {
                Get<ComboBox>(form, "comboBoxDataType").SelectedIndex = 1;
                Get<TextBox>(form, "connectionStringTextBox").Text = "Driver=SQLite3;Database=" + company;
                var sql = Get<TextBox>(form, "sqlTextBox");
                sql.Text = "  SELECT * FROM Version ";
                Call(form, "OnQueryKeyDown", sql, new KeyEventArgs(Keys.F5));
                var table = (DataTable)Get<DataGridView>(form, "resultDataGridView").DataSource;
                Assert.Equal("S24-1234", table.Rows.Cast<DataRow>().Single()["LicenseSerialNumber"]);
            });
        }

        [Fact]
        public void CreatesADsnForACompanyFileListsItAndTestsItsConnection()
        {
            string company = Company("Sample Company");
            Form(form =>
            {
                Get<TextBox>(form, "textBoxChooseFile").Text = company;
                Call(form, "ValidateFileSelection", null, new System.ComponentModel.CancelEventArgs());
                Assert.Equal("Sample Company", Get<TextBox>(form, "textBoxDSN").Text);
                Call(form, "SaveDataSourceClick", null, EventArgs.Empty);
                Assert.Equal(RS.strNew_DSN_Created, Get<Label>(form, "labelDSNActionResult").Text);
                using (var key = Registry.LocalMachine.OpenSubKey(DriverSetup.SubKeyRoot + "Sample Company"))
                    Assert.Equal(company, key.GetValue("DFQ"));

                Call(form, "PopulateDsnList");
                Assert.Contains("Sample Company", Get<ComboBox>(form, "cboOptimizerDSNSource").Items.Cast<string>());

                Call(form, "TestDsnConnectionClick", null, EventArgs.Empty);
                Assert.Equal(RS.strBELNELIX_DSN_Connection_Success, Get<Label>(form, "labelDSNActionResult").Text);
                Assert.Equal("S24-1234", Get<string>(form, "BELNELIXLicenseSerialNumber"));
                Assert.Equal(341, Get<int>(form, "BELNELIXBuildNumber"));

                Messages.Clear();
                Call(form, "SaveDataSourceClick", null, EventArgs.Empty);
                Assert.Equal(new[] { RS.strDSN_Already_Exist }, Messages);
            });
        }

        [Fact]
        public void DsnNamesWithReservedCharactersOrMissingPartsAreRefused()
        {
            Form(form =>
            {
                var file = Get<TextBox>(form, "textBoxChooseFile");
                var dsn = Get<TextBox>(form, "textBoxDSN");
                foreach (var c in "&#$%<>?!{}*/=")
                {
                    Messages.Clear();
                    file.Text = "/tmp/x.qbw";
                    dsn.Text = "Bad" + c + "Name";
                    Call(form, "SaveDataSourceClick", null, EventArgs.Empty);
                    Assert.Equal(new[] { RS.strInvalid_DSN_Mesage }, Messages);
                    Assert.Null(Registry.LocalMachine.OpenSubKey(DriverSetup.SubKeyRoot + dsn.Text));
                }
                Messages.Clear();
                dsn.Text = " ";
                Call(form, "SaveDataSourceClick", null, EventArgs.Empty);
                file.Text = "";
                Call(form, "TestDsnConnectionClick", null, EventArgs.Empty);
                Assert.Equal(new[] { RS.strSelect_Provide_DSN, RS.strSelect_BELNELIX_Company_File }, Messages);
            });
        }

        [Fact]
        public void AFailedConnectionShowsTheFailureAndASuggestion()
        {
            Form(form =>
            {
                Get<TextBox>(form, "textBoxChooseFile").Text = "/tmp/none.qbw";
                Get<TextBox>(form, "textBoxDSN").Text = "No Such Source";
                Call(form, "TestDsnConnectionClick", null, EventArgs.Empty);
                Assert.Equal(RS.strBELNELIX_DSN_Connection_Failure, Get<Label>(form, "labelDSNActionResult").Text);
                Assert.True(Shown(Get<RichTextBox>(form, "labelDSNActionSuggestion")));
                Assert.Contains("No Such Source", Get<string>(form, "problemLogging") + Get<Label>(form, "ConnectionStateDetailsLabel").Text);
            });
        }

        [Fact]
        public void FirewallRuleIsAllowedAndABlockingCopyMakesItInvalid()
        {
            Form(form =>
            {
                Call(form, "AllowFirewallClick", null, EventArgs.Empty);
                Assert.NotNull(Get<Button>(form, "EnableButton").BackgroundImage);
                Assert.Null(Get<Button>(form, "DisableButton").BackgroundImage);

                var policy = new NetFwTypeLib.FwPolicy2();
                policy.Rules.Add(new NetFwTypeLib.FwRule { Name = DriverSetup.FirewallRuleName, Action = NetFwTypeLib.NET_FW_ACTION_.NET_FW_ACTION_BLOCK, Enabled = true });
                Call(form, "CheckFirewallRule");
                Assert.Null(Get<Button>(form, "EnableButton").BackgroundImage);
                Assert.NotNull(Get<Button>(form, "DisableButton").BackgroundImage);
                policy.Rules.Remove(DriverSetup.FirewallRuleName);
            });
        }

        [Fact]
        public void VersionChecksCompareInstalledLatestCopiesAndMajorVersion()
        {
            Init();
            string cache = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Quosal\VersionCheck.xml";
            Directory.CreateDirectory(Path.GetDirectoryName(cache));
            string installed = System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(Form1).Assembly.Location).ProductVersion;
            Form(form =>
            {
                var suggestion = Get<RichTextBox>(form, "VersionLabelSuggestion");
                foreach (var latest in new[] { installed, "9.9.9" })
                {
                    File.WriteAllText(cache, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<VersionDetail><LastVersionCheckDate>" + DateTime.Today.ToString("yyyy-MM-dd") + "</LastVersionCheckDate><LatestVersion>" + latest + "</LatestVersion></VersionDetail>");
                    Call(form, "BELNELIXVersionCheck");
                    Assert.Equal(latest != installed, Shown(suggestion));
                }

                var copies = Get<RichTextBox>(form, "MultipleBELNELIXVersionSuggestion");
                var major = Get<RichTextBox>(form, "ODBCMajorVersionSuggestion");
                Call(form, "CountInstalledQuickBooks");
                Call(form, "QuickBooksBelnelixMajorVersionCheck");
                Assert.False(Shown(copies));
                Assert.False(Shown(major));
                foreach (var version in new[] { "33.0", "34.0" })
                    using (var key = Registry.LocalMachine.CreateSubKey(DriverSetup.ProfileKeyName + @"\" + version))
                        key.SetValue("InstallDir", "/opt/company" + version);
                Call(form, "CountInstalledQuickBooks");
                Call(form, "QuickBooksBelnelixMajorVersionCheck");
                Assert.True(Shown(copies));
                Assert.True(Shown(major));
                Registry.LocalMachine.DeleteSubKeyTree(DriverSetup.ProfileKeyName);
                // Version keys without the program don't end the scan before the one that holds it.
                for (int version = 20; version < 34; version++)
                    Registry.LocalMachine.CreateSubKey(DriverSetup.ProfileKeyName + @"\" + version + ".0").Close();
                using (var key = Registry.LocalMachine.CreateSubKey(DriverSetup.ProfileKeyName + @"\34.0"))
                    key.SetValue("InstallDir", "/opt/company34.0");
                Call(form, "QuickBooksBelnelixMajorVersionCheck");
                Assert.True(Shown(major));
                Registry.LocalMachine.DeleteSubKeyTree(DriverSetup.ProfileKeyName);
            });
        }

        [Fact]
        public void LeftoverTraceFilesAreDeletedOnConfirmation()
        {
            Init();
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Gemseek\BELNELIXSupport\ODBCTraceAnalyzerV2.0";
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "16-01.csv"), "x");
            File.WriteAllText(Path.Combine(folder, "other.csv"), "x");
            Form(form =>
            {
                Messages.Clear();
                Call(form, "DeleteLeftoverFiles", null, EventArgs.Empty);
                Assert.Equal(new[] { string.Format(RS.strBELNELIX_Temp, "16-01.csv") }, Messages);
                Assert.Equal(new[] { "other.csv" }, Directory.GetFiles(folder).Select(Path.GetFileName));
                Assert.Equal(string.Format(RS.strProcessing_Cleaned, "16-01.csv"), Get<Label>(form, "autoCleanProcessing").Text);
                Call(form, "DeleteLeftoverFiles", null, EventArgs.Empty);
                Assert.Equal(RS.strNo_Additional_File_Need_Cleaning, Get<Label>(form, "autoCleanProcessing").Text);
            });
        }

        [Fact]
        public void DiagnosticsReportTheDriverAndFinishUploadsTheUsageReport()
        {
            Init();
            string driver = typeof(Form1).Assembly.Location;
            Form(form =>
            {
                var wizard = Get<WizardBase.WizardControl>(form, "wizard");
                wizard.CurrentStepIndex = wizard.WizardSteps.IndexOf(Get<WizardBase.IntermediateStep>(form, "UploadArchiveWizardPage"));
                Assert.Contains(DriverSetup.UsageLogger.UsageLog.Details, d => d.Text.Contains(driver));
                Assert.Contains(DriverSetup.GetLogFilePath(), Get<ListView>(form, "lvFiles").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));

                Get<CheckBox>(form, "cbSendInformation").Checked = true;
                Call(form, "FinishWizard", null, EventArgs.Empty);
            });
            var upload = XDocument.Load(Directory.GetFiles(BELNELIXSupportWizard.com.telberix.support.Service.UploadFolder).Single()).Root;
            Assert.Equal(SystemInformation.ComputerName, (string)upload.Element("computer"));
            var usage = XDocument.Parse((string)upload.Element("usage"));
            Assert.Contains(usage.Descendants("Text"), t => t.Value.Contains(driver));
            Assert.Contains("<lension>", File.ReadAllText(DriverSetup.GetLogFilePath()));
        }

        [Fact]
        public void SqlServerTestShowsItsFailureWhenNoServerAnswers()
        {
            Form(form =>
            {
                Messages.Clear();
                Call(form, "TestConnectionClick", null, EventArgs.Empty);
                Assert.Single(Messages);
                Get<TextBox>(form, "txtServerName").Text = "127.0.0.1,9";
                Get<TextBox>(form, "txtUser").Text = "sa";
                Get<TextBox>(form, "txtPassword").Text = "x";
                Call(form, "TestConnectionClick", null, EventArgs.Empty);
                Assert.True(Shown(Get<RichTextBox>(form, "lblHelpResult")));
                Assert.False(Shown(Get<CheckBox>(form, "cbForce2014Warning")));
            });
        }

        [Fact]
        public void OptimizerRowsAreMarkedAllNoneInvertedClickedAndFlagged()
        {
            Form(form =>
            {
                var grid = Get<DataGridView>(form, "dgvOptimizerFileCurruption");
                foreach (var name in new[] { "Customer", "Invoice", "Item" })
                    grid.Rows.Add(name, false, "", "");
                grid.Rows[1].DefaultCellStyle.BackColor = Color.IndianRed;
                Func<bool[]> ticks = () => grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToBoolean(r.Cells[1].Value)).ToArray();

                Call(form, "SelectAllChecks", null, EventArgs.Empty);
                Assert.Equal(new[] { true, true, true }, ticks());
                Call(form, "ResetFlaggedSelection", null, EventArgs.Empty);
                Assert.Equal(new[] { false, false, false }, ticks());
                Call(form, "ToggleRowCheckOnClick", null, new DataGridViewCellEventArgs(1, 2));
                Call(form, "ToggleRowCheckOnClick", null, new DataGridViewCellEventArgs(0, 0));
                Assert.Equal(new[] { false, false, true }, ticks());
                Call(form, "InvertCheckedRows", null, EventArgs.Empty);
                Assert.Equal(new[] { true, true, false }, ticks());
                Call(form, "ClearAllChecks", null, EventArgs.Empty);
                Call(form, "MarkFlaggedRowsAndApply", null, EventArgs.Empty);
                Assert.Equal(new[] { false, true, false }, ticks());
                Assert.NotEqual(Color.IndianRed, grid.Rows[1].DefaultCellStyle.BackColor);
                Assert.False(Shown(Get<Panel>(form, "pnlOptimizerFileCurruptionGrid")));
            });
        }
    }
}
