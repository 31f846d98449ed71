using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

namespace SELVETIA.Tests
{
    public class DataJobsTests
    {
        private static readonly List<string> Seen = new List<string>();

        /// <summary>The program's folder is the test host's: the settings schema and the QuickBooks stand-in go there as the program ships them.</summary>
        static DataJobsTests()
        {
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Settings"));
            if (!File.Exists(Path.Combine(Application.StartupPath, "Settings", "Settings.db")))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings", "Settings.sql"), Path.Combine(Application.StartupPath, "Settings", "Settings.sql"), true);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QBW32.exe"), Path.Combine(Application.StartupPath, "QBW32.exe"), true);
        }

        private static MainForm Main()
        {
            var forms = typeof(MainForm).Assembly.GetType("SELVETIA.My.MyProject", true).GetProperty("Forms", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            return (MainForm)forms.GetType().GetProperty("MainForm").GetValue(forms);
        }

        /// <summary>A sample QuickBooks company file (the stand-in driver's SQLite file) in a new folder.</summary>
        private static string SampleCompany(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string dfq = Path.Combine(folder, "Sample.qbw");
            using (var cn = new SqliteConnection("Data Source=" + dfq + ";Version=3;"))
            {
                cn.Open();
                var cmd = cn.CreateCommand();
                cmd.CommandText = "CREATE TABLE Company (CompanyName VARCHAR(41) NOT NULL);"
                    + "CREATE TABLE Customer (ListID VARCHAR(36) NOT NULL PRIMARY KEY, FullName VARCHAR(209), TimeModified TIMESTAMP, Balance DECIMAL(15,2));"
                    + "CREATE TABLE Invoice (TxnID VARCHAR(36) NOT NULL PRIMARY KEY, RefNumber VARCHAR(11), CustomerRefFullName VARCHAR(209), TxnDate DATE, TimeModified TIMESTAMP, Subtotal DECIMAL(15,2), IsPaid BIT);"
                    + "INSERT INTO Company VALUES ('" + name + "');"
                    + "INSERT INTO Customer VALUES ('80-1', 'Abercrombie, Kristy', '2024-01-01 10:00:00', 12.5);"
                    + "INSERT INTO Invoice VALUES ('1-100', '1001', 'Abercrombie, Kristy', '2024-01-01', '2024-01-01 10:00:00', 12.50, 0);";
                cmd.ExecuteNonQuery();
            }
            return dfq;
        }

        /// <summary>Answers the program's modal windows: the file dialog gets the company file, message boxes their first button.
        /// The topmost one is answered after the tick, so that a window the answer opens gets the next tick.</summary>
        private static string CompanyFile;

        private static Timer Answer(string except = null)
        {
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, a) =>
            {
                var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && x.GetType().Name != except);
                f?.BeginInvoke(new Action(() => AnswerForm(f)));
            };
            timer.Start();
            return timer;
        }

        private static void AnswerForm(Form f)
        {
            if (!f.Visible) return;
            Seen.Add(f.GetType().FullName + ": " + f.Text);
            var open = All(f).OfType<Button>().FirstOrDefault(b => b.Text == "Open");
            if (f.Controls["radButton1"] is Button ok) ok.PerformClick();
            else if (open != null && CompanyFile != null)
            {
                All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = CompanyFile;
                open.PerformClick();
            }
            else f.Close();
        }

        private static readonly Assembly App = typeof(MainForm).Assembly;
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Field or property of an object, or of a type named "SELVETIA.x" (static).</summary>
        private static dynamic Get(object o, string name)
        {
            Type t = o as Type ?? (o is string s ? App.GetType(s, true) : o.GetType());
            object target = o is Type || o is string ? null : o;
            var f = t.GetField(name, Any);
            return f != null ? f.GetValue(target) : t.GetProperty(name, Any).GetValue(target);
        }

        private static object Call(object o, string name, params object[] args)
        {
            Type t = o as Type ?? (o is string s ? App.GetType(s, true) : o.GetType());
            return t.GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o is Type || o is string ? null : o, args);
        }

        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        private static string ScalarIn(string sqliteFile, string sql)
        {
            using (var cn = new SqliteConnection("Data Source=" + sqliteFile + ";Version=3;"))
            using (var cmd = new SqliteCommand(sql, cn)) { cn.Open(); return Convert.ToString(cmd.ExecuteScalar()); }
        }

        private static string Settings(string sql) => ScalarIn(Path.Combine(Application.StartupPath, "Settings", "Settings.db"), sql);

        private static string Tables(string server, string db) => ScalarIn(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServer", server, db + ".sqlite"), "SELECT group_concat(name, ',') FROM (SELECT name FROM sqlite_master WHERE type IN ('table', 'view', 'index') AND name NOT LIKE 'sqlite%' ORDER BY name)");

        /// <summary>New Database on the SQL tab: authorize picks the company file, then both databases and the connection are made.</summary>
        private static (string dfq, string server, string db, string cn) NewDatabase(MainForm main, string serverPrefix = "test_", string db = null, string dfq = null)
        {
            dfq = dfq ?? SampleCompany("Sample Rock Castle " + Guid.NewGuid().ToString("N").Substring(0, 6));
            string server = serverPrefix + Guid.NewGuid().ToString("N").Substring(0, 8);
            db = db ?? "Rock" + Guid.NewGuid().ToString("N").Substring(0, 6);
            CompanyFile = dfq;
            try
            {
                var cd = Get(main, "CreateDatabase1");
                Call(Get("SELVETIA.modRibbonBarMaster", "SQLGroup"), "DatabaseAdd_Click");
                Get(cd, "rbCreate").IsChecked = true;
                Get(cd, "chkUseWindowsAuthentication").Checked = true;
                Get(cd, "txtServerName").Text = server;
                Get(cd, "txtDatabaseNameNew").Text = db;
                Get(cd, "btnAuthhorize").PerformClick();
                Application.DoEvents();
            }
            finally
            {
                CompanyFile = null;
            }
            return (dfq, server, db, server + "_" + db + ".cn");
        }

        [Fact]
        public void NewDatabase_AuthorizesCreatesBothDatabasesAndWritesTheConnection()
        {
            var answer = Answer();
            var main = Main();
            main.Show();
            Application.DoEvents();
            var (dfq, server, db, cn) = NewDatabase(main);
            string company = Path.GetFileName(Path.GetDirectoryName(dfq));

            string cnSQL = (string)Call("SELVETIA.modLicenseCommon", "DecryptConnectionString", File.ReadAllText(Path.Combine(Application.StartupPath, cn)));
            Assert.Equal("Data Source=" + server + ";Initial Catalog=" + db + ";Integrated Security=True;", cnSQL);
            Assert.StartsWith("Sample Rock Castle ", Settings("SELECT CompanyName FROM LastUsedConnection WHERE ConnectionFileName = '" + cn + "' AND LastUsed = 1 AND CompanyFileName = '" + dfq + "'"));
            Assert.Equal("1", Settings("SELECT COUNT(*) FROM LastUsedConnection WHERE CompanyFileName = '" + dfq + "'"));
            Assert.Equal("Data Source=" + server + ";Initial Catalog=SELVETIA;Integrated Security=True;", Call("SELVETIA.modLicenseCommon", "DecryptConnectionString", Settings("SELECT SELVETIAConnection FROM LastUsedConnection WHERE ConnectionFileName = '" + cn + "'")));
            Assert.Equal("Company,Customer,IX_Company_CompanyName,IX_Customer_FullName,IX_Customer_ListID,IX_Invoice_CustomerRefFullName,IX_Invoice_RefNumber,IX_Invoice_TxnDate,IX_Invoice_TxnID,Invoice,SELVETIA_BackOrderItems,SELVETIA_BackOrders,SELVETIA_BackOrdersLastRunTime,SELVETIA_Status", Tables(server, db));
            Assert.Equal("BackOrderItems,BackOrders,BackOrdersLastRunTime,DBInfo,OpenInvoices,SELVETIAStatus,ScheduledTimes,View_GlobalSyncSchedule", Tables(server, "SELVETIA"));
            Assert.Equal("pageCompanySync", Get(main, "pageViewGlobal").SelectedPage.Name);
            Assert.False(Get(Get("SELVETIA.modELModal", "ElModalBox1"), "IsShowing"));

            // A server whose name holds "Master" keeps its name in both connections.
            var (_, masterServer, masterDb, masterCn) = NewDatabase(main, "SQLMaster_");
            Assert.Equal("Data Source=" + masterServer + ";Initial Catalog=" + masterDb + ";Integrated Security=True;", Call("SELVETIA.modLicenseCommon", "DecryptConnectionString", File.ReadAllText(Path.Combine(Application.StartupPath, masterCn))));
            Assert.Equal("Data Source=" + masterServer + ";Initial Catalog=SELVETIA;Integrated Security=True;", Call("SELVETIA.modLicenseCommon", "DecryptConnectionString", Settings("SELECT SELVETIAConnection FROM LastUsedConnection WHERE ConnectionFileName = '" + masterCn + "'")));
            Assert.Contains("SELVETIA_Status", Tables(masterServer, masterDb).Split(','));
            Assert.Contains("SELVETIAStatus", Tables(masterServer, "SELVETIA").Split(','));

            // An empty database name stops at its warning: nothing is saved for the picked file.
            var (emptyDfq, _, _, emptyCn) = NewDatabase(main, "test_", "");
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, emptyCn)));
            Assert.Equal("0", Settings("SELECT COUNT(*) FROM LastUsedConnection WHERE CompanyFileName = '" + emptyDfq + "'"));

            // A company file the driver cannot read stops at its error: no company tables are made, the sync page is not shown.
            string unreadable = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".qbw");
            File.WriteAllText(unreadable, "not a company file");
            var (_, badServer, badDb, _) = NewDatabase(main, "test_", null, unreadable);
            Assert.Equal("", Tables(badServer, badDb));
            Assert.NotEqual("pageCompanySync", Get(main, "pageViewGlobal").SelectedPage.Name);
            main.Close();
            answer.Dispose();
        }

        [Fact]
        public void NewDatabase_SelectingTheCompanyFileOpensItInQuickBooks()
        {
            var answer = Answer();
            var main = Main();
            main.Show();
            Application.DoEvents();
            CompanyFile = SampleCompany("Opened " + Guid.NewGuid().ToString("N").Substring(0, 6));
            Assert.True((bool)Call(Get(main, "CreateDatabase1"), "SelectCompanyFile"));
            Assert.True(QuickBooksOpened(CompanyFile));
            Call(Get("SELVETIA.modClassInitization", "oBELNELIXHelper"), "CloseQuickbooks");
            CompanyFile = null;
            main.Close();
            answer.Dispose();
        }

        /// <summary>Selects the company from the ribbon drop-down as a user does (the menu is rebuilt when it opens).</summary>
        private static void SelectCompany(string cn)
        {
            var group = Get("SELVETIA.modRibbonBarMaster", "CompanyFileActionsGroup");
            Call(group, "LoadCompaniesDropDown");
            var items = (System.Collections.IEnumerable)Get(Get(group, "ButtonElementSelectCompany"), "Items");
            items.Cast<Telerik.WinControls.UI.RadMenuItem>().Single(x => x.DescriptionText == cn).PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void SelectCompany_LoadsItsTablesAndInfo_TableSelectionIsSavedAndRestoredPerConnection()
        {
            var answer = Answer();
            var main = Main();
            main.Show();
            Application.DoEvents();
            var first = NewDatabase(main);
            var (dfq, server, db, cn) = NewDatabase(main);
            // The second New Database gives one row, named after its own company file.
            Assert.Equal(ScalarIn(dfq, "SELECT CompanyName FROM Company") + "|" + cn, Settings("SELECT group_concat(CompanyName || '|' || ConnectionFileName) FROM LastUsedConnection WHERE CompanyFileName = '" + dfq + "'"));
            string company = Settings("SELECT CompanyName FROM LastUsedConnection WHERE ConnectionFileName = '" + cn + "'");

            SelectCompany(first.cn);
            SelectCompany(cn);
            var selection = Get(main, "UcTableSelection1");
            Assert.True(selection.CompanyFileReadyToSync);
            Assert.Equal("SELVETIA: " + company, main.Text);
            Assert.Equal(new[] { "Company", "Customer", "Invoice" }, ((System.Collections.IEnumerable)Get(selection, "Tables").Items).Cast<dynamic>().Select(x => (string)x.Text).ToArray());
            Assert.Equal("Data Source=" + server + ";Initial Catalog=" + db + ";Integrated Security=True;", Get("SELVETIA.modDatabase", "_cnSQL"));

            var tables = Get("SELVETIA.modRibbonBarMaster", "TableActionsGroup");
            Call(tables, "DeslectAllTables_Click");
            Get(selection, "Tables").Items[1].Checked = true;
            Get(selection, "Tables").Items[2].Checked = true;
            Call(tables, "SaveSelectedTables_Click");
            Assert.Equal("Customer,Invoice", Settings("SELECT group_concat(TableName, ',') FROM (SELECT TableName FROM ConnectionToTables WHERE ConnectionStringFile = '" + cn + "' ORDER BY TableName)"));
            Call(tables, "SelectAllTables_Click");
            Call(tables, "RestoreSavedTables_Click");
            Assert.Equal(new[] { false, true, true }, ((System.Collections.IEnumerable)Get(selection, "Tables").Items).Cast<dynamic>().Select(x => (bool)x.Checked).ToArray());
            SelectCompany(first.cn);
            SelectCompany(cn);
            Assert.Equal(new[] { false, true, true }, ((System.Collections.IEnumerable)Get(selection, "Tables").Items).Cast<dynamic>().Select(x => (bool)x.Checked).ToArray());

            Call(Get("SELVETIA.modRibbonBarMaster", "CompanyFileActionsGroup"), "CompanyFileInfo_Click");
            Assert.Equal("pageCompanyFIleInfo", Get(main, "pageViewGlobal").SelectedPage.Name);
            var info = ((System.Collections.IEnumerable)Get(Get(main, "CompanyFileInfo1"), "lvInstanceInfo").Items).Cast<dynamic>().Select(x => (string)x.Text).ToList();
            Assert.Contains("Company Name: " + company, info);
            Assert.Contains("Connection File: " + cn, info);
            Assert.Contains("SQL Database: " + db, info);
            Assert.Contains("QB Company File: " + dfq, info);
            Call(Get("SELVETIA.modRibbonBarMaster", "CompanyFileActionsGroup"), "CompanyFileInfo_Click");
            Assert.Equal("pageCompanySync", Get(main, "pageViewGlobal").SelectedPage.Name);
            main.Close();
            answer.Dispose();
        }

        /// <summary>Shows the CN Manager page with its grid loaded and the row of the connection selected.</summary>
        private static dynamic CNManagerRow(MainForm main, string cn)
        {
            Call(Get("SELVETIA.modRibbonBarMaster", "CompanyFileActionsGroup"), "CNManager_Click");
            var page = Get(main, "UcPageCN1");
            Call(page, "LoadGrid");
            var grid = Get(page, "gridData");
            for (int i = 0; i < 50 && !((System.Collections.IEnumerable)grid.Rows).Cast<dynamic>().Any(r => Convert.ToString(r.Cells[4].Value) == cn); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            var row = ((System.Collections.IEnumerable)grid.Rows).Cast<dynamic>().Single(r => Convert.ToString(r.Cells[4].Value) == cn);
            row.IsSelected = true;
            row.IsCurrent = true;
            Application.DoEvents();
            return page;
        }

        [Fact]
        public void CNManager_ListsEditsWithCascadingRenameAndDeletes()
        {
            var answer = Answer();
            var main = Main();
            main.Show();
            Application.DoEvents();
            var (dfq, server, db, cn) = NewDatabase(main);
            var other = NewDatabase(main);
            string id = Settings("SELECT id FROM LastUsedConnection WHERE ConnectionFileName = '" + cn + "'");
            string renamed = "renamed_" + Guid.NewGuid().ToString("N").Substring(0, 8);

            var page = CNManagerRow(main, cn);
            Assert.Equal("pageCN", Get(main, "pageViewGlobal").SelectedPage.Name);
            Assert.Equal(int.Parse(id), (int)Get(page, "ID"));
            var edit = Activator.CreateInstance(App.GetType("SELVETIA.AddEdit_LastUsedConnection", true));
            ((dynamic)edit).EditMode = (dynamic)Enum.Parse(App.GetType("SELVETIA.AddEdit_LastUsedConnection+eEditMode", true), "Edit");
            ((dynamic)edit).ID = int.Parse(id);
            Call(edit, "GetData");
            Assert.Equal(cn, Get(edit, "txtConnectionFileName").Text);
            // A name that another connection's file already has changes nothing.
            Get(edit, "txtConnectionFileName").Text = other.cn;
            Call(edit, "BtnSave_Click", null, EventArgs.Empty);
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, cn)));
            Assert.Equal("1", Settings("SELECT COUNT(*) FROM LastUsedConnection WHERE ConnectionFileName = '" + cn + "'"));
            Assert.Equal("1", Settings("SELECT COUNT(*) FROM OptFileLocations WHERE ConnectionFileName = '" + other.cn + "'"));
            Get(edit, "txtConnectionFileName").Text = renamed;
            Get(edit, "txtCompanyName").Text = "Renamed Company";
            Call(edit, "BtnSave_Click", null, EventArgs.Empty);
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, cn)));
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, renamed + ".cn")));
            Assert.Equal("Renamed Company|" + dfq, Settings("SELECT CompanyName || '|' || CompanyFileName FROM LastUsedConnection WHERE ConnectionFileName = '" + renamed + ".cn'"));
            Assert.Equal("1", Settings("SELECT COUNT(*) FROM OptFileLocations WHERE ConnectionFileName = '" + renamed + ".cn'"));
            Assert.Equal("0", Settings("SELECT COUNT(*) FROM OptFileLocations WHERE ConnectionFileName = '" + cn + "'"));

            // The other connection was selected, then a reload selected the renamed row while the grid was loading.
            page = CNManagerRow(main, other.cn);
            var grid = Get(page, "gridData");
            page._GridLoading = true;
            grid.GridNavigator.SelectRow(((System.Collections.IEnumerable)grid.Rows).Cast<dynamic>().Single(r => Convert.ToString(r.Cells[4].Value) == renamed + ".cn"));
            Application.DoEvents();
            page._GridLoading = false;
            Call(page, "Delete");
            Assert.Equal("0", Settings("SELECT COUNT(*) FROM LastUsedConnection WHERE ConnectionFileName = '" + renamed + ".cn'"));
            Assert.Equal("0", Settings("SELECT COUNT(*) FROM OptFileLocations WHERE ConnectionFileName = '" + renamed + ".cn'"));
            Assert.Equal("1", Settings("SELECT COUNT(*) FROM LastUsedConnection WHERE ConnectionFileName = '" + other.cn + "'"));
            main.Close();
            answer.Dispose();
        }

        [Fact]
        public void UpdateSchema_BuildsCheckedNewTablesWithIndexes_SchemaViewerShowsColumns()
        {
            var answer = Answer();
            var main = Main();
            main.Show();
            Application.DoEvents();
            var (dfq, server, db, cn) = NewDatabase(main);
            var other = NewDatabase(main);
            using (var cnQB = new SqliteConnection("Data Source=" + dfq + ";Version=3;"))
            using (var cmd = new SqliteCommand("CREATE TABLE SalesOrder (TxnID VARCHAR(36) NOT NULL PRIMARY KEY, RefNumber VARCHAR(11), TxnDate DATE, CustomerRefFullName VARCHAR(209), Memo VARCHAR(4095), TotalAmount DECIMAL(15,2), IsFullyInvoiced BIT)", cnQB)) { cnQB.Open(); cmd.ExecuteNonQuery(); }
            SelectCompany(cn);

            Call(Get("SELVETIA.modRibbonBarMaster", "SQLGroup"), "DatabaseSchema_Click");
            Assert.Equal("pageSchema", Get(main, "pageViewGlobal").SelectedPage.Name);
            var schema = Get(main, "UpdateSchema1");
            var items = ((System.Collections.IEnumerable)Get(schema, "lvTables").Items).Cast<dynamic>().ToList();
            Assert.Equal(new[] { "Company", "Customer", "Invoice", "SalesOrder" }, items.Select(x => (string)x.Text).ToArray());
            items[3].Checked = true;
            Get(schema, "btnUpdateSchema").PerformClick();
            Assert.Equal("Company,Customer,IX_Company_CompanyName,IX_Customer_FullName,IX_Customer_ListID,IX_Invoice_CustomerRefFullName,IX_Invoice_RefNumber,IX_Invoice_TxnDate,IX_Invoice_TxnID,IX_SalesOrder_CustomerRefFullName,IX_SalesOrder_RefNumber,IX_SalesOrder_TxnDate,IX_SalesOrder_TxnID,Invoice,SELVETIA_BackOrderItems,SELVETIA_BackOrders,SELVETIA_BackOrdersLastRunTime,SELVETIA_Status,SalesOrder", Tables(server, db));

            Call(Get("SELVETIA.modRibbonBarMaster", "CodeGroup"), "SchemaViewer_Click");
            Application.DoEvents();
            var viewer = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "FormSchema");
            Get(viewer, "cboTables").Text = "SalesOrder";
            Call(viewer, "LoadGrid");
            var rows = ((System.Collections.IEnumerable)Get(viewer, "gridData").Rows).Cast<dynamic>().Select(r => Convert.ToString(r.Cells["ColumnName"].Value) + ":" + Convert.ToString(r.Cells["DataType"].Value)).ToList();
            Assert.Equal(new[] { "TxnID:System.String", "RefNumber:System.String", "TxnDate:System.DateTime", "CustomerRefFullName:System.String", "Memo:System.String", "TotalAmount:System.Decimal", "IsFullyInvoiced:System.Boolean" }, rows);
            viewer.Close();
            main.Close();
            answer.Dispose();
        }

        [Fact]
        public void AuthorizeCompanyFile_StartsQuickBooksAndWaitsForItsLock()
        {
            var answer = Answer();
            var main = Main();
            main.Show();
            Application.DoEvents();
            var (dfq, server, db, cn) = NewDatabase(main);
            var helper = Get("SELVETIA.modClassInitization", "oBELNELIXHelper");
            Call(helper, "CloseQuickbooks");
            Assert.True(QuickBooksClosed(dfq));
            Call(helper, "StartQuickBooks", false);
            Assert.True((bool)Call(Get(main, "CreateDatabase1"), "WaitForQBToOpen", 120), "waited");
            Assert.True((bool)Call(helper, "isQBRunning"));
            Call(helper, "CloseQuickbooks");
            Assert.True(QuickBooksClosed(dfq));

            main.Close();
            answer.Dispose();
        }

        /// <summary>The stand-in holds the company file's lock until it ends.</summary>
        private static bool QuickBooksClosed(string dfq)
        {
            for (int i = 0; i < 50 && (bool)Call("SELVETIA.QBBOdbc", "isDFQOpen", dfq); i++) System.Threading.Thread.Sleep(100);
            return !(bool)Call("SELVETIA.QBBOdbc", "isDFQOpen", dfq);
        }

        private static bool QuickBooksOpened(string dfq)
        {
            for (int i = 0; i < 100 && !(bool)Call("SELVETIA.QBBOdbc", "isDFQOpen", dfq); i++) System.Threading.Thread.Sleep(100);
            return (bool)Call("SELVETIA.QBBOdbc", "isDFQOpen", dfq);
        }

        [Fact]
        public void AuthorizeForm_ClosesRunningQuickBooksReadsTheCompanyAndSavesItsFile()
        {
            string name = "Authorized " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string dfq = SampleCompany(name);
            Call("SELVETIA.QBBOdbc", "OpenCompanyFile", new System.Diagnostics.ProcessStartInfo(dfq));
            for (int i = 0; i < 100 && !(bool)Call("SELVETIA.QBBOdbc", "isDFQOpen", dfq); i++) System.Threading.Thread.Sleep(100);
            string running = null;
            Assert.True((bool)App.GetType("SELVETIA.Authorizer", true).GetMethod("isQBRunning").Invoke(null, new object[] { running }));

            // The user clicks Authorize, answers the driver warning, picks the company file, then clicks Close (a timer
            // that is handling a tick gets no other, so the dialogs met on the way are answered by a second one).
            bool clicked = false;
            CompanyFile = dfq;
            var dialogs = Answer("Authorizer");
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, a) =>
            {
                var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().Name == "Authorizer");
                if (f == null || clicked) return;
                clicked = true;
                try { Get(f, "btnAuthorize").PerformClick(); }
                finally { Get(f, "btnClose").PerformClick(); }
            };
            timer.Start();
            try
            {
                Call("SELVETIA.modAuthorize", "ShowAuthorizeForm");
            }
            finally
            {
                timer.Dispose();
                dialogs.Dispose();
                CompanyFile = null;
            }

            Assert.True(clicked);
            Assert.Null(Get("SELVETIA.modAuthorize", "oAuthorize"));
            Assert.True(QuickBooksClosed(dfq));
            Assert.Equal(dfq, Settings("SELECT CompanyFileName FROM LastUsedConnection WHERE CompanyName = '" + name + "'"));
        }
    }
}
