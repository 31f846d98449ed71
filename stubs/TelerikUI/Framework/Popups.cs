// Stands in for popups, callouts, drop-down menus and the user32 calls of Telerik UI for WinForms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public static partial class NativeMethods
    {
        public const int GWL_HWNDPARENT = -8;
        public const int WM_DESTROY = 0x0002;
        public const int WM_ACTIVATEAPP = 0x001C;

        [Flags]
        public enum AnimateWindowFlags
        {
            AW_HOR_POSITIVE = 0x1, AW_HOR_NEGATIVE = 0x2, AW_VER_POSITIVE = 0x4, AW_VER_NEGATIVE = 0x8,
            AW_HIDE = 0x10000, AW_ACTIVATE = 0x20000, AW_SLIDE = 0x40000, AW_BLEND = 0x80000
        }

        [DllImport("user32.dll")]
        public static extern bool AnimateWindow(IntPtr hWnd, int time, AnimateWindowFlags flags);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int RegisterWindowMessage(string message);

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(HandleRef hWnd, int index, HandleRef newLong);
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// A menu of menu item elements that drops down at a point: each item is shown as a menu entry whose
    /// click performs the element's click.
    /// </summary>
    public partial class RadDropDownMenu : IDisposable
    {
        private readonly RadItemOwnerCollection items = new RadItemOwnerCollection();
        private ContextMenuStrip strip;

        public event CancelEventHandler DropDownOpening;
        public event EventHandler DropDownOpened;
        public event EventHandler<RadPopupClosingEventArgs> DropDownClosing;
        public event EventHandler<RadPopupClosedEventArgs> DropDownClosed;

        public RadItemOwnerCollection Items { get { return this.items; } }
        public string ThemeName { get; set; }
        public IntPtr Handle { get { return this.strip != null && this.strip.IsHandleCreated ? this.strip.Handle : IntPtr.Zero; } }
        public bool IsVisible { get { return this.strip != null && this.strip.Visible; } }

        public void Show(Point screenLocation) { this.Show((Control)null, screenLocation); }

        public void Show(RadElement element, Point location)
        {
            Control control = element != null && element.ElementTree != null ? element.ElementTree.Control : null;
            this.Show(control, location);
        }

        public void Show(Control control, Point location)
        {
            CancelEventArgs opening = new CancelEventArgs();
            if (this.DropDownOpening != null) { this.DropDownOpening(this, opening); }
            if (opening.Cancel) { return; }
            if (this.strip != null) { this.strip.Dispose(); }
            this.strip = new ContextMenuStrip();
            foreach (RadItem item in this.items)
            {
                RadItem menuItem = item;
                ToolStripMenuItem entry = new ToolStripMenuItem(item.Text) { Enabled = item.Enabled, Visible = item.Visibility == ElementVisibility.Visible };
                entry.Click += (s, e) => menuItem.PerformClick();
                this.strip.Items.Add(entry);
            }
            this.strip.Closing += (s, e) =>
            {
                RadPopupClosingEventArgs closing = new RadPopupClosingEventArgs();
                if (this.DropDownClosing != null) { this.DropDownClosing(this, closing); }
                e.Cancel = closing.Cancel;
            };
            this.strip.Closed += (s, e) => { if (this.DropDownClosed != null) { this.DropDownClosed(this, new RadPopupClosedEventArgs()); } };
            if (control != null) { this.strip.Show(control, location); } else { this.strip.Show(location); }
            if (this.DropDownOpened != null) { this.DropDownOpened(this, EventArgs.Empty); }
        }

        public void Hide() { if (this.strip != null) { this.strip.Close(); } }

        public void Dispose() { if (this.strip != null) { this.strip.Dispose(); this.strip = null; } }
    }

    /// <summary>A borderless top-most form that shows a callout's content.</summary>
    public partial class RadCalloutForm : Form
    {
        public RadCalloutForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
        }
    }

    public partial class RadCallout
    {
        private readonly RadCalloutForm calloutForm = new RadCalloutForm();
        public RadCalloutForm CalloutForm { get { return this.calloutForm; } }
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>A borderless form laid over another form or shown on its own.</summary>
    public partial class RadOverlayForm : ShapedForm
    {
        public RadOverlayForm(bool isAssociated)
        {
            this.IsAssociated = isAssociated;
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
        }

        public bool IsAssociated { get; private set; }
    }

    /// <summary>A top-most, click-through window that shows a picture with the given transparency.</summary>
    public partial class RadLayeredWindow : IDisposable
    {
        private Form window;

        public RadSvgImage BackgroundSvgImage { get; set; }
        public float Alpha { get; set; } = 1f;
        public Size DesiredSize { get; set; }

        public void ShowWindow(Point location)
        {
            if (this.window == null)
            {
                this.window = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual };
            }
            this.window.Opacity = this.Alpha;
            this.window.Bounds = new Rectangle(location, this.DesiredSize);
            if (this.BackgroundSvgImage != null)
            {
                this.BackgroundSvgImage.Size = this.DesiredSize;
                this.window.BackgroundImage = this.BackgroundSvgImage.GetRasterImage();
            }
            this.window.Show();
        }

        public void BringToFront(bool activate)
        {
            if (this.window == null) { return; }
            this.window.BringToFront();
            if (activate) { this.window.Activate(); }
        }

        public void Hide() { if (this.window != null) { this.window.Hide(); } }
        public void Dispose() { if (this.window != null) { this.window.Dispose(); this.window = null; } }
    }

    public partial class DoubleBufferedTableLayoutPanel : TableLayoutPanel
    {
        public DoubleBufferedTableLayoutPanel() { this.DoubleBuffered = true; }
    }
}

namespace Telerik.WinControls.UI.SplashScreen
{
    public partial class SplashFormEventArgs : EventArgs
    {
        public SplashFormEventArgs(Form form) { this.Form = form; }
        public Form Form { get; private set; }
    }

    public partial class FlyoutClosedEventArgs : EventArgs { }
}
