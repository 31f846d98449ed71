using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SELVETIA.Tests
{
    public class StartupTests
    {
        private static readonly Assembly App = typeof(SELVETIA.MainForm).Assembly;

        private static object Static(string type, string member)
        {
            var t = App.GetType(type, true);
            var p = t.GetProperty(member, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            return p != null ? p.GetValue(null) : t.GetField(member, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
        }

        /// <summary>Runs MyApplication's own Startup handler and presses one evaluation-dialog button when the dialog shows.</summary>
        private static StartupEventArgs StartWithAnswer(string button)
        {
            var application = Activator.CreateInstance(App.GetType("SELVETIA.My.MyApplication", true));
            var e = new StartupEventArgs(new System.Collections.ObjectModel.ReadOnlyCollection<string>(new string[0]));
            var timer = new Timer { Interval = 200 };
            Button pressed = null;
            timer.Tick += (s, a) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "EvaluationDialog" && f.Visible);
                if (dialog == null) return;
                timer.Stop();
                pressed = dialog.Controls.Find(button, true).OfType<Button>().FirstOrDefault();
                (pressed ?? dialog.Controls.Find("btnExit", true).OfType<Button>().First()).PerformClick();
            };
            timer.Start();
            application.GetType().GetMethod("MyApplication_Startup", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(application, new object[] { application, e });
            timer.Dispose();
            Assert.NotNull(pressed);
            Assert.Null(application.GetType().GetProperty("License").GetValue(application));
            return e;
        }

        [Fact]
        public void LicenceIsRefused_ContinueRunsTrial_ExitCancelsStart()
        {
            Assert.False(StartWithAnswer("btnContinue").Cancel);
            Assert.True((bool)Static("SELVETIA.modLicenseCommon", "License_isTrial"));
            Assert.True(StartWithAnswer("btnExit").Cancel);
        }
    }
}
