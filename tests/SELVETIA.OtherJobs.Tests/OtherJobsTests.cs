using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace SELVETIA.Tests
{
    /// <summary>Optimizer, backup, settings-database and tool jobs, each on its own settings database.</summary>
    public class OtherJobsTests
    {
        private static readonly Assembly App = typeof(MainForm).Assembly;
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        private static dynamic Get(object o, string name)
        {
            Type t = o as Type ?? (o is string s ? App.GetType("SELVETIA." + s, true) : o.GetType());
            object target = o is Type || o is string ? null : o;
            var f = t.GetField(name, Any);
            return f != null ? f.GetValue(target) : t.GetProperty(name, Any).GetValue(target);
        }

        private static void Set(object o, string name, object value)
        {
            Type t = o is string s ? App.GetType("SELVETIA." + s, true) : o.GetType();
            object target = o is string ? null : o;
            var f = t.GetField(name, Any);
            if (f != null) f.SetValue(target, value); else t.GetProperty(name, Any).SetValue(target, value);
        }

        private static object Call(object o, string name, params object[] args)
        {
            Type t = o is string s ? App.GetType("SELVETIA." + s, true) : o.GetType();
            return t.GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o is string ? null : o, args);
        }

        private static void Click(object control, string handler) => Call(control, handler, control, EventArgs.Empty);

        /// <summary>A new folder whose Settings\Settings.db the program makes from Settings.sql; the main form opens on it.</summary>
        private static MainForm Open(out string folder)
        {
            folder = Path.Combine(Path.GetTempPath(), "selv-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "Settings"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings", "Settings.sql"), Path.Combine(folder, "Settings", "Settings.sql"));
            Set("modDatabase", "_cnVDB", Path.Combine(folder, "Settings", "Settings.db"));
            Set("modDatabase", "oVDB", null);
            var forms = App.GetType("SELVETIA.My.MyProject", true).GetProperty("Forms", Any).GetValue(null);
            var main = (MainForm)forms.GetType().GetProperty("MainForm").GetValue(forms);
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>Closes the main form and puts the program back on its own settings database.</summary>
        private static void Done(MainForm main)
        {
            main.Close();
            Set("modDatabase", "_cnVDB", Application.StartupPath + @"\Settings\Settings.db");
            Set("modDatabase", "oVDB", null);
        }

        private static DAL.VistaDB Vdb() => new DAL.VistaDB { ConnectionString = (string)Get("modDatabase", "_cnVDB") };

        /// <summary>
        /// Presses the button with the given text on each modal window as soon as it shows (closes those without one) and
        /// records the captions seen; the message box is answered while it opens, other dialogs at their first message.
        /// </summary>
        private static IDisposable Answer(string button, List<string> seen, Action<Form> before = null)
        {
            Action<Form> answer = f =>
            {
                seen.Add(f.Text);
                before?.Invoke(f);
                var b = All(f).OfType<Button>().FirstOrDefault(x => x.Visible && x.Text.Replace("&", "") == button);
                if (b != null) b.PerformClick(); else f.Close();
            };
            Action sweep = () => Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && f.DialogResult == DialogResult.None).ToList().ForEach(answer);
            var box = Telerik.WinControls.RadMessageBox.Instance;
            EventHandler shown = (s, a) => { if (box.Visible) answer(box); };
            box.VisibleChanged += shown;
            var filter = new Filter { OnMessage = sweep };
            Application.AddMessageFilter(filter);
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, a) => sweep();
            timer.Start();
            // A timer another test class keeps in a static field to close every modal window is paused meanwhile.
            var others = typeof(OtherJobsTests).Assembly.GetTypes().Where(t => t != typeof(OtherJobsTests)).SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Where(x => x.FieldType == typeof(Timer) && !x.DeclaringType.ContainsGenericParameters).Select(x => x.GetValue(null) as Timer).Where(x => x != null && x.Enabled).ToList();
            others.ForEach(x => x.Stop());
            return new Stop(() => { box.VisibleChanged -= shown; Application.RemoveMessageFilter(filter); timer.Dispose(); others.ForEach(x => x.Start()); });
        }

        private sealed class Filter : IMessageFilter
        {
            public Action OnMessage;
            public bool PreFilterMessage(ref Message m) { OnMessage(); return false; }
        }

        private sealed class Stop : IDisposable
        {
            private readonly Action stop;
            public Stop(Action stop) { this.stop = stop; }
            public void Dispose() => stop();
        }

        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        private static void Pump(Func<bool> until, int ms = 5000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!until() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
        }

        /// <summary>A company whose optimizer file is "&lt;folder&gt;/opt/Rock Castle.opt", with a backup folder; made current.</summary>
        private static string OptCompany(MainForm main, string folder, int retention)
        {
            string cn = "srv_Rock" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".cn";
            Directory.CreateDirectory(Path.Combine(folder, "opt"));
            Directory.CreateDirectory(Path.Combine(folder, "backup"));
            File.WriteAllText(Path.Combine(folder, "opt", "Rock Castle.opt"), "optimizer data");
            Vdb().ExecuteNonQuery("INSERT INTO LastUsedConnection (CompanyName, ConnectionFileName, CompanyFileName) VALUES (@p0, @p1, @p2)", "Rock Castle", cn, Path.Combine(folder, "qb", "Rock Castle.qbw"));
            Set("modInstanceInfo", "_CnFileName", cn);
            Set("modInstanceInfo", "_CompanyDisplayName", "Rock Castle");
            Set("modInstanceInfo", "OptFileLocation", Path.Combine(folder, "opt"));
            Set("modInstanceInfo", "OptFileBackupPath", Path.Combine(folder, "backup"));
            Telerik.WinControls.UI.RadDropDownList retain = Get(Get(main, "OptSchedule1"), "cboRetention");
            retain.SelectedIndex = retain.Items.IndexOf(retain.Items.First(x => (string)x.Tag == retention.ToString()));
            return cn;
        }

        [Fact]
        public void OptimizerBackupNow_CopiesTheOptFileAndKeepsOnlyTheRetainedCopies()
        {
            var main = Open(out string folder);
            try
            {
                string cn = OptCompany(main, folder, 2);
                string backup = Path.Combine(folder, "backup");
                foreach (string old in new[] { "202401010900", "202402010900", "202403010900" })
                {
                    File.WriteAllText(Path.Combine(backup, "Rock Castle~" + old + ".opt"), old);
                    Thread.Sleep(30);
                }
                Call(Get("modRibbonBarMaster", "OptGroup"), "OptFileSchedule_Click");
                OptSchedule opt = Get(main, "OptSchedule1");
                // The optimizer folder is saved when picked, the backup folder with Save.
                Click(opt, "btnSaveOptFileSettings_Click");
                Click(opt, "btnSaveOptFileSettings_Click");
                Click(opt, "btnBackupNow_Click");
                Pump(() => !opt.BackupIsRunning);
                var left = Directory.GetFiles(backup).Select(Path.GetFileName).OrderBy(x => x).ToArray();
                string made = left.Last();
                Assert.StartsWith("Rock Castle~" + DateTime.Now.Year, made);
                Assert.Equal(new[] { "Rock Castle~202403010900.opt", made }, left);
                Assert.Equal("optimizer data", File.ReadAllText(Path.Combine(backup, made)));
                var status = Vdb().GetDataTable("SELECT LastBackup FROM OptBackupStatus WHERE ConnectionFileName = '" + cn + "'");
                Assert.Equal(1, status.Rows.Count);
            }
            finally
            {
                Done(main);
            }
        }

        /// <summary>Adds a weekly backup time through the page's controls: today, at the given minute.</summary>
        private static void Schedule(OptSchedule opt, DateTime at)
        {
            Telerik.WinControls.UI.RadCheckedListBox days = Get(opt, "ListWeekDays");
            days.UncheckAllItems();
            days.Items.First(x => x.Text == at.DayOfWeek.ToString()).CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
            Get(opt, "cboHour").Text = (at.Hour % 12 == 0 ? 12 : at.Hour % 12).ToString();
            Get(opt, "cboMinutes").Text = at.ToString("mm");
            ((Telerik.WinControls.UI.RadRadioButton)Get(opt, at.Hour < 12 ? "rbAM" : "rbPM")).IsChecked = true;
            Click(opt, "btnSaveScheduledTime_Click");
        }

        [Fact]
        public void ScheduledBackup_RunsOnTheMinuteOfItsDayAndTimeOnly()
        {
            Pump(() => DateTime.Now.Second < 50, 11000);
            var main = Open(out string folder);
            try
            {
                string cn = OptCompany(main, folder, 5);
                OptSchedule opt = Get(main, "OptSchedule1");
                Click(opt, "btnSaveOptFileSettings_Click");
                Click(opt, "btnSaveOptFileSettings_Click");
                Call(Get("modRibbonBarMaster", "OptGroup"), "OptFileSchedule_Click");
                Timer timer = Get(main, "TimerScheduledBackups");
                Assert.True(timer.Enabled);
                string backup = Path.Combine(folder, "backup");

                Schedule(opt, DateTime.Now.AddMinutes(-1));
                Schedule(opt, DateTime.Now.AddDays(1));
                Call(timer, "OnTick", EventArgs.Empty);
                Pump(() => !opt.BackupIsRunning, 500);
                Assert.Empty(Directory.GetFiles(backup));

                Schedule(opt, DateTime.Now);
                Assert.Equal(3, Vdb().GetDataTable("SELECT id FROM OptBackupSchedule WHERE ConnectionFileName = '" + cn + "'").Rows.Count);
                Call(timer, "OnTick", EventArgs.Empty);
                Pump(() => !opt.BackupIsRunning);
                Assert.Single(Directory.GetFiles(backup));
                Assert.True(timer.Enabled);
            }
            finally
            {
                Done(main);
            }
        }

        /// <summary>A SQL Server database (stand-in) with the given statements run in it, its .cn file in the program folder and its LastUsedConnection row.</summary>
        private static string Company(string server, string db, string sql, List<string> files)
        {
            string cnString = "Data Source=" + server + ";Initial Catalog=" + db + ";Integrated Security=True;";
            new DAL.SQLServer { ConnectionString = "Data Source=" + server + ";Initial Catalog=master;Integrated Security=True;" }.ExecuteNonQuery("CREATE DATABASE " + db);
            var dal = new DAL.SQLServer { ConnectionString = cnString };
            dal.ExecuteNonQuery(sql);
            Assert.Empty(dal.Errors);
            string cn = server + "_" + db + ".cn";
            files.Add(Path.Combine(Application.StartupPath, cn));
            File.WriteAllText(files.Last(), (string)Call("modLicenseCommon", "EncryptConnectionString", cnString));
            Vdb().ExecuteNonQuery("INSERT INTO LastUsedConnection (CompanyName, SQLServerName, DatabaseName, ConnectionFileName) VALUES (@p0, @p1, @p2, @p3)", db, server, db, cn);
            return cn;
        }

        private static void Pick(object dropDown, string cn)
        {
            var items = ((Telerik.WinControls.UI.RadDropDownButtonElement)dropDown).Items.OfType<Telerik.WinControls.UI.RadMenuItem>().ToList();
            items.First(x => x.DescriptionText == cn).PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void DatabaseBackup_CopiesEveryCheckedTableIntoTheTargetAndRemembersTheTarget()
        {
            var main = Open(out string folder);
            var files = new List<string>();
            try
            {
                string server = "backup_" + Guid.NewGuid().ToString("N").Substring(0, 8);
                string tables = "CREATE TABLE Customer (ID INT IDENTITY(1,1) NOT NULL, FullName VARCHAR(100) NULL, Balance DECIMAL(15,2) NULL);"
                    + "CREATE TABLE Invoice (ID INT IDENTITY(1,1) NOT NULL, RefNumber VARCHAR(11) NULL);";
                string source = Company(server, "Rock", tables
                    + "INSERT INTO Customer (FullName, Balance) VALUES ('Abercrombie, Kristy', 12.5), ('Baker, Chris', 0), ('Cook, Brian', 7.25);"
                    + "INSERT INTO Invoice (RefNumber) VALUES ('1001'), ('1002');", files);
                string target = Company(server, "RockCopy", tables + "INSERT INTO Invoice (RefNumber) VALUES ('old');", files);

                Call(Get("modRibbonBarMaster", "SQLGroup"), "DatabaseBackup_Click");
                ucSQLExport page = Get(main, "UcSQLExport1");
                Call(page, "LoadSourceCompaniesDropDown");
                Pick(Get(page, "ButtonElementSourceDatabase"), source);
                Call(page, "LoadTargetCompaniesDropDown");
                Pick(Get(page, "ButtonElementTargetDatabase"), target);
                Telerik.WinControls.UI.RadCheckedListBox list = Get(page, "lvTables");
                Assert.Equal(new[] { "Customer", "Invoice" }, list.Items.Select(x => x.Text).ToArray());
                ((Telerik.WinControls.UI.RadCheckBox)Get(page, "chkCheckUnCheck")).ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                Click(page, "btnExport_Click");

                var copy = new DAL.SQLServer { ConnectionString = "Data Source=" + server + ";Initial Catalog=RockCopy;Integrated Security=True;" };
                Assert.Equal("Abercrombie, Kristy|12.5,Baker, Chris|0,Cook, Brian|7.25", string.Join(",", copy.GetDataTable("SELECT FullName, Balance FROM Customer ORDER BY FullName").Rows.Cast<DataRow>().Select(r => r[0] + "|" + Convert.ToDecimal(r[1]).ToString(System.Globalization.CultureInfo.InvariantCulture))));
                Assert.Equal("1001,1002", string.Join(",", copy.GetDataTable("SELECT RefNumber FROM Invoice ORDER BY RefNumber").Rows.Cast<DataRow>().Select(r => r[0])));
                Assert.Equal(target, Vdb().DBLookup("TargetConnectionFileName", "BackupDB", "ConnectionFileName = '" + source + "'"));
                Telerik.WinControls.UI.RadListView log = Get(page, "RadListView1");
                Assert.Contains(log.Items, x => x.Text == "Copying 3 records from table Customer");
            }
            finally
            {
                files.ForEach(File.Delete);
                Done(main);
            }
        }

        [Fact]
        public void SettingsDatabase_IsUpgradedAtStartAndLosesConnectionsWhoseCnFileIsGone()
        {
            var main = Open(out string folder);
            string kept = "srv_Kept" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".cn";
            string gone = "srv_Gone" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".cn";
            var seen = new List<string>();
            IDisposable answer = null;
            try
            {
                var vdb = Vdb();
                Assert.Equal("18", vdb.DBLookup("Version", "DBInfo", "id=1"));
                vdb.ExecuteNonQuery("INSERT INTO Settings (ConnectionFileName, GetBackOrders) VALUES (@p0, 1)", kept);
                vdb.ExecuteNonQuery("INSERT INTO ScheduledSyncStats (ConnectionFileName, CircularSyncCount) VALUES (@p0, 1)", kept);
                vdb.ExecuteNonQuery("INSERT INTO CircularSyncPauseTime (ConnectionFileName) VALUES (@p0)", kept);
                vdb.ExecuteNonQuery("INSERT INTO CircularSyncStats (ConnectionFileName, LastRunTime) VALUES (@p0, 'now')", kept);
                Assert.Empty(vdb.Errors);
                Assert.Equal("1", vdb.DBLookup("id", "Settings", "ConnectionFileName = '" + kept + "'"));
                Assert.Equal("0", vdb.DBLookup("PauseTime", "CircularSyncPauseTime", "id = 1"));

                File.WriteAllText(Path.Combine(Application.StartupPath, kept), "");
                foreach (string cn in new[] { kept, gone })
                {
                    vdb.ExecuteNonQuery("INSERT INTO LastUsedConnection (CompanyName, ConnectionFileName) VALUES (@p0, @p0)", cn);
                    vdb.ExecuteNonQuery("INSERT INTO OptBackupSchedule (ConnectionFileName, DayValue) VALUES (@p0, 1)", cn);
                    vdb.ExecuteNonQuery("INSERT INTO OptBackupRetention (ConnectionString, RetentionQuantity) VALUES (@p0, 3)", cn);
                }
                answer = Answer("Yes", seen);
                Call("modDatabase", "CleanSettingsDbOfMissingConnectionStrings");
                Assert.Equal(new[] { "Clean up Settings Database?" }, seen);
                foreach (string table in new[] { "LastUsedConnection", "OptBackupSchedule" })
                    Assert.Equal(kept, string.Join(",", vdb.GetDataTable("SELECT ConnectionFileName FROM " + table).Rows.Cast<DataRow>().Select(r => r[0])));
                Assert.Equal(kept, string.Join(",", vdb.GetDataTable("SELECT ConnectionString FROM OptBackupRetention").Rows.Cast<DataRow>().Select(r => r[0])));
            }
            finally
            {
                answer?.Dispose();
                File.Delete(Path.Combine(Application.StartupPath, kept));
                Done(main);
            }
        }

        [Fact]
        public void Tools_FindProcessesListsTheQProcesses_CheckForUpdateRunsTheUpdaterSilently()
        {
            string exe = Path.Combine(Path.GetTempPath(), "qselv" + Guid.NewGuid().ToString("N").Substring(0, 6));
            File.Copy("/bin/sleep", exe);
            var sleeper = System.Diagnostics.Process.Start(exe, "30");
            Pump(() => System.Diagnostics.Process.GetProcessesByName(Path.GetFileName(exe)).Length > 0);
            // Under the test host the program folder is the host's: the updater is put beside it, as installed.
            string updater = Path.Combine(Application.StartupPath, "Updater.exe");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Updater.exe"), updater, true);
            string log = Path.Combine(Application.StartupPath, "Updater.log");
            File.Delete(log);
            var main = Open(out string folder);
            try
            {
                var forms = App.GetType("SELVETIA.My.MyProject", true).GetProperty("Forms", Any).GetValue(null);
                var find = (Form)forms.GetType().GetProperty("FindProcesses").GetValue(forms);
                find.Show();
                Application.DoEvents();
                ListBox list = Get(find, "ListBox1");
                Assert.Contains(Path.GetFileName(exe), list.Items.Cast<string>());
                Assert.All(list.Items.Cast<string>(), x => Assert.StartsWith("Q", x.ToUpperInvariant()));
                find.Close();

                Call("modActualInstaller", "CheckForUpdate");
                Pump(() => File.Exists(log), 20000);
                Assert.Contains("/S", File.ReadAllText(log));

            }
            finally
            {
                sleeper.Kill();
                sleeper.WaitForExit();
                File.Delete(exe);
                File.Delete(updater);
                File.Delete(log);
                Done(main);
            }
        }

        [Fact]
        public void OptimizerFunctions_SendFullSyncPerCheckedTableAndDateSyncForAll()
        {
            var main = Open(out string folder);
            string dfq = Path.Combine(folder, "Rock Castle.qbw");
            using (var cn = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + dfq + ";Version=3;"))
            {
                cn.Open();
                var cmd = cn.CreateCommand();
                cmd.CommandText = "CREATE TABLE Customer (ListID VARCHAR(36) NOT NULL PRIMARY KEY); CREATE TABLE Invoice (TxnID VARCHAR(36) NOT NULL PRIMARY KEY);";
                cmd.ExecuteNonQuery();
            }
            var seen = new List<string>();
            var answer = Answer("Yes", seen);
            try
            {
                var helper = Get("modClassInitization", "oBELNELIXHelper");
                Set(helper, "BELNELIXConnectionString", "Driver={BELNELIX Driver for QuickBooks};DFQ=" + dfq + ";SERVER=BELNELIX;");
                Call(helper, "InitializeBELNELIX", true);
                DAL.BELNELIX driver = Get(helper, "oBELNELIX");
                var tables = Get(main, "UcTableSelection1");
                Set(tables, "_TablesArray", new System.Collections.ArrayList { "Customer", "Invoice" });
                Set(tables, "_TablesCheckedArray", new System.Collections.ArrayList { "Invoice" });
                Call(tables, "PopulateBELNELIXOptFileControls");
                Call(Get("modRibbonBarMaster", "OptGroup"), "OptFileBackup_Click");

                OptFullSync full = Get(main, "OptFullSync1");
                Assert.Equal(new[] { "Invoice" }, ((Telerik.WinControls.UI.RadListView)Get(full, "lvTables")).CheckedItems.Select(x => x.Text));
                Click(full, "btnOptimize_Click");
                Assert.Equal("SP_OPTIMIZEFULLSYNC Invoice", driver.SQLString);

                OptDateSync date = Get(main, "OptDateSync1");
                ((Telerik.WinControls.UI.RadCheckBox)Get(date, "chkOptimizeAll")).ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                Click(date, "btnOptimize_Click");
                Assert.Equal("SP_OPTIMIZEUPDATESYNC ALL", driver.SQLString);
                Assert.Empty(driver.Errors);
                Assert.Equal(new[] { "Confirm Action", "Confirm Action" }, seen);
            }
            finally
            {
                answer.Dispose();
                Done(main);
            }
        }

        /// <summary>Cell texts of the first sheet of an .xlsx, read with the Open XML SDK.</summary>
        private static List<string> Sheet(string file)
        {
            using (var doc = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(file, false))
            {
                var shared = doc.WorkbookPart.SharedStringTablePart?.SharedStringTable.Elements<DocumentFormat.OpenXml.Spreadsheet.SharedStringItem>().Select(x => x.InnerText).ToList();
                var sheet = doc.WorkbookPart.WorksheetParts.First().Worksheet;
                return sheet.Descendants<DocumentFormat.OpenXml.Spreadsheet.Row>().Select(r => string.Join("|", r.Elements<DocumentFormat.OpenXml.Spreadsheet.Cell>().Select(c =>
                    c.DataType?.Value == DocumentFormat.OpenXml.Spreadsheet.CellValues.SharedString ? shared[int.Parse(c.CellValue.Text)] : c.CellValue?.Text ?? c.InnerText))).ToList();
            }
        }

        [Fact]
        public void DatabaseExport_WritesEachCheckedTableToItsOwnXlsxInTheChosenFolder()
        {
            var main = Open(out string folder);
            var files = new List<string>();
            string exportFolder = Path.Combine(folder, "export");
            Directory.CreateDirectory(exportFolder);
            // The folder dialog is answered with the export folder.
            var seen = new List<string>();
            var answer = Answer("OK", seen, f =>
            {
                var dialog = f.GetType().GetFields(Any).Select(x => x.GetValue(f)).OfType<FolderBrowserDialog>().FirstOrDefault();
                if (dialog != null) dialog.SelectedPath = exportFolder;
            });
            try
            {
                string server = "export_" + Guid.NewGuid().ToString("N").Substring(0, 8);
                string source = Company(server, "Rock", "CREATE TABLE Customer (ID INT IDENTITY(1,1) NOT NULL, FullName VARCHAR(100) NULL, Balance DECIMAL(15,2) NULL);"
                    + "CREATE TABLE Invoice (ID INT IDENTITY(1,1) NOT NULL, RefNumber VARCHAR(11) NULL);"
                    + "INSERT INTO Customer (FullName, Balance) VALUES ('Abercrombie, Kristy', 12.5), ('Baker, Chris', 0);"
                    + "INSERT INTO Invoice (RefNumber) VALUES ('1001');", files);
                Call(Get("modRibbonBarMaster", "SQLGroup"), "DatabaseExport_Click");
                ucSQLExcel page = Get(main, "UcSQLExcel1");
                Call(page, "LoadSourceCompaniesDropDown");
                Pick(Get(page, "ButtonElementSourceDatabase"), source);
                Telerik.WinControls.UI.RadCheckedListBox list = Get(page, "lvTables");
                list.Items.First(x => x.Text == "Customer").CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
                Click(page, "btnExport_Click");

                Assert.Equal(new[] { "Customer.xlsx" }, Directory.GetFiles(exportFolder).Select(Path.GetFileName));
                Assert.Equal(new[] { "ID|FullName|Balance", "2|Baker, Chris|0", "1|Abercrombie, Kristy|12.5" }, Sheet(Path.Combine(exportFolder, "Customer.xlsx")));
            }
            finally
            {
                answer.Dispose();
                files.ForEach(File.Delete);
                Done(main);
            }
        }
    }
}
