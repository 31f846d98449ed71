// Stands in for the tray icon support of Telerik UI for WinForms (it uses the fragments' internal shell types, so it
// is compiled with the fragments library): the shell's NOTIFYICONDATA record, balloon flags, the user32/shell32
// calls, taskbar geometry and the popup window. The shell calls work on Windows only.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telerik.WinControls.UI.NotifyIcon;

namespace Telerik.WinControls.UI
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    [Flags]
    public enum BalloonTipSetting { None = 0, Info = 1, Warning = 2, Error = 3, User = 4, NoSound = 16, LargeIcon = 32 }

    public enum BalloonTipIcon { None = 0, Info = 1, Warning = 2, Error = 3 }

    internal enum MonitorOptions : uint { MONITOR_DEFAULTTONULL = 0, MONITOR_DEFAULTTOPRIMARY = 1, MONITOR_DEFAULTTONEAREST = 2 }

    /// <summary>The shell's NOTIFYICONDATA record (Unicode, sequential layout).</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal class NotifyIconData
    {
        public int Size = Marshal.SizeOf(typeof(NotifyIconData));
        public IntPtr Handle;
        public int Id;
        public NotifyIconFlags Flags;
        public int CallbackMessage;
        public IntPtr Icon;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string TooltipText;
        public int State;
        public int StateMask;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string BalloonText;
        public int TimeoutOrVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string BalloonTitle;
        public BalloonTipSetting BalloonFlags;
        public Guid GuidItem;
        public IntPtr BalloonIcon;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct WindowClass
    {
        public uint style;
        public WindowProcedureHandler lpfnWndProc;
        public int cbClsExtra;
        public int cbWndExtra;
        public IntPtr hInstance;
        public IntPtr hIcon;
        public IntPtr hCursor;
        public IntPtr hbrBackground;
        public string lpszMenuName;
        public string lpszClassName;
    }

    internal static class RadNotifyIconNativeMethods
    {
        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        public static extern int Shell_NotifyIcon(int message, NotifyIconData data);

        [DllImport("shell32.dll")]
        public static extern int SHQueryUserNotificationState(out QUERY_USER_NOTIFICATION_STATE state);

        [DllImport("shell32.dll")]
        public static extern int Shell_NotifyIconGetRect(ref NotifyIconIdentifier identifier, out RECT iconLocation);

        [DllImport("shell32.dll")]
        public static extern IntPtr SHAppBarMessage(int message, ref APPBARDATA data);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern short RegisterClass(ref WindowClass windowClass);

        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr CreateWindowEx(int exStyle, string className, string windowName, int style, int x, int y,
            int width, int height, IntPtr parent, IntPtr menu, IntPtr instance, IntPtr param);

        [DllImport("user32.dll")]
        public static extern IntPtr DefWindowProc(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern bool DestroyWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr MonitorFromPoint(POINT point, uint flags);

        [DllImport("shcore.dll")]
        public static extern int GetDpiForMonitor(IntPtr monitor, MonitorDpiTypes dpiType, out int dpiX, out int dpiY);

        /// <summary>The cursor position in screen pixels divided by the scale.</summary>
        public static Point GetGlobalMousePosition(double scale)
        {
            Point p = Cursor.Position;
            return new Point((int)(p.X / scale), (int)(p.Y / scale));
        }
    }

    /// <summary>Where the taskbar is and where a popup next to the tray icon goes.</summary>
    internal static class NotifyIconTaskbarHelper
    {
        public static Rectangle TaskbarBounds
        {
            get
            {
                Screen screen = Screen.PrimaryScreen;
                Rectangle bounds = screen.Bounds, work = screen.WorkingArea;
                if (work.Bottom < bounds.Bottom) { return new Rectangle(bounds.Left, work.Bottom, bounds.Width, bounds.Bottom - work.Bottom); }
                if (work.Top > bounds.Top) { return new Rectangle(bounds.Left, bounds.Top, bounds.Width, work.Top - bounds.Top); }
                if (work.Left > bounds.Left) { return new Rectangle(bounds.Left, bounds.Top, work.Left - bounds.Left, bounds.Height); }
                if (work.Right < bounds.Right) { return new Rectangle(work.Right, bounds.Top, bounds.Right - work.Right, bounds.Height); }
                return Rectangle.Empty;
            }
        }

        public static ABE ScreenEdge
        {
            get
            {
                Screen screen = Screen.PrimaryScreen;
                Rectangle bounds = screen.Bounds, work = screen.WorkingArea;
                if (work.Top > bounds.Top) { return ABE.TOP; }
                if (work.Left > bounds.Left) { return ABE.LEFT; }
                if (work.Right < bounds.Right) { return ABE.RIGHT; }
                return ABE.BOTTOM;
            }
        }

        /// <summary>The icon's rectangle from the shell, or an empty one when the shell cannot give it.</summary>
        public static Rectangle GetNotifyIconRect(NotifyIconData data)
        {
            NotifyIconIdentifier identifier = new NotifyIconIdentifier { Handle = data.Handle, Id = data.Id, GuidItem = data.GuidItem };
            identifier.Size = Marshal.SizeOf(identifier);
            try
            {
                RECT r;
                if (RadNotifyIconNativeMethods.Shell_NotifyIconGetRect(ref identifier, out r) == 0)
                {
                    return Rectangle.FromLTRB(r.left, r.top, r.right, r.bottom);
                }
            }
            catch (DllNotFoundException) { }
            catch (EntryPointNotFoundException) { }
            return Rectangle.Empty;
        }

        /// <summary>Puts the window next to the anchor on the taskbar side, kept inside the working area.</summary>
        public static Rectangle CalculatePopupWindowPosition(Point anchor, Size windowSize, Rectangle iconRect)
        {
            Rectangle work = Screen.FromPoint(anchor).WorkingArea;
            int x = anchor.X - windowSize.Width / 2, y = anchor.Y - windowSize.Height / 2;
            switch (ScreenEdge)
            {
                case ABE.BOTTOM: y = work.Bottom - windowSize.Height; break;
                case ABE.TOP: y = work.Top; break;
                case ABE.LEFT: x = work.Left; break;
                case ABE.RIGHT: x = work.Right - windowSize.Width; break;
            }
            x = Math.Max(work.Left, Math.Min(x, work.Right - windowSize.Width));
            y = Math.Max(work.Top, Math.Min(y, work.Bottom - windowSize.Height));
            return new Rectangle(new Point(x, y), windowSize);
        }
    }

    public partial class NotifyIconPopupOpeningEventArgs : CancelEventArgs
    {
        public bool IsInTaskbarOverflowPopup { get; set; }
        public Form PopupForm { get; set; }
        internal ABE TaskbarEdge { get; set; }
        public Point AnchorPoint { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
    }

    public partial class NotifyIconSelectedEventArgs : EventArgs
    {
        public NotifyIconSelectedEventArgs(bool isKeyboardSelected) { this.IsKeyboardSelected = isKeyboardSelected; }
        public bool IsKeyboardSelected { get; private set; }
    }

    /// <summary>The borderless window that shows the notify icon's popup content.</summary>
    internal class NotifyIconPopupWindow
    {
        private readonly RadNotifyIcon owner;
        private readonly RadCallout callout = new RadCallout();
        private Control content;

        public NotifyIconPopupWindow(RadNotifyIcon owner) { this.owner = owner; }

        public RadCallout Callout { get { return this.callout; } }
        public bool IsOpen { get { return this.callout.CalloutForm.Visible; } }
        public int Left { get { return this.callout.CalloutForm.Left; } set { this.callout.CalloutForm.Left = value; } }
        public int Top { get { return this.callout.CalloutForm.Top; } set { this.callout.CalloutForm.Top = value; } }
        public Size DesiredSize { get { return this.content != null ? this.content.Size : Size.Empty; } }

        public Control Content
        {
            get { return this.content; }
            set
            {
                this.callout.CalloutForm.Controls.Clear();
                this.content = value;
                if (value != null) { this.callout.CalloutForm.Controls.Add(value); }
            }
        }

        public void SyncCalloutSettings() { this.callout.CalloutForm.ClientSize = this.DesiredSize; }
        public void Show() { this.callout.CalloutForm.Show(); }
        public void Close() { this.callout.CalloutForm.Hide(); }
        public void CloseModeChanged() { }
    }
}
