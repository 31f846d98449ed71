using System;
using System.Windows.Forms;
using System.Security.Permissions;

namespace Telerik.WinControls.UI.SplashScreen
{
    /// <summary>
    /// Represents a flyout form.
    /// </summary>
    public class RadFlyoutForm : ShapedForm
    {
        /// <summary>
        /// Win32 extended window style for a tool window.
        /// </summary>
        private const int WS_EX_TOOLWINDOW = 0x00000080;

        /// <summary>
        /// Initializes a new instance of the <see cref="RadFlyoutForm"/> class.
        /// </summary>
        public RadFlyoutForm()
        {
            // No border and no resizing, because the owner sets the size from the content.
            this.FormBorderStyle = FormBorderStyle.None;
            this.AllowResize = false;
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// Overriden.
        /// </summary>
        protected override CreateParams CreateParams
        {
            [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                CreateParams cp = base.CreateParams;
                // A tool window stays out of the taskbar and the Alt+Tab list. This works
                // alongside ShowInTaskbar = false.
                cp.ExStyle = cp.ExStyle | WS_EX_TOOLWINDOW;
                return cp;
            }
        }
    }
}
