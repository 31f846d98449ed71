/*
 * Hosts a hidden 1x1 Win32 window whose window procedure receives tray icon callbacks and system
 * messages for a RadNotifyIcon, and turns them into calls on that icon. The constructor registers
 * a uniquely named window class that points at OnWindowMessageReceived and then creates the
 * window. Tray codes pass through OnWmMouseTrayMessage into the mouse and select handlers.
 * WmMouseDown and WmMouseUp share the IsDoubleClick flag so that a double-click is not also
 * reported as a click, and both use flag masks to decide whether to open the context menu or the
 * popup. Dispose destroys the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI.NotifyIcon;

namespace Telerik.WinControls.UI
{
    internal class NotifyIconWmMessageWindow : IDisposable
    {
        private const uint WmSystemTray = 0x800;

        /// <summary>
        /// Registered once per process; the returned id is compared against incoming messages in
        /// the window procedure.
        /// </summary>
        private static int taskbarCreated = NativeMethods.RegisterWindowMessage("TaskbarCreated");

        public NotifyIconWmMessageWindow(RadNotifyIcon notifyIcon)
        {
            this.NotifyIcon = notifyIcon;
            // The Guid suffix gives each instance its own class name, so a second instance never
            // registers a name that is already in use.
            this.WindowClassName = "RadNotifyIcon_" + Guid.NewGuid().ToString();
            // Kept in a property so the delegate stays reachable for as long as native code may
            // call it through lpfnWndProc.
            this.MessageHandler = new WindowProcedureHandler(this.OnWindowMessageReceived);
            WindowClass windowClass;
            windowClass.style = 0;
            windowClass.lpfnWndProc = this.MessageHandler;
            windowClass.cbClsExtra = 0;
            windowClass.cbWndExtra = 0;
            windowClass.hInstance = IntPtr.Zero;
            windowClass.hIcon = IntPtr.Zero;
            windowClass.hCursor = IntPtr.Zero;
            windowClass.hbrBackground = IntPtr.Zero;
            windowClass.lpszMenuName = string.Empty;
            windowClass.lpszClassName = this.WindowClassName;

            RadNotifyIconNativeMethods.RegisterClass(ref windowClass);

            // The invisible message window that will receive tray icon window messages. 
            this.Handle = RadNotifyIconNativeMethods.CreateWindowEx(
                0,
                this.WindowClassName,
                string.Empty,
                0,
                0,
                0,
                1,
                1,
                IntPtr.Zero,
                IntPtr.Zero,
                IntPtr.Zero,
                IntPtr.Zero);

            if (this.Handle == IntPtr.Zero)
            {
                string message = "CreateWindowEx returned an invalid pointer.";
                throw new Win32Exception(message);
            }
        }

        /// <summary>
        /// Calls Dispose(false), which returns at once, so the window is destroyed only by an
        /// explicit Dispose.
        /// </summary>
        ~NotifyIconWmMessageWindow()
        {
            this.Dispose(false);
        }

        public RadNotifyIcon NotifyIcon { get; private set; }

        public IntPtr Handle { get; private set; }

        public bool IsDisposed { get; private set; }

        public WindowProcedureHandler MessageHandler { get; set; }

        public string WindowClassName { get; set; }

        public bool IsDoubleClick { get; set; } = false;

        /// <summary>
        /// Buttons not listed, such as XButton1, fall back to the left-button actions.
        /// </summary>
        public static MouseActivationEvent GetMouseAction(MouseButtons button, bool doubleClick)
        {
            switch (button)
            {
                case MouseButtons.Left:
                    return doubleClick ? MouseActivationEvent.LeftDoubleClick : MouseActivationEvent.LeftClick;
                case MouseButtons.Right:
                    return doubleClick ? MouseActivationEvent.RightDoubleClick : MouseActivationEvent.RightClick;
                case MouseButtons.Middle:
                    return doubleClick ? MouseActivationEvent.MiddleDoubleClick : MouseActivationEvent.MiddleClick;
                default:
                    return doubleClick ? MouseActivationEvent.LeftDoubleClick : MouseActivationEvent.LeftClick;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public IntPtr OnWindowMessageReceived(
           IntPtr windowHandle,
           uint messageId,
           IntPtr wordParam,
           IntPtr longParam)
        {
            // Each branch only notifies the icon, and DefWindowProc still runs afterwards, so
            // default processing happens for handled messages too.
            if (messageId == WmSystemTray)
            {
                this.OnWmMouseTrayMessage(longParam);
            }
            else if (messageId == NativeMethods.WM_DESTROY)
            {
                // DestroyWindow in Dispose sends this message, so the tray icon is removed
                // together with the window.
                this.NotifyIcon.RemoveIcon();
            }           
            else if (messageId == taskbarCreated)
            {
                this.NotifyIcon.OnTaskbarCreated();
            }
            else if (messageId == NativeMethods.WM_ACTIVATEAPP)
            {
                this.NotifyIcon.OnActivateApp();
            }

            return RadNotifyIconNativeMethods.DefWindowProc(
               windowHandle,
               messageId,
               wordParam,
               longParam);
        }

        /// <summary>
        /// The cursor position is read when the message is handled, because longParam carries only
        /// the event code.
        /// </summary>
        public Point GetMouseCoordinates()
        {
            return RadNotifyIconNativeMethods.GetGlobalMousePosition(1.0d);
        }

        public void OnWmMouseTrayMessage(IntPtr longParam)
        {
            // The first switch covers codes 512 to 521: offset 0 is a move, then each of left,
            // right and middle gets down, up and double-click in turn. For example, 516 gives
            // offset 4, which is a right-button down with one click.
            int code = (int)longParam;
            switch (code - 512)
            {
                case 0:
                    this.WmMouseMove();
                    break;
                case 1:
                    this.WmMouseDown(MouseButtons.Left, 1);
                    break;
                case 2:
                    this.WmMouseUp(MouseButtons.Left);
                    break;
                case 3:
                    this.WmMouseDown(MouseButtons.Left, 2);
                    break;
                case 4:
                    this.WmMouseDown(MouseButtons.Right, 1);
                    break;
                case 5:
                    this.WmMouseUp(MouseButtons.Right);
                    break;
                case 6:
                    this.WmMouseDown(MouseButtons.Right, 2);
                    break;
                case 7:
                    this.WmMouseDown(MouseButtons.Middle, 1);
                    break;
                case 8:
                    this.WmMouseUp(MouseButtons.Middle);
                    break;
                case 9:
                    this.WmMouseDown(MouseButtons.Middle, 2);
                    break;
                default:
                    // Codes outside that range are tried as offsets from 1024: 0 and 1 select
                    // (false and true for keyboard), 2 means the balloon was shown, 3 and 4 mean
                    // it was closed, and 5 means it was clicked. Any other code is ignored.
                    switch (code - 1024)
                    {
                        case 0:
                            this.WmSelect(false);
                            break;
                        case 1:
                            this.WmSelect(true);
                            break;
                        case 2:
                            this.NotifyIcon.OnBalloonTipShown();
                            break;
                        case 3:
                        case 4:
                            this.NotifyIcon.OnBalloonTipClosed();
                            break;
                        case 5:
                            this.NotifyIcon.OnBalloonTipClicked();
                            break;
                    }

                    break;
            }
        }

        public void WmMouseDown(MouseButtons button, int clicks)
        {
            Point mouseCoords = this.GetMouseCoordinates();
            MouseEventArgs e = new MouseEventArgs(button, clicks, mouseCoords.X, mouseCoords.Y, 0);
            // The flag is set before GetMouseAction, so the menu and the popup are both checked
            // against the double-click action. The following mouse-up then sees the flag.
            if (clicks == 2)
            {
                NotifyIcon.OnTrayIconMouseDoubleClick(e);
                IsDoubleClick = true;
                var mouseAction = GetMouseAction(button, IsDoubleClick);
                this.ShowContextMenu(mouseCoords, mouseAction);
                this.ShowPopup(mouseAction);
            }
            else
            {
                NotifyIcon.OnTrayIconMouseDown(e);
            }
        }

        public void WmMouseUp(MouseButtons button)
        {
            Point mouseCoords = this.GetMouseCoordinates();
            MouseEventArgs e = new MouseEventArgs(button, 1, mouseCoords.X, mouseCoords.Y, 0);
            this.NotifyIcon.OnTrayIconMouseUp(e);            
            // When the preceding down was a double-click, this release raises only the mouse-up
            // event and skips the click event, the menu and the popup. The flag is then cleared,
            // so the next single click behaves normally.
            if (!IsDoubleClick)
            {
                this.NotifyIcon.OnTrayIconMouseClick(e);
                this.ShowContextMenu(mouseCoords, GetMouseAction(button, IsDoubleClick));
                // A single click toggles the popup: it hides the popup if it is open, and
                // otherwise shows it when the activation mask allows.
                if (!this.NotifyIcon.IsPopupOpen)
                {
                    this.ShowPopup(GetMouseAction(button, IsDoubleClick));
                }
                else
                {
                    this.NotifyIcon.HidePopup();
                }
            }
            IsDoubleClick = false;
        }

        public void ShowPopup(MouseActivationEvent mouseAction)
        {
            // Passes only when every bit of mouseAction is in the configured flags. For example,
            // with LeftClick|RightClick configured, LeftClick passes and LeftDoubleClick does not.
            if ((mouseAction & this.NotifyIcon.PopupActivationMouseEvent) == mouseAction)
            {
                this.NotifyIcon.ShowPopup();
            }
        }

        public void ShowContextMenu(Point point, MouseActivationEvent mouseAction)
        {
            // Uses the same mask test as ShowPopup, against the context-menu flags, and the menu
            // opens at the cursor position.
            if ((mouseAction & this.NotifyIcon.ContextMenuActivationMouseEvent) == mouseAction)
            {
                this.NotifyIcon.ShowContextMenu(point);
            }
        }

        public void WmMouseMove()
        {
            Point mouseCoords = this.GetMouseCoordinates();
            // A move reports no button and zero clicks.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.None, 0, mouseCoords.X, mouseCoords.Y, 0);
            this.NotifyIcon.OnTrayIconMouseMove(e);
        }

        public void WmSelect(bool isKeyboardSelected)
        {
            this.NotifyIcon.OnSelected(new NotifyIconSelectedEventArgs(isKeyboardSelected));
        }

        public void Dispose(bool disposing)
        {
            // Repeated calls and the finalizer path do nothing.
            if (this.IsDisposed || !disposing)
            {
                return;
            }

            // DestroyWindow sends WM_DESTROY to OnWindowMessageReceived, so the icon is removed
            // during this call, while MessageHandler is still set.
            this.IsDisposed = true;
            RadNotifyIconNativeMethods.DestroyWindow(this.Handle);
            // The delegate is released only after the window that calls it is gone.
            this.MessageHandler = null;
        }
    }
}
