using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BELNELIXSupportWizard.Tests
{
    /// <summary>
    /// Runs the wizard in this process: registry, settings and uploads in a temp folder; message
    /// boxes are answered (Yes/OK) and their texts kept.
    /// </summary>
    static class Wizard
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "wizard004-" + Guid.NewGuid().ToString("N"));
        public static readonly List<string> Messages = new List<string>();
        public static DialogResult Answer = DialogResult.Yes;

        static Wizard()
        {
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { Directory.Delete(Root, true); } catch (Exception) { } };
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "data"));
            Environment.SetEnvironmentVariable("HOME", Path.Combine(Root, "home"));
            Environment.SetEnvironmentVariable("ODBCINI", Path.Combine(Root, "home", ".odbc.ini"));
            Directory.CreateDirectory(Path.Combine(Root, "home"));
            // The driver library the checks read: this machine has none, the wizard's own file stands for it.
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(Encryption.DriverSetup.DriverRegistryPath))
                key.SetValue("Driver", typeof(Form1).Assembly.Location);
            // The kernel32 stand-in sits beside the wizard, not beside the test host: loaded here by
            // its path, the wizard's calls find it by name.
            dlopen(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libk32wizard.so"), 0x102);
            var boxType = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
            Application.Idle += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == boxType && f.Visible).ToList())
                {
                    Messages.Add((string)boxType.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    var buttons = (Button[])boxType.GetField("buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    (buttons.FirstOrDefault(b => b != null && b.DialogResult == Answer) ?? buttons.First(b => b != null)).PerformClick();
                }
                var form = Application.OpenForms.OfType<Form1>().FirstOrDefault(f => f.Visible);
                var steps = form == null ? null : System.Threading.Interlocked.Exchange(ref pending, null);
                if (steps != null)
                    steps(form);
            };
            // Idle comes only after a message: a second thread posts an empty one now and then.
            new System.Threading.Thread(() =>
            {
                while (true)
                {
                    System.Threading.Thread.Sleep(100);
                    try
                    {
                        var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.IsHandleCreated);
                        form?.BeginInvoke(new Action(() => { }));
                    }
                    catch (Exception) { }
                }
            }) { IsBackground = true }.Start();
        }

        static Action<Form1> pending;

        [System.Runtime.InteropServices.DllImport("libdl.so.2")]
        static extern IntPtr dlopen(string file, int mode);

        public static void Init() { }

        /// <summary>
        /// A company file of the stand-in QuickBooks company: a SQLite database holding the Version table.
        /// </summary>
        public static string Company(string name)
        {
            string file = Path.Combine(Root, name + ".qbw");
            using (var c = new System.Data.Odbc.OdbcConnection("Driver=SQLite3;Database=" + file))
            {
                c.Open();
                foreach (var sql in new[] { "CREATE TABLE Version (Product TEXT, LicenseSerialNumber TEXT, BuildNumber TEXT)", "INSERT INTO Version VALUES ('BELNELIX', 'S24-1234', '5.0.0.341')" })
                    using (var cmd = new System.Data.Odbc.OdbcCommand(sql, c)) cmd.ExecuteNonQuery();
            }
            return file;
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            var m = o.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).First(x => x.Name == name && x.GetParameters().Length == args.Length);
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException x) { throw x.InnerException; }
        }

        /// <summary>
        /// Whether the control itself is set visible, whatever its step shows.
        /// </summary>
        public static bool Shown(Control c) => (bool)typeof(Control).GetField("is_visible", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c);

        public static Button WizardButton(object wizard, string name) => Get<Button>(wizard, name);

        /// <summary>
        /// Runs Program.Main with the arguments; once Form1 shows, runs the steps on it.
        /// </summary>
        public static void Main(string[] args, Action<Form1> steps)
        {
            Init();
            Exception error = null;
            pending = form =>
            {
                try { steps(form); }
                catch (Exception x) { error = x; }
                if (!form.IsDisposed) form.Close();
                // A field that fails validation keeps the form open: the loop is ended instead.
                if (!form.IsDisposed && form.Visible) Application.ExitThread();
            };
            typeof(Form1).Assembly.GetType("Encryption.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
            if (error != null) throw error;
        }

        /// <summary>
        /// Builds and shows Form1 as Program.Main does in the default mode, runs the steps, closes it.
        /// </summary>
        public static void Form(Action<Form1> steps)
        {
            Main(new string[0], steps);
        }
    }
}
