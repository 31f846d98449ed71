using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;

namespace SELVETIA.Tests
{
    public class PagesTests
    {
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        [Fact]
        public void EveryRibbonCommandOpensItsPage()
        {
            var forms = typeof(MainForm).Assembly.GetType("SELVETIA.My.MyProject", true).GetProperty("Forms", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var main = (MainForm)forms.GetType().GetProperty("MainForm").GetValue(forms);
            var dialogs = new List<string>();
            var closer = new Timer { Interval = 300 };
            closer.Tick += (s, a) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { dialogs.Add(f.Text); f.Close(); }
            };
            closer.Start();
            try
            {
            main.Show();
            Application.DoEvents();
            var ribbon = Field<RadRibbonBar>(main, "RadRibbonBar1");
            var pages = Field<RadPageView>(main, "pageViewGlobal");
            Assert.Equal(7, ribbon.CommandTabs.Count);
            var elements = ribbon.CommandTabs.OfType<RibbonTab>().SelectMany(t => t.Items.OfType<RadRibbonBarGroup>()).SelectMany(g => g.Items.OfType<RadButtonElement>()).ToList();
            var expected = new Dictionary<string, string>
            {
                { "btnAbout", "pageSplash" }, { "btnSELVETIADotCom", "pageWebSite" }, { "btnLicense", "pageLicense" },
                { "btnCNManager", "pageCN" }, { "btnCompanyFileInfo", "pageCompanyFIleInfo" }, { "btnNewDatabase", "pageSQL" },
                { "btnUpdateDatabaseSchema", "pageSchema" }, { "btnDatabaseBackup", "pageSQLExport" }, { "btnDatabaseExport", "pageExcel" },
                { "btnOptFileSchedule", "pageOptSchedule" }, { "btnOptFileBELNELIX", "pageOptLocation" }, { "btnSchedule", "pageSchedule" },
                { "btnCircularSync", "pageCircularSync" }, { "btnEmailSettings", "pageEmail" },
            };
            foreach (var pair in expected)
            {
                elements.First(x => x.Name == pair.Key).PerformClick();
                Application.DoEvents();
                Assert.Equal(pair.Value, pages.SelectedPage.Name);
                Assert.True(pages.SelectedPage.Visible, pair.Value);
            }
            }
            finally
            {
                closer.Dispose();
                main.Close();
            }
        }
    }
}
