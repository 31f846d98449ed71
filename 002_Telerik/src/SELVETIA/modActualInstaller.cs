/*
 * Starts Updater.exe from the application's own folder with the argument in ActualUpdateCheckVar,
 * then returns without waiting for it. If the file is missing or cannot start, the exception is
 * recorded and cleared, so the caller sees no error.
 */
using Microsoft.VisualBasic;

using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace SELVETIA
{
    [Microsoft.VisualBasic.CompilerServices.StandardModule()]
    internal sealed class modActualInstaller
    {
        /// <summary>
        /// The leading space is passed through unchanged as part of Arguments.
        /// </summary>
        public const string ActualUpdateCheckVar = " /S";

        internal static void CheckForUpdate()
        {
            try
            {
                var x = new ProcessStartInfo();
                x.FileName = System.IO.Path.Combine(Application.StartupPath, "Updater.exe");
                x.Arguments = ActualUpdateCheckVar;
                x.UseShellExecute = true;
                x.WindowStyle = ProcessWindowStyle.Normal;
                // Disposing the Process object only frees this side's handle; the updater keeps
                // running. With shell execute, Start can return null, which using accepts.
                using (var mx = Process.Start(x))
                {
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var exx = ex;
                ProjectData.ClearProjectError();
            }
        }
    }
}
