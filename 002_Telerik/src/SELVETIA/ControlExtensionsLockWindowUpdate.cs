/*
 * Wraps the Win32 LockWindowUpdate call so a control's window stops redrawing while it changes and
 * repaints once released. Suspend locks the control's window and Resume unlocks it; Windows allows
 * only one locked window at a time, so calls should be paired and not nested.
 */
using Microsoft.VisualBasic;

using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static Microsoft.VisualBasic.Conversion;
using static Microsoft.VisualBasic.FileSystem;
using static Microsoft.VisualBasic.Information;
using static Microsoft.VisualBasic.Interaction;
using static Microsoft.VisualBasic.Strings;
using static Microsoft.VisualBasic.CompilerServices.Operators;
using static Microsoft.VisualBasic.CompilerServices.Utils;
using ProjectData = Microsoft.VisualBasic.CompilerServices.ProjectData;
using SizeOf = Microsoft.VisualBasic.CompilerServices.Conversions;
using PrjData = Microsoft.VisualBasic.CompilerServices.ProjectData;

namespace SELVETIA
{
    [Microsoft.VisualBasic.CompilerServices.StandardModule()]
    internal sealed class ControlExtensionsLockWindowUpdate
    {
        [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        public static extern bool LockWindowUpdate(IntPtr hWndLock);

        /// <summary>
        /// Reading Handle makes WinForms create the window handle if the control has none yet.
        /// </summary>
        public static void Suspend(Control control)
        {
            LockWindowUpdate(control.Handle);
        }

        public static void Resume(Control control)
        {
            // A zero handle releases whatever window is currently locked, whichever control is
            // passed in.
            LockWindowUpdate(IntPtr.Zero);
        }
    }
}
