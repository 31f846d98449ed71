// Stands in for the installer's updater (Updater.exe beside SELVETIA.exe, started as "Updater.exe /S"
// by modActualInstaller.CheckForUpdate). No update source exists here, so the check finds none: it
// notes the installed SELVETIA.exe version in Updater.log beside itself and, unless /S (silent) was
// given, says so in a message box.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Updater
{
	internal static class Program
	{
		[STAThread]
		private static int Main(string[] args)
		{
			string folder = AppDomain.CurrentDomain.BaseDirectory;
			string exe = Path.Combine(folder, "SELVETIA.exe");
			string version = File.Exists(exe) ? FileVersionInfo.GetVersionInfo(exe).FileVersion : "not installed";
			string message = "SELVETIA " + version + ": no update is available.";
			File.AppendAllText(Path.Combine(folder, "Updater.log"), DateTime.Now.ToString("s") + " " + string.Join(" ", args) + " " + message + Environment.NewLine);
			if (!args.Any(x => x.Equals("/S", StringComparison.OrdinalIgnoreCase)))
			{
				MessageBox.Show(message, "Updater");
			}
			return 0;
		}
	}
}
