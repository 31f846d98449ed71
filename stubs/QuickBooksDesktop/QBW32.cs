// Stands in for the QuickBooks desktop program (QBW32) that SELVETIA starts with a company file and waits for.
// It opens the company file named on its command line (the stand-in driver's SQLite file), shows it in a window
// titled "<company name> - Intuit QuickBooks", and while it runs holds the file's transaction log "<file>.TLG" so
// that the log cannot be opened, which is what SELVETIA polls for. Mono does not refuse a file to another process,
// so the log is held as a link to a socket of this process (not openable as a file); a shell watcher removes the
// link when this process ends, however it ends. Mono names another process after the file it runs from
// (/proc/<id>/exe), for a managed program the mono runtime, so the stand-in runs itself once more under a copy of
// the runtime named QBW32 beside it and waits for it: so Process.GetProcessesByName("QBW32") finds it, as it finds QuickBooks.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace QuickBooksDesktop
{
	internal static class QBW32
	{
		[DllImport("libc", SetLastError = true)]
		private static extern int symlink(string target, string linkpath);

		[DllImport("libc", SetLastError = true)]
		private static extern int rename(string oldpath, string newpath);

		[STAThread]
		private static void Main(string[] args)
		{
			string runtime = Process.GetCurrentProcess().MainModule.FileName;
			if (Path.GetFileName(runtime) != "QBW32")
			{
				string self = typeof(QBW32).Assembly.Location;
				string named = Path.Combine(Path.GetDirectoryName(self), "QBW32");
				if (!File.Exists(named))
				{
					// Copied under a name of its own, then renamed: no other start runs a part-written copy.
					string part = named + "." + Process.GetCurrentProcess().Id;
					File.Copy(runtime, part);
					rename(part, named);
				}
				Process.Start(new ProcessStartInfo(named, "\"" + self + "\" \"" + args[0] + "\"") { UseShellExecute = false }).WaitForExit();
				return;
			}
			string dfq = Path.GetFullPath(args[0].Replace('\\', '/'));
			string companyName;
			using (var cn = new SqliteConnection("Data Source=" + dfq + ";Version=3;FailIfMissing=True;"))
			using (var cmd = new SqliteCommand("SELECT CompanyName FROM Company", cn))
			{
				cn.Open();
				companyName = Convert.ToString(cmd.ExecuteScalar());
			}

			string tlg = dfq + ".TLG";
			int pid = Process.GetCurrentProcess().Id;
			var log = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			string target = "/proc/" + pid + "/fd/" + log.Handle.ToInt32();
			File.Delete(tlg);
			if (symlink(target, tlg) != 0)
			{
				throw new IOException("Cannot hold " + tlg + " (errno " + Marshal.GetLastWin32Error() + ")");
			}
			Process.Start(new ProcessStartInfo("/bin/sh", "-c 'while kill -0 " + pid + " 2>/dev/null; do sleep 0.3; done; [ \"$(readlink \"$0\")\" = \"$1\" ] && rm -f \"$0\"' '" + tlg + "' '" + target + "'") { UseShellExecute = false });

			var form = new Form { Text = companyName + " - Intuit QuickBooks", ClientSize = new Size(640, 120) };
			form.Controls.Add(new Label { Dock = DockStyle.Fill, Text = "Company: " + companyName + "\r\nCompany file: " + dfq, Padding = new Padding(12) });
			Application.Run(form);
			GC.KeepAlive(log);
		}
	}
}
