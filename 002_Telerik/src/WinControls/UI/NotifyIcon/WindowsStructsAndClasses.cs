using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Diagnostics.Tracing;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;

namespace Telerik.WinControls.UI.NotifyIcon
{
    /// <summary>
    /// Screen edge of an AppBar.
    /// </summary>
    internal enum ABE
    {
        /// <summary>
        /// The values follow the Win32 ABE_* edge codes and must not be renumbered.
        /// </summary>
        LEFT = 0,
        TOP = 1,
        RIGHT = 2,
        BOTTOM = 3
    }

    /// <summary>
    /// Laid out sequentially to match the native APPBARDATA for interop. cbSize must be set to the
    /// size of this struct before it is passed to the shell.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    struct APPBARDATA
    {
        /// <summary>
        /// Size of Structure
        /// </summary>
        public uint cbSize;

        /// <summary>
        /// Window handle to AppBar
        /// </summary>
        public IntPtr hWnd;

        /// <summary>
        /// Application - defined message identifier
        /// </summary>
        public uint uCallbackMessage;

        /// <summary>
        /// Screen Edge
        /// </summary>
        public uint uEdge;

        /// <summary>
        /// Screen Rectangle
        /// </summary>
        public RECT rc;

        /// <summary>
        /// Message parameter
        /// </summary>
        public int lParam;
    }

    /// <summary>
    /// The structure defines the dots per inch (dpi) of a display.
    /// See https://docs.microsoft.com/en-us/windows/desktop/api/shellscalingapi/nf-shellscalingapi-getdpiformonitor
    /// </summary>
    internal enum MonitorDpiTypes
    {
        /// <summary>
        /// The effective dpi. This value should always be considered as the dpi value for rendering.
        /// </summary>
        EffectiveDPI = 0,

        /// <summary>
        /// The angular dpi. This dpi ensures rendering at a compliant angular resolution on the screen.
        /// </summary>
        AngularDPI = 1,

        /// <summary>
        /// The raw dpi. This value is the linear dpi of the screen as measured on the screen itself.
        /// Use this value when you want to read the pixel density and not the recommended scaling setting.
        /// This does not include the scale factor. Rendering at this dpi is not recommended, as the UI elements
        /// will be too small.
        /// </summary>
        RawDPI = 2
    }

    /// <summary>
    /// A 2-D point structure used by GDIPLUS functions that consists of two integers.
    /// </summary>
    [DebuggerDisplay("\\{{x}, {y}\\}")]
    [StructLayout(LayoutKind.Sequential)]
    internal struct POINT
    {
        /// <summary>
        /// The x-coordinate of the point.
        /// </summary>
        public int x;

        /// <summary>
        /// The y-coordinate of the point.
        /// </summary>
        public int y;
    }

    /// <summary>
    /// Defines the system DPI awareness for the process. This enumeration is used
    /// in the calls to SetProcessDpiAwareness and GetProcessDpiAwareness.
    /// </summary>
    internal enum PROCESS_DPI_AWARENESS
    {
        /// <summary>
        /// The DPI awareness value for a Win32 process that is DPI unaware, 
        /// comparable to Process_DPI_Unaware
        /// <seealso cref="PROCESS_DPI_AWARENESS"/>
        /// </summary>
        PROCESS_DPI_UNAWARE = 0,

        /// <summary>
        /// The DPI awareness value for a Win32 process that is system DPI aware
        /// <seealso cref="PROCESS_DPI_AWARENESS"/>
        /// </summary>
        PROCESS_SYSTEM_DPI_AWARE = 1,

        /// <summary>
        /// The DPI awareness value for a Win32 process that is per-monitor DPI aware.
        /// For information about what this value means, see PROCESS_DPI_AWARENESS.
        /// <seealso cref="PROCESS_DPI_AWARENESS"/>
        /// </summary>
        PROCESS_PER_MONITOR_DPI_AWARE = 2
    }

    /// <summary>
    /// Defines values that describe the current user state.
    /// </summary>
    internal enum QUERY_USER_NOTIFICATION_STATE
    {
        /// <summary>
        /// A screen saver is displayed, the machine is locked,
        /// or a nonactive Fast User Switching session is in progress.
        /// </summary>
        QUNS_NOT_PRESENT = 0,

        /// <summary>
        /// A full-screen application is running or Presentation Settings are applied. 
        /// Presentation Settings allow a user to put their machine into a state fit for 
        /// an uninterrupted presentation, such as a set of PowerPoint slides, 
        /// via a single menu command. 
        /// Notifications should not be sent or shown.
        /// </summary>
        QUNS_BUSY = 1,

        /// <summary>
        /// A full-screen Direct3D application is running.
        /// </summary>
        QUNS_RUNNING_D3D_FULL_SCREEN = 2,

        /// <summary>
        /// This is a legacy return value preserved for compatibility purposes. 
        /// This value is never returned on Windows Vista and later versions of the operating system.
        /// </summary>
        QUNS_PRESENTATION_MODE = 3,

        /// <summary>
        /// Notifications can be sent and shown.
        /// </summary>
        QUNS_ACCEPTS_NOTIFICATIONS = 4,

        /// <summary>
        /// The current user is in "quiet time", 
        /// which is the first hour after a new user logs into his or her account for the first time. 
        /// This period gives the user a chance to acclimate to a new account 
        /// without being overwhelmed by notifications. 
        /// Notifications should not be sent or shown.
        /// </summary>
        QUNS_QUIET_TIME = 5,

        /// <summary>
        /// The user is running a Windows Store application. This means that the calling application
        /// is running full-screen in a Windows Store application.
        /// </summary>
        QUNS_APP = 6
    }

    /// <summary>
    /// Toolbar message ids, each an offset from WM_USER (0x0400); for example TB_BUTTONCOUNT is
    /// 0x0400 + 24 = 0x418.
    /// </summary>
    internal enum TB
    {
        TB_GETBUTTON = (0x0400 + 23),
        TB_BUTTONCOUNT = (0x0400 + 24),
        TB_GETITEMRECT = (0x0400 + 29),
        /// <summary>
        /// The A suffix means the ANSI version, so the text it returns is in single-byte
        /// characters.
        /// </summary>
        TB_GETBUTTONTEXTA = (0x0400 + 45)
    }

    /// <summary>
    /// Public mirror of QUERY_USER_NOTIFICATION_STATE; the numbers must stay the same so that
    /// values can be cast between the two.
    /// </summary>
    public enum UserNotificationState
    {
        NotPresent = 0,	// A screen saver is displayed, the machine is locked, or	a non-active Fast User Switching session is in progress.
        Busy = 1,	// A full-screen application is running or Presentation Settings are applied. Presentation Settings allow a user to put their machine into a state fit for an uninterrupted presentation, such as a set of PowerPoint slides, via a single menu command. Notifications should not be sent or shown.
        RunningDirect3DFullScreen = 2,	// A full-screen Direct3D application is running.
        PresentationMode = 3, // This is a legacy return value preserved for compatibility purposes. This value is never returned on Windows Vista and later versions of the operating system.
        AcceptsNotifications = 4, // Notifications can be sent and shown.
        QuietTime = 5,	// The current user is in "quiet time", which is the first hour after a new user logs into his or her account for the first	time. This period gives the user a chance to acclimate to a new account without being overwhelmed by notifications. Notifications should not be sent or shown.
        App = 6,	// The user is running a Windows Store application.
    }

    /// <summary>
    /// Bit flags for app bar state; they may be combined, for example 0x1 | 0x2 = 3 for AutoHide
    /// together with AlwaysOnTop.
    /// </summary>
    internal enum ABS
    {
        AutoHide = 0x0000001,
        AlwaysOnTop = 0x0000002,
    }

    /// <summary>
    /// Represents a window procedure callback.
    /// </summary>
    internal delegate IntPtr WindowProcedureHandler(IntPtr hWnd, uint uMsg, IntPtr wParam, IntPtr lParam);
}
