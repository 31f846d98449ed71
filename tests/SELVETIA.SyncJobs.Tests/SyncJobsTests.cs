using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;
using Mono.Data.Sqlite;
using Telerik.WinControls.UI;
using Xunit;

namespace SELVETIA.Tests
{
    /// <summary>The sync jobs, run through the program's own classes on a sample company each test makes.</summary>
    public class SyncJobsTests : IDisposable
    {
        // The dialog closer serves this class's tests only.
        public void Dispose() { closer?.Stop(); }

        private static readonly Assembly App = typeof(MainForm).Assembly;
        private const BindingFlags All = BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static object Get(object o, string name)
        {
            Type t = o as Type ?? o.GetType();
            object target = o is Type ? null : o;
            PropertyInfo p = t.GetProperty(name, All);
            return p != null ? p.GetValue(target) : t.GetField(name, All).GetValue(target);
        }

        private static void Set(object o, string name, object value)
        {
            Type t = o as Type ?? o.GetType();
            object target = o is Type ? null : o;
            PropertyInfo p = t.GetProperty(name, All);
            if (p != null) p.SetValue(target, value); else t.GetField(name, All).SetValue(target, value);
        }

        private static object Call(object o, string name, params object[] args)
        {
            Type t = o as Type ?? o.GetType();
            return t.GetMethods(All).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o is Type ? null : o, args);
        }

        private static Type T(string name) => App.GetType("SELVETIA." + name, true);

        /// <summary>
        /// The program reads its settings database, .cn files and DataObjx.dll (for the run-time
        /// compile) from its start-up folder, which under the test host is the host's folder.
        /// </summary>
        private static void StageStartupFolder()
        {
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Settings"));
            if (!File.Exists(Path.Combine(Application.StartupPath, "Settings", "Settings.db")))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings", "Settings.sql"), Path.Combine(Application.StartupPath, "Settings", "Settings.sql"), true);
            foreach (string dll in new[] { "DataObjx.dll", "BitFactory.Logging.dll" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dll), Path.Combine(Application.StartupPath, dll), true);
        }

        private static readonly System.Collections.Generic.List<string> Dialogs = new System.Collections.Generic.List<string>();
        private static Timer closer;

        private static MainForm StartMainForm()
        {
            StageStartupFolder();
            if (closer == null)
            {
                // Message boxes the jobs show are noted and closed.
                closer = new Timer { Interval = 300 };
                closer.Tick += (s, a) =>
                {
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && f.GetType().Name != "EvaluationDialog").ToList())
                    {
                        Dialogs.Add(f.Text + ": " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                        f.Close();
                    }
                };
            }
            closer.Start();
            var application = Activator.CreateInstance(App.GetType("SELVETIA.My.MyApplication", true));
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, a) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "EvaluationDialog" && f.Visible);
                if (dialog != null) { timer.Stop(); dialog.Controls.Find("btnContinue", true).OfType<Button>().First().PerformClick(); }
            };
            timer.Start();
            var e = new StartupEventArgs(new System.Collections.ObjectModel.ReadOnlyCollection<string>(new string[0]));
            Call(application, "MyApplication_Startup", application, e);
            timer.Dispose();
            Assert.False(e.Cancel);
            var forms = Get(App.GetType("SELVETIA.My.MyProject", true), "Forms");
            var main = (MainForm)Get(forms, "MainForm");
            main.FormClosed += (s, a) => closer.Stop();
            main.Show();
            Application.DoEvents();
            return main;
        }

        private static void Sql(string file, string sql)
        {
            using (var cn = new SqliteConnection("Data Source=" + file + ";Version=3;"))
            {
                cn.Open();
                var cmd = cn.CreateCommand();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// A QuickBooks company file with customers, its SQL mirror database with an empty Customer
        /// table, the encrypted .cn file and the settings rows naming them; returns the .cn file name.
        /// </summary>
        private static string MakeCompany(string name, int customers, out string database, out string dfq)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            dfq = Path.Combine(folder, name + ".qbw");
            const string columns = "ListID VARCHAR(36) NOT NULL PRIMARY KEY, TimeCreated TIMESTAMP, TimeModified TIMESTAMP, Name VARCHAR(41), Balance DECIMAL(15,2), IsActive BIT";
            Sql(dfq, "CREATE TABLE Company (CompanyName VARCHAR(41) NOT NULL); INSERT INTO Company VALUES ('" + name + "');"
                + "CREATE TABLE Customer (" + columns + ");"
                + string.Concat(Enumerable.Range(1, customers).Select(i => string.Format("INSERT INTO Customer VALUES ('80000{0}-1', '2024-01-0{1} 10:00:00', '2024-02-0{1} 10:00:00', 'Customer {0}', {0}.25, 1);", i, 1 + i % 9))));
            database = "QB" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string cnSQL = "Data Source=localhost;Initial Catalog=" + database + ";User ID=sa;Password=sa;";
            var oSQL = new DAL.SQLServer { ConnectionString = "Data Source=localhost;Initial Catalog=master;" };
            oSQL.CreateDatabase(database);
            oSQL.ConnectionString = cnSQL;
            oSQL.ExecuteNonQuery("CREATE TABLE [dbo].[Customer] ([ID] [int] IDENTITY(1,1) NOT NULL, [ListID] [nvarchar](36) NULL, [TimeCreated] [datetime] NULL, [TimeModified] [datetime] NULL, [Name] [nvarchar](41) NULL, [Balance] [decimal](15, 2) NULL, [IsActive] [bit] NULL)");
            Assert.Empty(oSQL.Errors);
            string cn = "localhost_" + database + ".cn";
            File.WriteAllText(Application.StartupPath + "\\" + cn, (string)Call(T("modLicenseCommon"), "EncryptConnectionString", cnSQL));
            Call(T("modClassInitization"), "InitializeVistaDB");
            var oVDB = (DAL.VistaDB)Get(T("modDatabase"), "oVDB");
            oVDB.Errors.Clear();
            oVDB.ExecuteNonQuery("INSERT INTO LastUsedConnection (CompanyName, SQLServerName, DatabaseName, ConnectionFileName, SELVETIAConnection, LastUsed, CompanyFileName) VALUES (@p0, 'localhost', @p1, @p2, @p3, 1, @p4)",
                name, database, cn, Call(T("modLicenseCommon"), "EncryptConnectionString", cnSQL.Replace(database, "SELVETIA")), dfq);
            oVDB.ExecuteNonQuery("INSERT INTO OptFileLocations (ConnectionFileName, OptFileLocation, CompanyName, OptFileBackupLocation) VALUES (@p0, @p1, @p2, @p3)", cn, folder, name, folder + @"\Backup");
            oVDB.ExecuteNonQuery("INSERT INTO ConnectionToTables (ConnectionStringFile, TableName) VALUES (@p0, 'Customer')", cn);
            Assert.Empty(oVDB.Errors);
            return cn;
        }

        private static void SelectCompany(MainForm main, string cn)
        {
            ((RadPageView)Get(main, "pageViewGlobal")).SelectedPage = (RadPageViewPage)Get(main, "pageCompanySync");
            Application.DoEvents();
            var group = Get(T("modRibbonBarMaster"), "CompanyFileActionsGroup");
            Call(group, "LoadCompaniesDropDown");
            ((RadDropDownButtonElement)Get(group, "ButtonElementSelectCompany")).Items.OfType<RadMenuItem>().First(i => i.DescriptionText == cn).PerformClick();
            Application.DoEvents();
        }

        private static DataTable Mirror(string database) => new DAL.SQLServer { ConnectionString = "Data Source=localhost;Initial Catalog=" + database + ";" }.GetDataTable("SELECT ListID, Name FROM Customer ORDER BY ListID");

        [Fact]
        public void SyncNow_CopiesTheCheckedTableIntoTheSqlMirrorThenOnlyItsChanges()
        {
            MainForm main = StartMainForm();
            string cn = MakeCompany("Sample Sync Company", 3, out string database, out string dfq);
            SelectCompany(main, cn);
            var sync = Get(T("modRibbonBarMaster"), "SyncGroup");
            Call(sync, "Sync_Click");
            DataTable rows = Mirror(database);
            Assert.True(rows.Rows.Count == 3, string.Join("\n", Dialogs));
            Assert.Equal(new[] { "800001-1", "800002-1", "800003-1" }, rows.Rows.Cast<DataRow>().Select(r => r["ListID"].ToString()));
            // The empty mirror was filled by a deep scan: the row says so, and the scan reports its rows.
            Assert.Equal("Deep Scan Occurred", Get(Get(main, "UcSync1"), "_SuccessFailMessage"));
            Assert.Contains("Customer: DeepScan Function On Table  Executed With 3 Records Inserted Out Of: 3", ((RadListView)Get(main, "EventsList")).Items.Select(x => x.Text));

            // A renamed and a new customer: the second run copies just those two.
            Sql(dfq, "UPDATE Customer SET Name = 'Renamed', TimeModified = '2025-03-01 10:00:00' WHERE ListID = '800002-1';"
                + "INSERT INTO Customer VALUES ('800009-1', '2025-03-01 10:00:00', '2025-03-01 10:00:00', 'New', 1, 1);");
            Call(sync, "Sync_Click");
            rows = Mirror(database);
            Assert.Equal(new[] { "Customer 1", "Renamed", "Customer 3", "New" }, rows.Rows.Cast<DataRow>().Select(r => r["Name"].ToString()));
            var grid = (RadGridView)Get(Get(main, "UcSync1"), "gridData");
            GridViewRowInfo row = grid.Rows[grid.Rows.Count - 1];
            // Inserted is net of the deleted (changed) rows: 2 inserted, 1 of them a change.
            Assert.Equal(new object[] { "Customer", "1", "1" }, new[] { row.Cells[2].Value, Convert.ToString(row.Cells[8].Value), Convert.ToString(row.Cells[9].Value) });
            Assert.Equal("Sync\r\nNow", ((RadButtonElement)Get(T("modUI"), "ButtonElementSync")).Text);
            // After a single sync: the e-mail report of the grid and the memory in use.
            Assert.Contains("<td>Customer</td>", File.ReadAllText(Path.Combine((string)Get(T("modLogging"), "BitFactoryLogFilePath"), "SyncReport.html")));
            Assert.NotEqual("", ((Control)Get(main, "lblMemoryUsage")).Text);

            // A 16-bit integer column is copied with the rest.
            Sql(dfq, "ALTER TABLE Customer ADD COLUMN Sublevel SMALLINT; INSERT INTO Customer VALUES ('800010-1', '2025-04-01 10:00:00', '2025-04-01 10:00:00', 'Sub', 1, 1, 2);");
            var mirror = new DAL.SQLServer { ConnectionString = "Data Source=localhost;Initial Catalog=" + database + ";" };
            mirror.ExecuteNonQuery("ALTER TABLE [dbo].[Customer] ADD [Sublevel] [smallint] NULL");
            Call(sync, "Sync_Click");
            Assert.Equal("2", Convert.ToString(mirror.GetDataTable("SELECT Sublevel FROM Customer WHERE ListID = '800010-1'").Rows[0][0]));
            main.Close();
        }

        [Fact]
        public void BackOrders_AfterASyncListTheOrdersAndItemsInvoicedShortWhenTheBoxIsChecked()
        {
            MainForm main = StartMainForm();
            string cn = MakeCompany("Back Order Company", 1, out string database, out _);
            var mirror = new DAL.SQLServer { ConnectionString = "Data Source=localhost;Initial Catalog=" + database + ";" };
            // Order 5 is invoiced 6 of 10 widgets by invoice 1001, order 6 in full by invoice 1002.
            foreach (string sql in new[] {
                "CREATE TABLE SalesOrder (RefNumber nvarchar(11), CustomerRefListID nvarchar(36), CustomerRefFullName nvarchar(209), TxnDate datetime, SubTotal decimal(15,2), IsManuallyClosed bit, IsFullyInvoiced bit)",
                "CREATE TABLE SalesOrderLine (RefNumber nvarchar(11), CustomerRefFullName nvarchar(209), SalesRepRefFullName nvarchar(5), SalesOrderLineItemRefFullName nvarchar(159), SalesOrderLineDesc nvarchar(255), SalesOrderLineQuantity decimal(15,5), SalesOrderLineAmount decimal(15,2))",
                "CREATE TABLE InvoiceLinkedTxn (RefNumber nvarchar(11), CustomerRefListID nvarchar(36), LinkedTxnRefNumber nvarchar(11))",
                "CREATE TABLE Invoice (RefNumber nvarchar(11), SubTotal decimal(15,2))",
                "CREATE TABLE InvoiceLine (RefNumber nvarchar(11), InvoiceLineItemRefFullName nvarchar(159), InvoiceLineQuantity decimal(15,5), InvoiceLineAmount decimal(15,2))",
                "INSERT INTO SalesOrder VALUES ('5', '800001-1', 'Customer 1', '2024-03-01', 100, 0, 0), ('6', '800001-1', 'Customer 1', '2024-03-02', 50, 0, 0)",
                "INSERT INTO SalesOrderLine VALUES ('5', 'Customer 1', 'JD', 'Widget', 'Blue widget', 10, 100), ('6', 'Customer 1', 'JD', 'Bolt', 'Bolt', 5, 50)",
                "INSERT INTO InvoiceLinkedTxn VALUES ('1001', '800001-1', '5'), ('1002', '800001-1', '6')",
                "INSERT INTO Invoice VALUES ('1001', 60), ('1002', 50)",
                "INSERT INTO InvoiceLine VALUES ('1001', 'Widget', 6, 60), ('1002', 'Bolt', 5, 50)" })
                mirror.ExecuteNonQuery(sql);
            var selvetia = new DAL.SQLServer { ConnectionString = "Data Source=localhost;Initial Catalog=master;" };
            selvetia.CreateDatabase("SELVETIA");
            selvetia.ConnectionString = "Data Source=localhost;Initial Catalog=SELVETIA;";
            Set(Get(main, "CreateDatabase1"), "oSQLMaster", selvetia);
            Call(Get(main, "CreateDatabase1"), "CreateBackOrdersTables");
            Assert.Empty(mirror.Errors);
            SelectCompany(main, cn);
            var check = (RadCheckBox)Get(Get(main, "UcPostSync1"), "ChkGetBackOrders");
            check.Checked = true;
            try
            {
                Call(Get(T("modRibbonBarMaster"), "SyncGroup"), "Sync_Click");
                string where = " WHERE ConnectionFile = '" + cn + "'";
                DataTable orders = selvetia.GetDataTable("SELECT SaleOrderRefNumber, InvoiceRefNumber, CustomerRefFullName FROM BackOrders" + where);
                Assert.True(orders.Rows.Count == 1, string.Join("\n", Dialogs));
                Assert.Equal(new object[] { "5", "1001", "Customer 1" }, orders.Rows[0].ItemArray.Select(Convert.ToString));
                DataTable items = selvetia.GetDataTable("SELECT RefNumber, RepInitials, SalesOrderLineItemRefFullName, SalesOrderLineQuantity, InvoiceLineQuantity, AmountVariation FROM BackOrderItems" + where);
                Assert.Equal(new object[] { "5", "JD", "Widget", "10", "6", "40" }, items.Rows.Cast<DataRow>().Single().ItemArray.Select(Convert.ToString));
                Assert.Equal("1", selvetia.DBLookup("Count(*)", "BackOrdersLastRunTime", where.Substring(7)));
                var grid = (RadGridView)Get(Get(main, "UcSync1"), "gridData");
                Assert.Equal("Back Orders", grid.Rows[grid.Rows.Count - 1].Cells[2].Value);

                // Customer 2 also has an order 6 (80), invoiced 30 by invoice 1003: it stays with its own item, Customer 1's order 6 still goes.
                foreach (string sql in new[] {
                    "INSERT INTO SalesOrder VALUES ('6', '800002-1', 'Customer 2', '2024-03-03', 80, 0, 0)",
                    "INSERT INTO SalesOrderLine VALUES ('6', 'Customer 2', 'JD', 'Nut', 'Nut', 8, 80)",
                    "INSERT INTO InvoiceLinkedTxn VALUES ('1003', '800002-1', '6')",
                    "INSERT INTO Invoice VALUES ('1003', 30)",
                    "INSERT INTO InvoiceLine VALUES ('1003', 'Nut', 3, 30)" })
                    mirror.ExecuteNonQuery(sql);
                Call(Get(T("modRibbonBarMaster"), "SyncGroup"), "Sync_Click");
                orders = selvetia.GetDataTable("SELECT SaleOrderRefNumber, InvoiceRefNumber, CustomerRefFullName FROM BackOrders" + where + " ORDER BY SaleOrderRefNumber");
                Assert.Equal(new[] { "5|1001|Customer 1", "6|1003|Customer 2" }, orders.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
                items = selvetia.GetDataTable("SELECT RefNumber, CustomerRefFullName, SalesOrderLineItemRefFullName, InvoiceLineQuantity FROM BackOrderItems" + where + " ORDER BY RefNumber");
                Assert.Equal(new[] { "5|Customer 1|Widget|6", "6|Customer 2|Nut|3" }, items.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
            }
            finally
            {
                check.Checked = false;
                main.Close();
            }
        }

        [Fact]
        public void BackOrders_TheBoxIsRememberedForTheCompany()
        {
            MainForm main = StartMainForm();
            string cn = MakeCompany("Remembered Back Orders", 1, out _, out _);
            SelectCompany(main, cn);
            var check = (RadCheckBox)Get(Get(main, "UcPostSync1"), "ChkGetBackOrders");
            try
            {
                check.Checked = true;
                Call(Get(main, "UcPostSync1"), "SaveGetBackOrders");
                check.Checked = false;
                SelectCompany(main, cn);
                Assert.True(check.Checked);
            }
            finally
            {
                check.Checked = false;
                main.Close();
            }
        }

        /// <summary>The columns the compiled-in Invoice class reads from QuickBooks and writes to SQL.</summary>
        private const string InvoiceColumns = "TxnID,TimeCreated,TimeModified,EditSequence,TxnNumber,CustomerRefListID,CustomerRefFullName,ClassRefListID,ClassRefFullName,ARAccountRefListID,ARAccountRefFullName,TemplateRefListID,TemplateRefFullName,TxnDate,TxnDateMacro,RefNumber,"
            + "BillAddressAddr1,BillAddressAddr2,BillAddressAddr3,BillAddressAddr4,BillAddressAddr5,BillAddressCity,BillAddressState,BillAddressProvince,BillAddressCounty,BillAddressPostalCode,BillAddressCountry,BillAddressNote,BillAddressBlockAddr1,BillAddressBlockAddr2,BillAddressBlockAddr3,BillAddressBlockAddr4,BillAddressBlockAddr5,"
            + "ShipAddressAddr1,ShipAddressAddr2,ShipAddressAddr3,ShipAddressAddr4,ShipAddressAddr5,ShipAddressCity,ShipAddressState,ShipAddressProvince,ShipAddressCounty,ShipAddressPostalCode,ShipAddressCountry,ShipAddressNote,ShipAddressBlockAddr1,ShipAddressBlockAddr2,ShipAddressBlockAddr3,ShipAddressBlockAddr4,ShipAddressBlockAddr5,"
            + "IsPending,IsFinanceCharge,PONumber,TermsRefListID,TermsRefFullName,DueDate,SalesRepRefListID,SalesRepRefFullName,FOB,ShipDate,ShipMethodRefListID,ShipMethodRefFullName,Subtotal,ItemSalesTaxRefListID,ItemSalesTaxRefFullName,SalesTaxPercentage,SalesTaxTotal,AppliedAmount,BalanceRemaining,"
            + "CurrencyRefListID,CurrencyRefFullName,ExchangeRate,BalanceRemainingInHomeCurrency,Memo,IsPaid,CustomerMsgRefListID,CustomerMsgRefFullName,IsToBePrinted,IsToBeEmailed,IsTaxIncluded,CustomerSalesTaxCodeRefListID,CustomerSalesTaxCodeRefFullName,CustomerTaxCodeRefListID,SuggestedDiscountAmount,SuggestedDiscountDate,"
            + "CustomFieldOther,LinkToTxnID1,Tax1Total,AmountIncludesVAT,CustomFieldCountryCode,CustomFieldCustomerException,CustomFieldCustomerNumber,CustomFieldLabelAddress,CustomFieldLoyaltyCredits,CustomFieldManager,CustomFieldMicroPharmacyID,CustomFieldSupport";

        [Fact]
        public void ExecuteCode_SyncsTheInvoicesThroughTheCompiledInInvoiceClass()
        {
            MainForm main = StartMainForm();
            string cn = MakeCompany("Invoice Company", 1, out string database, out string dfq);
            string[] columns = InvoiceColumns.Split(',');
            Func<string, string> type = c => c.StartsWith("Time") ? " TIMESTAMP" : c.EndsWith("Date") ? " DATE" : " VARCHAR(100)";
            Sql(dfq, "CREATE TABLE Invoice (" + string.Join(", ", columns.Select(c => c + type(c))) + ");"
                + "INSERT INTO Invoice (TxnID, TimeCreated, TimeModified, TxnDate, RefNumber, CustomerRefFullName, Subtotal) VALUES ('1-100', '2024-01-02 10:00:00', '2024-01-05 10:00:00', '2024-01-02', '1001', 'Customer 1', '12.50'),"
                + " ('1-101', '2024-01-03 10:00:00', '2024-01-03 10:00:00', '2024-01-03', '1002', 'Customer 1', '7.25');");
            var mirror = new DAL.SQLServer { ConnectionString = "Data Source=localhost;Initial Catalog=" + database + ";" };
            mirror.ExecuteNonQuery("CREATE TABLE [dbo].[Invoice] ([ID] [int] IDENTITY(1,1) NOT NULL, " + string.Join(", ", columns.Select(c => "[" + c + "]" + type(c).Replace("TIMESTAMP", "[datetime]").Replace("DATE", "[datetime]").Replace("VARCHAR(100)", "[nvarchar](100)"))) + ")");
            Assert.Empty(mirror.Errors);
            SelectCompany(main, cn);
            try
            {
                Call(Get(T("modRibbonBarMaster"), "CodeGroup"), "ExecuteCode_Click");
                DataTable rows = mirror.GetDataTable("SELECT TxnID, RefNumber, Subtotal FROM Invoice ORDER BY TxnID");
                Assert.True(rows.Rows.Count == 2, string.Join("\n", Dialogs));
                Assert.Equal(new[] { "1-100 1001 12.5", "1-101 1002 7.25" }, rows.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray.Select(Convert.ToString))));
                Assert.Equal("", ((Control)Get(Get(main, "UcSync1"), "txtErrors")).Text);
                // The deep scan that fills the empty table reports the rows it inserted.
                Assert.Contains("Invoice: DeepScan Function On Table  Executed With 2 Records Inserted Out Of: 2", ((RadListView)Get(main, "EventsList")).Items.Select(x => x.Text));

                // A changed and a new invoice: the second run synchronizes just those into the company's database.
                Sql(dfq, "UPDATE Invoice SET Subtotal = '8.00', TimeModified = '2024-02-01 10:00:00' WHERE TxnID = '1-101';"
                    + "INSERT INTO Invoice (TxnID, TimeCreated, TimeModified, TxnDate, RefNumber, CustomerRefFullName, Subtotal, Memo) VALUES ('1-102', '2024-02-02 10:00:00', '2024-02-02 10:00:00', '2024-02-02', '1003', 'Customer 1', '1', 'Paid with (cash) + C++, TOP 5 N');");
                Call(Get(T("modRibbonBarMaster"), "CodeGroup"), "ExecuteCode_Click");
                rows = mirror.GetDataTable("SELECT TxnID, RefNumber, Subtotal, Memo FROM Invoice ORDER BY TxnID");
                Assert.Equal(new[] { "1-100 1001 12.5 ", "1-101 1002 8.0 ", "1-102 1003 1.0 Paid with (cash) + C++, TOP 5 N" }, rows.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray.Select(Convert.ToString))));
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void SetSCW_PinsTheSourceCodeWindowSettingWhileToggledOn()
        {
            MainForm main = StartMainForm();
            var toggle = (RadToggleButtonElement)Get(T("modUI"), "CheckBoxElementSetSCW");
            try
            {
                toggle.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                Assert.True((bool)Get(T("modUI"), "SCW"));
                toggle.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                Assert.False((bool)Get(T("modUI"), "SCW"));
            }
            finally
            {
                toggle.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                main.Close();
            }
        }

        [Fact]
        public void EmailNotifications_AddARecipientOfTheOpenCompanyThroughTheRecipientsForm()
        {
            MainForm main = StartMainForm();
            string cn = MakeCompany("Mail Company", 1, out _, out _);
            SelectCompany(main, cn);
            string address = Guid.NewGuid().ToString("N") + "@example.com";
            // The recipients form is filled in and saved as soon as it shows.
            var fill = new Timer { Interval = 200 };
            fill.Tick += (s, a) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "EmailRecipients" && f.Visible);
                if (form == null) return;
                fill.Stop();
                ((Control)Get(form, "txtFirstName")).Text = "Ada";
                ((Control)Get(form, "txtLastName")).Text = "Lovelace";
                ((Control)Get(form, "txtEmail")).Text = address;
                ((RadCheckBox)Get(form, "chkEmailRecipient")).Checked = true;
                ((RadButton)Get(form, "btnSave")).PerformClick();
            };
            closer.Stop();
            fill.Start();
            try
            {
                Call(Get(T("modRibbonBarMaster"), "ScheduleGroup"), "EmailSettings_Click");
                Application.DoEvents();
                ((RadButton)Get(Get(main, "UcEmail1"), "btnRecipients")).PerformClick();
                var oVDB = (DAL.VistaDB)Get(T("modDatabase"), "oVDB");
                Assert.Equal("Ada Lovelace 1 " + cn, oVDB.DBLookup("FirstName || ' ' || LastName || ' ' || EmailReports || ' ' || ConnectionFileName", "EmailAddresses", "EmailAddress = '" + address + "'", ""));
                var grid = (RadGridView)Get(Get(main, "UcEmail1"), "gridEmail");
                Assert.Contains(address, grid.Rows.Select(r => Convert.ToString(r.Cells["EmailAddress"].Value)));
            }
            finally
            {
                fill.Dispose();
                closer.Start();
                main.Close();
            }
        }

        [Fact]
        public void CircularSync_SyncsTheCompanyOfTodaysWindowThenCountsDownItsPause()
        {
            MainForm main = StartMainForm();
            var oVDB = (DAL.VistaDB)Get(T("modDatabase"), "oVDB");
            oVDB.ExecuteNonQuery("UPDATE CircularSyncScheduledTimes SET Enabled = 0");
            string cnA = MakeCompany("Circular A", 2, out string dbA, out _);
            string cnB = MakeCompany("Circular B", 1, out string dbB, out _);
            // B comes first in the sequence but its window (00:00-00:00) is not now.
            foreach (var entry in new[] { Tuple.Create(cnA, 2, 2359), Tuple.Create(cnB, 1, 0) })
            {
                oVDB.ExecuteNonQuery("INSERT INTO CircularSyncPauseTime (ConnectionFileName, PauseTime) VALUES (@p0, 5)", entry.Item1);
                oVDB.ExecuteNonQuery("INSERT INTO CircularSyncScheduledTimes (CompanyID, CompanyDisplayName, ConnectionFileName, DayValue, Weekday, StartTime, EndTime, StartTimeAsInteger, EndTimeAsInteger, CompanyName, Sequence, Enabled) "
                    + "SELECT id, CompanyName, ConnectionFileName, @p0, @p1, '00:00', '23:59', 0, @p2, CompanyName, @p3, 1 FROM LastUsedConnection WHERE ConnectionFileName = @p4", (int)DateTime.Today.DayOfWeek, DateTime.Today.DayOfWeek.ToString(), entry.Item3, entry.Item2, entry.Item1);
            }
            var ucSync = Get(main, "UcSync1");
            try
            {
                SelectCompany(main, cnA);
                Call(Get(T("modRibbonBarMaster"), "SyncGroup"), "Sync_CircularClick");
                Assert.True(Mirror(dbA).Rows.Count == 2, string.Join("\n", Dialogs));
                Assert.Equal(0, Mirror(dbB).Rows.Count);
                // The countdown ticks twice a second.
                System.Threading.Thread.Sleep(600);
                Application.DoEvents();
                Assert.True((bool)Get(ucSync, "CircularSyncIsPaused"));
                Assert.Equal(5, (int)Get(ucSync, "PauseTime"));
                Assert.True(((Timer)Get(ucSync, "tmrCountdown")).Enabled);
                Assert.Contains("Paused For: 00h:0", main.Text);

                // Each countdown tick shows the time left of the pause.
                ((Timer)Get(ucSync, "tmrCountdown")).Stop();
                Set(ucSync, "TargetDT", DateTime.Now.AddMinutes(3).AddSeconds(30));
                Call(ucSync, "tmrCountdown_Tick", null, EventArgs.Empty);
                Assert.Matches("Paused For: 00h:03m:(29|30)s$", main.Text);
                Assert.True((bool)Get(ucSync, "CircularSyncIsPaused"));

                // The circular-sync editor changes the pause of the open company.
                ((RadPageView)Get(main, "pageViewGlobal")).SelectedPage = (RadPageViewPage)Get(main, "pageCircularSync");
                Application.DoEvents();
                var editor = Get(main, "CircularSync1");
                ((NumericUpDown)Get(editor, "txtPauseTime")).Value = 7;
                ((RadButton)Get(editor, "btnSavePauseTime")).PerformClick();
                Assert.Equal("7", oVDB.DBLookup("PauseTime", "CircularSyncPauseTime", "ConnectionFileName = '" + cnA + "'", ""));
            }
            finally
            {
                Call(Get(T("modRibbonBarMaster"), "SyncGroup"), "Sync_CircularClick");
                ((Timer)Get(ucSync, "tmrCountdown")).Stop();
                oVDB.ExecuteNonQuery("UPDATE CircularSyncScheduledTimes SET Enabled = 0");
                main.Close();
            }
        }

        [Fact]
        public void CircularSync_MovesOnToTheNextCompanyInTheSequence()
        {
            MainForm main = StartMainForm();
            var oVDB = (DAL.VistaDB)Get(T("modDatabase"), "oVDB");
            oVDB.ExecuteNonQuery("UPDATE CircularSyncScheduledTimes SET Enabled = 0");
            string cnA = MakeCompany("Round A", 2, out string dbA, out _);
            string cnB = MakeCompany("Round B", 3, out string dbB, out _);
            // A is open and pauses 0 minutes after its sync, so the round goes straight on to B.
            foreach (var entry in new[] { Tuple.Create(cnA, 1, 0), Tuple.Create(cnB, 2, 5) })
            {
                oVDB.ExecuteNonQuery("INSERT INTO CircularSyncPauseTime (ConnectionFileName, PauseTime) VALUES (@p0, @p1)", entry.Item1, entry.Item3);
                oVDB.ExecuteNonQuery("INSERT INTO CircularSyncScheduledTimes (CompanyID, CompanyDisplayName, ConnectionFileName, DayValue, Weekday, StartTime, EndTime, StartTimeAsInteger, EndTimeAsInteger, CompanyName, Sequence, Enabled) "
                    + "SELECT id, CompanyName, ConnectionFileName, @p0, @p1, '00:00', '23:59', 0, 2359, CompanyName, @p2, 1 FROM LastUsedConnection WHERE ConnectionFileName = @p3", (int)DateTime.Today.DayOfWeek, DateTime.Today.DayOfWeek.ToString(), entry.Item2, entry.Item1);
            }
            var ucSync = Get(main, "UcSync1");
            try
            {
                SelectCompany(main, cnA);
                Call(Get(T("modRibbonBarMaster"), "SyncGroup"), "Sync_CircularClick");
                Assert.True(Mirror(dbA).Rows.Count == 2, string.Join("\n", Dialogs));
                Assert.Equal(3, Mirror(dbB).Rows.Count);
            }
            finally
            {
                Call(Get(T("modRibbonBarMaster"), "SyncGroup"), "Sync_CircularClick");
                ((Timer)Get(ucSync, "tmrCountdown")).Stop();
                oVDB.ExecuteNonQuery("UPDATE CircularSyncScheduledTimes SET Enabled = 0");
                main.Close();
            }
        }

        [Fact]
        public void CircularSync_TheButtonIsEnabledOnSelectingACompanyOnceACircularScheduleExists()
        {
            MainForm main = StartMainForm();
            string cn = MakeCompany("Circular Button", 1, out _, out _);
            var oVDB = (DAL.VistaDB)Get(T("modDatabase"), "oVDB");
            oVDB.ExecuteNonQuery("INSERT INTO CircularSyncScheduledTimes (CompanyID, CompanyDisplayName, ConnectionFileName, DayValue, Weekday, StartTime, EndTime, StartTimeAsInteger, EndTimeAsInteger, CompanyName, Sequence, Enabled) "
                + "SELECT id, CompanyName, ConnectionFileName, 0, 'Sunday', '00:00', '23:59', 0, 2359, CompanyName, 1, 0 FROM LastUsedConnection WHERE ConnectionFileName = @p0", cn);
            main.Close();
            main = StartMainForm();
            try
            {
                SelectCompany(main, cn);
                Assert.True(((RadButtonElement)Get(T("modUI"), "ButtonElementExecuteCircularSync")).Enabled);
            }
            finally
            {
                oVDB.ExecuteNonQuery("DELETE FROM CircularSyncScheduledTimes WHERE ConnectionFileName = @p0", cn);
                main.Close();
            }
        }

        [Fact]
        public void RunOnSchedule_OpensTheCompanyDueThisMinuteAndSyncsItOnlyWhenSwitchedOn()
        {
            MainForm main = StartMainForm();
            string cn = MakeCompany("Scheduled Company", 2, out string database, out _);
            var oVDB = (DAL.VistaDB)Get(T("modDatabase"), "oVDB");
            // Mondays at 06:15.
            oVDB.ExecuteNonQuery("INSERT INTO ScheduledTimes (ConnectionFileName, DayValue, Weekday, StartTime, TimeAsInteger, Enabled) VALUES (@p0, 1, 'Monday', '06:15 AM', 615, 1)", cn);
            var settings = Get(T("My.MySettingsProperty"), "Settings");
            var schedule = Get(main, "SyncSchedule1");
            try
            {
                ((RadPageView)Get(main, "pageViewGlobal")).SelectedPage = (RadPageViewPage)Get(main, "pageCompanySync");
                Application.DoEvents();
                Set(settings, "RunOnSchedule", false);
                Call(schedule, "RunScheduledSync", new DateTime(2030, 1, 7, 6, 15, 10));
                Assert.Empty(Mirror(database).Rows);
                Set(settings, "RunOnSchedule", true);
                Call(schedule, "RunScheduledSync", new DateTime(2030, 1, 7, 6, 14, 50));
                Assert.Empty(Mirror(database).Rows);
                Call(schedule, "RunScheduledSync", new DateTime(2030, 1, 7, 6, 15, 10));
                Assert.True(Mirror(database).Rows.Count == 2, string.Join("\n", Dialogs));
                Assert.Equal(cn, Get(Get(T("modClassInitization"), "oBELNELIXHelper"), "ConnectionFileName"));
            }
            finally
            {
                Set(settings, "RunOnSchedule", false);
                oVDB.ExecuteNonQuery("DELETE FROM ScheduledTimes WHERE ConnectionFileName = @p0", cn);
                main.Close();
            }
        }

        [Fact]
        public void ScheduledSync_TheOpenCompanysEntriesAreAddedChangedAndDeletedInItsGrid()
        {
            MainForm main = StartMainForm();
            string cn = MakeCompany("Schedule Editor Company", 1, out _, out _);
            var oVDB = (DAL.VistaDB)Get(T("modDatabase"), "oVDB");
            oVDB.ExecuteNonQuery("INSERT INTO ScheduledTimes (ConnectionFileName, DayValue, Weekday, StartTime, TimeAsInteger, Enabled) VALUES (@p0, 1, 'Monday', '06:15 AM', 615, 1)", cn);
            Func<string[]> stored = () => oVDB.GetDataTable("SELECT Weekday, StartTime, DayValue, TimeAsInteger, Enabled FROM ScheduledTimes WHERE ConnectionFileName = @p0", cn).Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)).OrderBy(r => r).ToArray();
            var editor = Get(main, "SyncSchedule1");
            var grid = (RadGridView)Get(editor, "gridSchedule");
            try
            {
                Call(Get(T("modRibbonBarMaster"), "ScheduleGroup"), "Schedule_Click");
                SelectCompany(main, cn);
                Call(Get(T("modRibbonBarMaster"), "ScheduleGroup"), "Schedule_Click");
                Application.DoEvents();
                // Shown again, the page shows the company's entry; it is moved to 6:45 PM and one is added for two minutes from now.
                var table = (DataTable)grid.DataSource;
                Assert.Equal("Monday", table.Rows.Cast<DataRow>().Single()["Weekday"]);
                grid.Rows[0].Cells["StartTime"].Value = "6:45 PM";
                DateTime soon = DateTime.Now.AddMinutes(2);
                string time = soon.ToString("h:mm tt", System.Globalization.CultureInfo.InvariantCulture);
                ((RadButton)Get(editor, "btnAddSchedule")).PerformClick();
                grid.Rows[1].Cells["Weekday"].Value = soon.DayOfWeek.ToString().ToLower();
                grid.Rows[1].Cells["StartTime"].Value = time;
                ((RadButton)Get(editor, "btnSaveSchedule")).PerformClick();
                Assert.Equal(new[] { "Monday 6:45 PM 1 1845 True", soon.DayOfWeek + " " + time + " " + (int)soon.DayOfWeek + " " + (soon.Hour * 100 + soon.Minute) + " True" }.OrderBy(r => r), stored());
                Assert.Equal("Schedule Editor Company " + soon.ToShortTimeString(), Get(editor, "NextScheduledRunTimeCompany") + " " + Get(editor, "NextScheduledRunTime"));
                foreach (DataRow row in ((DataTable)grid.DataSource).Rows)
                    row.Delete();
                ((RadButton)Get(editor, "btnSaveSchedule")).PerformClick();
                Assert.Empty(stored());
                Assert.Empty(grid.Rows);
            }
            finally
            {
                oVDB.ExecuteNonQuery("DELETE FROM ScheduledTimes WHERE ConnectionFileName = @p0", cn);
                main.Close();
            }
        }

        [Fact]
        public void ScheduledRunTimes_AreTheEntrysWeekdayAndTimeThisWeekOrElseNextWeek()
        {
            var wednesday = new DateTime(2024, 3, 6, 10, 0, 0);
            Func<int, int, object> next = (day, time) => Call(T("SyncSchedule"), "NextRun", wednesday, day, time);
            Assert.Equal(new DateTime(2024, 3, 6, 11, 30, 0), next(3, 1130));
            Assert.Equal(new DateTime(2024, 3, 13, 10, 0, 0), next(3, 1000));
            Assert.Equal(new DateTime(2024, 3, 11, 8, 5, 0), next(1, 805));
            Assert.Equal(new DateTime(2024, 3, 9, 23, 59, 0), next(6, 2359));
        }

        [Fact]
        public void TableNameConverters_MapTheTablesNamedAfterVbKeywordsToTheirClassesAndBracketedSqlNames()
        {
            object uc = Activator.CreateInstance(T("ucSync"));
            foreach (var names in new[] { new[] { "Class", "clsClass", "[Class]" }, new[] { "Check", "clsCheck", "[Check]" }, new[] { "Transaction", "clsTransaction", "[Transaction]" }, new[] { "Invoice", "Invoice", "Invoice" } })
            {
                Assert.Equal(names[1], Call(uc, "ChangeTableNameToClassNameForSync", names[0]));
                Assert.Equal(names[0], Call(uc, "ChangeClassNameToTableNameForSync", names[1]));
                Assert.Equal(names[2], Call(uc, "ChangeClassNameToTableNameForSQL", names[1]));
                Assert.Equal(names[2], Call(uc, "ChangeClassNameToTableNameForSQL", names[0]));
            }
        }

        [Fact]
        public void DateCriteria_AreDriverEscapesFromTheStartToTheEndOfTheDay()
        {
            var invoice = new Invoice();
            var day = new DateTime(2024, 3, 5, 14, 30, 0);
            Assert.Equal("{d '2024-03-05'}", invoice.ConvertDateToQBDateString(day, Invoice.BeginingOrEndingOfDay.EndOfDay, Invoice.DateFormatStyle.StandardDate));
            Assert.Equal("{ts '2024-03-05 00:00:00.000'}", invoice.ConvertDateToQBDateString(day, Invoice.BeginingOrEndingOfDay.BeginningOfDay, Invoice.DateFormatStyle.DateTimeStamp));
            Assert.Equal("{ts '2024-03-05 23:59:59.000'}", invoice.ConvertDateToQBDateString(day, Invoice.BeginingOrEndingOfDay.EndOfDay, Invoice.DateFormatStyle.DateTimeStamp));
        }
    }
}
