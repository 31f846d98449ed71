// Stands in for the Infralution licensing library: the provider finds no valid licence (only the vendor can
// sign one, so this stand-in accepts none), the evaluation monitor keeps the first-use date in the registry,
// the evaluation dialog offers Exit / Continue / Install Licence (Continue only while the period lasts) and
// the install form refuses every key.
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Infralution.Licensing.Forms
{
    public enum EvaluationDialogResult { Exit, Continue, InstallLicense }

    public class EncryptedLicense
    {
        public string LicenseKey { get; set; }
        public string ProductInfo { get; set; }
    }

    public class EncryptedLicenseProvider
    {
        public EncryptedLicenseProvider(string licenseParameters, string licenseFile) { LicenseParameters = licenseParameters; LicenseFile = licenseFile; }
        public string LicenseParameters { get; }
        public string LicenseFile { get; }

        /// <summary>Reads the licence file, if any, and returns the licence only if its key validates.</summary>
        public EncryptedLicense GetLicense()
        {
            string key = null;
            try { if (System.IO.File.Exists(LicenseFile)) key = System.IO.File.ReadAllText(LicenseFile).Trim(); } catch (Exception) { }
            return key == null ? null : ValidateLicenseKey(key);
        }

        /// <summary>No key validates: a licence is signed with the vendor's private key, which nobody here holds.</summary>
        public EncryptedLicense ValidateLicenseKey(string licenseKey) { return null; }
    }

    /// <summary>Keeps the first day of use and a usage count under HKCU, keyed by the password.</summary>
    public class RegistryEvaluationMonitor
    {
        private readonly string keyPath;
        public RegistryEvaluationMonitor(string password)
        {
            keyPath = @"Software\Infralution\Evaluation\" + ((uint)password.GetHashCode()).ToString("X8");
            using (var key = Registry.CurrentUser.CreateSubKey(keyPath))
            {
                DateTime first;
                if (!DateTime.TryParse(Convert.ToString(key.GetValue("FirstUse")), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out first))
                {
                    first = DateTime.Today;
                    key.SetValue("FirstUse", first.ToString("yyyy-MM-dd"));
                }
                FirstUseDate = first;
                UsageCount = Convert.ToInt32(key.GetValue("Usage", 0)) + 1;
                key.SetValue("Usage", UsageCount);
            }
        }
        public DateTime FirstUseDate { get; }
        public int UsageCount { get; }
        public int DaysInUse { get { return (int)(DateTime.Today - FirstUseDate.Date).TotalDays + 1; } }
        public bool Invalid { get { return FirstUseDate.Date > DateTime.Today; } }
    }

    public class EvaluationDialog : Form
    {
        private readonly Label message = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
        private EvaluationDialogResult result = EvaluationDialogResult.Exit;
        public EvaluationDialog()
        {
            Text = "Evaluation"; FormBorderStyle = FormBorderStyle.FixedDialog; MaximizeBox = false; MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen; ClientSize = new Size(420, 160); EvaluationDays = 30;
            Controls.Add(message); Controls.Add(buttons);
        }
        public int EvaluationDays { get; set; }

        public EvaluationDialogResult ShowDialog(RegistryEvaluationMonitor monitor)
        {
            bool expired = monitor.Invalid || monitor.DaysInUse > EvaluationDays;
            message.Text = expired ? "The evaluation period has expired.\nPlease install a licence to continue."
                                   : string.Format("You are using an evaluation version.\nDay {0} of {1}.", monitor.DaysInUse, EvaluationDays);
            buttons.Controls.Clear();
            AddButton("Exit", EvaluationDialogResult.Exit);
            if (!expired) AddButton("Continue", EvaluationDialogResult.Continue);
            AddButton("Install Licence", EvaluationDialogResult.InstallLicense);
            result = EvaluationDialogResult.Exit;
            base.ShowDialog();
            return result;
        }
        private void AddButton(string text, EvaluationDialogResult value)
        {
            var b = new Button { Text = text, Name = "btn" + value, AutoSize = true };
            b.Click += (s, e) => { result = value; Close(); };
            buttons.Controls.Add(b);
        }
    }

    public class EncryptedLicenseInstallForm : Form
    {
        private readonly TextBox keyBox = new TextBox { Dock = DockStyle.Top };
        private EncryptedLicenseProvider provider;
        private EncryptedLicense license;
        public EncryptedLicenseInstallForm()
        {
            Text = "Install Licence"; FormBorderStyle = FormBorderStyle.FixedDialog; StartPosition = FormStartPosition.CenterScreen; ClientSize = new Size(420, 110);
            var install = new Button { Text = "Install", Name = "btnInstall", Dock = DockStyle.Bottom };
            install.Click += (s, e) =>
            {
                var l = provider.ValidateLicenseKey(keyBox.Text.Trim());
                if (l == null) { MessageBox.Show(this, "The licence key is not valid.", Text); return; }
                license = l; Close();
            };
            Controls.Add(install); Controls.Add(keyBox); Controls.Add(new Label { Text = "Licence key:", Dock = DockStyle.Top });
        }
        /// <summary>Returns the installed licence, or the one passed in when no key was accepted.</summary>
        public EncryptedLicense ShowDialog(EncryptedLicenseProvider provider, EncryptedLicense license)
        {
            this.provider = provider; this.license = license;
            base.ShowDialog();
            return this.license;
        }
    }
}
