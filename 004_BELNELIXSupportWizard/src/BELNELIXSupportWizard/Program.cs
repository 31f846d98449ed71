namespace BELNELIXSupportWizard
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private class MemoryStatus
        {
            public uint Length;
            public uint MemoryLoad;
            public ulong TotalPhys;
            public ulong AvailPhys;
            public ulong TotalPageFile;
            public ulong AvailPageFile;
            public ulong TotalVirtual;
            public ulong AvailVirtual;
            public ulong AvailExtendedVirtual;
            public MemoryStatus()
            {
                this.Length = (uint)Marshal.SizeOf(typeof(Form1.MemoryStatus));
            }
        }
    }
}

namespace Encryption
{
    using BELNELIXSupportWizard;
    using Localization;
    using Microsoft.Win32;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Threading;
    using System.Windows.Forms;
    using static Encryption.DriverSetup;

    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            try
            {
                try
                {
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
                    UseCurrentUserHive = IsSystemAccessDisabled();
                }
                catch (Exception ex) { }
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);
            }
            catch (Exception ex) { }
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
            Logger.AddLogger(new FileLogger());
            Logger.SetLevel(BELNELIXSupportWizard.NotificationType.Inform);
            Logger.Start();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string startArgs = string.Empty;

            if (args.Length > 0)
            {
                if (args[0].ToLower().StartsWith("/setupguru"))
                {
                    if (IsRunningAsAdministrator())
                    {
                        DriverSetup.DispatchCommand(args);
                    }
                    else
                    {
                        MessageBox.Show(UiStrings.AdministratorRequiredText(), UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    Application.Exit();
                    return;
                }
                if (!args[0].ToLower().StartsWith("/restoreodbc") && !args[0].ToLower().StartsWith("/nuke") && !args[0].ToLower().StartsWith("/reset"))
                {
                    return;
                }
                startArgs = args[0].ToLower();
            }
            Application.Run(new StartupForm(startArgs));
            if (RunMode == RegistryViewMode.Legacy)
            {
                return;
            }
            if (RunMode != RegistryViewMode.Alternate && RunMode != RegistryViewMode.Extended)
            {
                using (Mutex mutex = new Mutex(false, "Global\\" + Environment.UserName + SettingsSubKeyName))
                {
                    if (mutex.WaitOne(0, false))
                    {
                        Application.Run(new Form1());
                        return;
                    }
                    MessageBox.Show(StringTable.MutexBusyText(), UiStrings.MessageCaption(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    Application.Exit();
                    return;
                }
            }
            Application.Run(new Form1());
        }

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
        }
    }
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    internal class ResourceStrings
    {
        private static ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal ResourceStrings()
        {
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager Resources
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("A.E", typeof(ResourceStrings).Assembly);
                }
                return resourceMan;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        internal static string GetResourceText1()
        {
            return Resources.GetString("curtex", resourceCulture);
        }
        internal static string GetResourceText2()
        {
            return Resources.GetString("exe", resourceCulture);
        }
    }
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode]
    internal class UiStrings
    {
        private static ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal UiStrings()
        {
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager Resources
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("A.f", typeof(UiStrings).Assembly);
                }
                return resourceMan;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        internal static string GetText1()
        {
            return Resources.GetString(StringTable.UiKey1(), resourceCulture);
        }
        internal static string GetText2()
        {
            return Resources.GetString(StringTable.UiKey2(), resourceCulture);
        }
        internal static string GetText3()
        {
            return Resources.GetString(StringTable.UiKey3(), resourceCulture);
        }
        internal static string GetText4()
        {
            return Resources.GetString("curtex", resourceCulture);
        }
        internal static string GetText5()
        {
            return Resources.GetString(StringTable.UiKey5(), resourceCulture);
        }
        internal static string MessageCaption()
        {
            return Resources.GetString(StringTable.UiKey6(), resourceCulture);
        }
        internal static string GetText7()
        {
            return Resources.GetString(StringTable.UiKey7(), resourceCulture);
        }
        internal static string GetText8()
        {
            return Resources.GetString(StringTable.UiKey8(), resourceCulture);
        }
        internal static string GetText9()
        {
            return Resources.GetString(StringTable.UiKey9(), resourceCulture);
        }
        internal static string AdministratorRequiredText()
        {
            return Resources.GetString(StringTable.UiKey10(), resourceCulture);
        }
        internal static string GetText11()
        {
            return Resources.GetString(StringTable.UiKey11(), resourceCulture);
        }
        internal static string GetText12()
        {
            return Resources.GetString(StringTable.UiKey12(), resourceCulture);
        }
        internal static string GetText13()
        {
            return Resources.GetString(StringTable.UiKey13(), resourceCulture);
        }
        internal static string GetText14()
        {
            return Resources.GetString(StringTable.UiKey14(), resourceCulture);
        }
        internal static string GetText15()
        {
            return Resources.GetString(StringTable.UiKey15(), resourceCulture);
        }
    }
    internal class OfficeInstallDetector
    {
        public enum MachineType : ushort
        {
            Unknown = 0,
            Am33 = 467,
            Amd64 = 34404,
            Arm = 448,
            Ebc = 3772,
            I386 = 332,
            Ia64 = 512,
            M32R = 36929,
            Mips16 = 614,
            MipsFpu = 870,
            MipsFpu16 = 1126,
            PowerPc = 496,
            PowerPcFp = 497,
            R4000 = 358,
            Sh3 = 418,
            Sh3Dsp = 419,
            Sh4 = 422,
            Sh5 = 424,
            Thumb = 450,
            WceMipsV2 = 361
        }
        public bool? DetectLicensedInstall()
        {
            int year;
            string programFiles64, programFilesX86;
            year = DateTime.Today.Year;
            year = year + 1;
            programFiles64 = Environment.ExpandEnvironmentVariables("%PROGRAMW6432%");
            programFilesX86 = Environment.ExpandEnvironmentVariables("%PROGRAMFILES(X86)%");
            if (year > 2000)
            {
                year -= 2000;
            }
            while (year > 12)
            {
                RegistryKey versionKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\ValleraSystems\\Versions\\20" + year + "\\ODBCAllVersions");
                string wizardPath = string.Empty;
                if (versionKey != null)
                {
                    string dataDirectory = versionKey.GetValue("data_directory")?.ToString();
                    if (!string.IsNullOrEmpty(dataDirectory) && Directory.Exists(dataDirectory))
                    {
                        wizardPath = dataDirectory + "\\BELNELIX_Support_Wizard.exe";
                        wizardPath = wizardPath.Replace("WOW6432Node\\", "");
                        if (File.Exists(wizardPath))
                        {
                            bool? is32Bit = CheckExecutableKind(wizardPath);
                            if (is32Bit == true)
                            {
                                return true;
                            }
                        }
                    }
                    versionKey.Close();
                }
                if (HasSupportWizard(programFiles64, year))
                {
                    return false;
                }
                if (HasSupportWizard(programFilesX86, year))
                {
                    return true;
                }
                year--;
            }
            return null;
        }
        private static bool HasSupportWizard(string programFiles, int year)
        {
            string path = programFiles + "\\ValleraSystems\\BELNELIX" + year + "\\BELNELIX_Support_Wizard.exe";
            if (File.Exists(path))
            {
                new Version(FileVersionInfo.GetVersionInfo(path).FileVersion);
                return true;
            }
            path = programFiles + "\\Vallera Systems\\BELNELIX" + year + "\\BELNELIX_Support_Wizard.exe";
            if (File.Exists(path))
            {
                new Version(FileVersionInfo.GetVersionInfo(path).FileVersion);
                return true;
            }
            path = programFiles + "\\Vallera Systems\\BELNELIX" + year + "\\BELNELIX_Support_Wizard.exe";
            if (File.Exists(path))
            {
                new Version(FileVersionInfo.GetVersionInfo(path).FileVersion);
                return true;
            }
            return false;
        }
        public static MachineType ReadMachineType(string path)
        {
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            BinaryReader reader = new BinaryReader(fs);
            reader.BaseStream.Seek(60L, SeekOrigin.Begin);
            int peHeaderOffset = reader.ReadInt32();
            reader.BaseStream.Seek(peHeaderOffset, SeekOrigin.Begin);
            if (reader.ReadUInt32() != 17744u)
            {
                throw new Exception("Invalid PE File");
            }
            MachineType machineType = (MachineType)reader.ReadUInt16();
            reader.Close();
            fs.Close();
            return machineType;
        }
        public static bool? CheckExecutableKind(string path)
        {
            MachineType kind = ReadMachineType(path);
            switch (kind)
            {
                case MachineType.Ia64:
                    break;
                case MachineType.I386:
                    return true;
                default:
                    if (kind != MachineType.Amd64)
                    {
                        return null;
                    }
                    break;
            }
            return false;
        }
    }
    internal class LicenseNative
    {
        [DllImport("fqqb32.dll", EntryPoint = "FQGetBELNELIXLicenseSerialNumber", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto)]
        public static extern IntPtr FQGetBELNELIXLicenseSerialNumber();

        internal string GetLicenseSerial(string i)
        {
            try
            {
                return Marshal.PtrToStringAnsi(FQGetBELNELIXLicenseSerialNumber());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }

    [SuppressUnmanagedCodeSecurity]
    internal class IniFile
    {
        public string FilePath;
        internal const string SectionName = "Application Options";

        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string value, string filePath);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string defaultValue, System.Text.StringBuilder result, int size, string filePath);
        
        public IniFile()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\BELNELIX_Support_Wizard";
            this.EnsureDirectory(folder);
            this.FilePath = folder + "\\BELNELIX_Support_Wizard.ini";
        }
 
        private string EnsureDirectory(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }
        
        public IniFile(string directory, string fileName)
        {
            this.EnsureDirectory(directory);
            this.FilePath = directory + fileName;
        }
 
        public void WriteSetting(IniSettings.IniKey key, string value)
        {
            WritePrivateProfileString(SectionName, key.ToString(), value, this.FilePath);
        }

        private static FileAttributes RemoveAttribute(FileAttributes attributes, FileAttributes attributeToRemove)
        {
            return attributes & ~attributeToRemove;
        }
 
        public long WriteValue(string section, string key, string value)
        {
            FileInfo fileInfo = new FileInfo(this.FilePath);
            long result;
            try
            {
                if (fileInfo.IsReadOnly)
                {
                    FileAttributes fileAttributes = File.GetAttributes(this.FilePath);
                    fileAttributes = IniFile.RemoveAttribute(fileAttributes, FileAttributes.ReadOnly);
                    File.SetAttributes(this.FilePath, fileAttributes);
                }
            }
            catch (Exception ex)
            {
            }
            result = WritePrivateProfileString(section, key, value, this.FilePath);
            if (result == 0L || result == 21474836480L)
            {
                if (Marshal.GetLastWin32Error() == 1008 || Marshal.GetLastWin32Error() == 183)
                {
                    return Marshal.GetLastWin32Error();
                }
            }
            return result;
        }

        public string ReadValue(string section, string key)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(255);
            GetPrivateProfileString(section, key, "", stringBuilder, 255, this.FilePath);
            return stringBuilder.ToString();
        }
        
        public string ReadSetting(IniSettings.IniKey key)
        {
            return this.ReadValue(SectionName, key.ToString());
        }
    }
}

namespace BELNELIXSupportWizard
{
    using Encryption;
    using Localization;
    using System;
    using System.Windows.Forms;
    using static Encryption.DriverSetup;

    public class StartupForm : Form
    {
        private global::System.ComponentModel.IContainer components;
        private Button alternateButton;
        private Button startButton;
        private Button exitButton;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.Label headingLabel;

        private string startArgs = string.Empty;

        public StartupForm(string args)
        {
            this.InitializeComponent();
            this.startArgs = args;
        }

        private void OnExitClick(object sender, EventArgs e)
        {
            RunMode = RegistryViewMode.Legacy;
            base.Close();
        }

        private void OnStartClick(object sender, EventArgs e)
        {
            RunMode = RegistryViewMode.Default;
            base.Close();
        }

        private void OnAlternateClick(object sender, EventArgs e)
        {
            RunMode = RegistryViewMode.Alternate;
            base.Close();
        }

        private void StartupForm_Load(object sender, EventArgs e)
        {
            if (IntPtr.Size == 8)
            {
                this.Text = this.Text + " 64-bit (" + GetNormalizedProductVersion();
            }
            else
            {
                this.Text = this.Text + " 32-bit (" + GetNormalizedProductVersion();
            }
            if (this.startArgs.ToLower().StartsWith("/restoreodbc"))
            {
                OnAlternateClick(null, null);
                return;
            }
            if (this.startArgs == string.Empty)
            {
                this.OnStartClick(null, null);
                return;
            }
            if (this.startArgs.ToLower().StartsWith("/nuke") || this.startArgs.ToLower().StartsWith("/reset"))
            {
                RunMode = RegistryViewMode.Extended;
                base.Close();
                return;
            }
            RunMode = RegistryViewMode.Legacy;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::BELNELIXSupportWizard.StartupForm));
            this.alternateButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.exitButton = new System.Windows.Forms.Button();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.headingLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // alternateButton
            // 
            this.alternateButton.Font = new System.Drawing.Font(StringTable.StringAt836(), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alternateButton.Location = new System.Drawing.Point(148, 281);
            this.alternateButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.alternateButton.Name = StringTable.AlternateButtonName();
            this.alternateButton.Size = new System.Drawing.Size(712, 74);
            this.alternateButton.TabIndex = 1;
            this.alternateButton.Text = StringTable.AlternateButtonText();
            this.alternateButton.UseVisualStyleBackColor = true;
            this.alternateButton.Click += new System.EventHandler(this.OnAlternateClick);
            // 
            // startButton
            // 
            this.startButton.Font = new System.Drawing.Font(StringTable.StringAt836(), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startButton.Location = new System.Drawing.Point(148, 194);
            this.startButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.startButton.Name = StringTable.StartButtonName();
            this.startButton.Size = new System.Drawing.Size(712, 74);
            this.startButton.TabIndex = 0;
            this.startButton.Text = StringTable.StartButtonText();
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.OnStartClick);
            // 
            // exitButton
            // 
            this.exitButton.Location = new System.Drawing.Point(891, 394);
            this.exitButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.exitButton.Name = StringTable.Text9();
            this.exitButton.Size = new System.Drawing.Size(100, 28);
            this.exitButton.TabIndex = 2;
            this.exitButton.Text = StringTable.GetString490();
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.OnExitClick);
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Image = global::BELNELIXSupportWizard.Properties.Resources.vertical_TelbeRix_com;
            this.logoPictureBox.Location = new System.Drawing.Point(201, -2);
            this.logoPictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.logoPictureBox.Name = StringTable.StringAt988();
            this.logoPictureBox.Size = new System.Drawing.Size(628, 106);
            this.logoPictureBox.TabIndex = 90;
            this.logoPictureBox.TabStop = false;
            // 
            // headingLabel
            // 
            this.headingLabel.AutoSize = true;
            this.headingLabel.Font = new System.Drawing.Font(StringTable.StringAt836(), 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headingLabel.Location = new System.Drawing.Point(175, 138);
            this.headingLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.headingLabel.Name = StringTable.StringAt1004();
            this.headingLabel.Size = new System.Drawing.Size(621, 31);
            this.headingLabel.TabIndex = 91;
            this.headingLabel.Text = StringTable.HeadingLabelText();
            // 
            // StartupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1007, 437);
            this.Controls.Add(this.headingLabel);
            this.Controls.Add(this.logoPictureBox);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.alternateButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Text11())));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = StringTable.StartupFormName();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.StartupFormTitle();
            this.Load += new System.EventHandler(this.StartupForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
