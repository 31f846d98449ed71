/*
 * Wraps a Windows notification-area icon as a designer component: its properties fill one
 * NotifyIconData record, and UpdateIcon(bool) sends that record to the shell through
 * Shell_NotifyIcon as Add, Modify or Delete, with the added flag recording whether an Add
 * succeeded. A hidden message window is created lazily on first use and supplies the callback
 * handle stored in the record; changing the Guid rebuilds both the window and the record. Balloon
 * tips reuse the same record with its balloon fields filled in. The context menu and the content
 * popup are separate windows placed at points derived from the icon's screen rectangle. Showing a
 * balloon, menu or popup first hides the other two through HideAll. Disposal, whether explicit or
 * triggered by application exit, removes the icon before it destroys the message window.
 */
namespace Telerik.WinControls.UI
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Design;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Telerik.WinControls.Design;
    using Telerik.WinControls.UI.NotifyIcon;

    [ToolboxItem(true)]
    [TelerikToolboxCategory("Containers")]
    [Designer(DesignerConsts.RadNotifyIconDesignerString)]
    [DefaultEvent("TrayIconMouseClick")]
    public class RadNotifyIcon : Component
    {
        /// <summary>
        /// Default Guid for the icon; the constructor, ResetGuidItem and ShouldSerializeGuidItem
        /// restore or compare against this value.
        /// </summary>
        private readonly Guid defaultGuidItem = new Guid("00000001-0002-0003-0004-000000000005");
        private Icon defaultTrayIcon;
        /// <summary>
        /// Backing field for WindowsMessagesWindow; it stays null until that property's getter
        /// first runs and creates the window.
        /// </summary>
        private NotifyIconWmMessageWindow windowsMessagesWindow;
        /// <summary>
        /// Lock held by UpdateIcon(bool) and Dispose while they change the shared data record and
        /// the added flag.
        /// </summary>
        private object syncObj = new object();
        /// <summary>
        /// Set briefly by UpdateIcon(bool) while it brings ShowTrayIcon in line with the shell
        /// result, so that the ShowTrayIcon setter does not call UpdateIcon again.
        /// </summary>
        private bool suspendPropertyNotifications;
        private bool isDisposed;
        /// <summary>
        /// True only after a shell Add has succeeded; Delete and CreateNotifyIconData clear it, and
        /// it decides whether UpdateIcon sends Add or Modify.
        /// </summary>
        private bool added;
        /// <summary>
        /// Makes OnActivateApp add the icon at most once.
        /// </summary>
        private bool appActivated;
        private System.Guid guidItem;
        private Icon trayIcon;
        private string balloonTitle = "Balloon Title";
        private string balloonText = "Balloon text";
        private Icon balloonIcon;
        private Control popupContent;
        private RadContextMenu trayContextMenu;
        private MouseActivationEvent contextMenuActivationMouseEvent = MouseActivationEvent.RightClick;
        private MouseActivationEvent popupActivationMouseEvent = MouseActivationEvent.LeftClick;
        private int popupShowDuration = 5000;
        private bool showTrayIcon = true;
        private string tooltipText = string.Empty;
        private PopupCloseMode popupCloseMode = PopupCloseMode.TimeOut;
        /// <summary>
        /// The single record sent with every Shell_NotifyIcon call; UpdateIcon, the balloon methods
        /// and HideBalloonTip overwrite its fields in place, so each call sends whatever the
        /// previous call left in the fields it does not set.
        /// </summary>
        private NotifyIconData data;

        public RadNotifyIcon()
        {
            // This subscription lets OnApplicationExit dispose the component, which removes the
            // tray icon even when nothing else disposes it; Dispose unsubscribes.
            Application.ApplicationExit += this.OnApplicationExit;
            // Writes the field directly so that OnGuidItemChanged, which would rebuild the message
            // window and the data record, does not run during construction.
            this.guidItem = this.defaultGuidItem;
            this.defaultTrayIcon = this.CreateDefaultIcon();
            // added is still false at this point, so the setter only stores the icon and sends
            // nothing to the shell.
            this.TrayIcon = this.defaultTrayIcon;
            this.PopupShowAnimation = NotifyIconAnimationType.None;
            this.PopupHideAnimation = NotifyIconAnimationType.Fade;
            this.ThemeName = string.Empty;

            // Building the record reads WindowsMessagesWindow, which creates the hidden message
            // window; the icon is not added here and first appears through AddIcon, UpdateIcon or
            // OnActivateApp.
            this.CreateNotifyIconData();
        }

        /// <summary>
        /// Dispose(false) only reaches base.Dispose, because the early return there skips icon
        /// removal and window disposal during finalization.
        /// </summary>
        ~RadNotifyIcon()
        {
            this.Dispose(false);
        }

        [Browsable(true)]
        [Category("StyleSheet")]
        [Description("Gets or sets theme name.")]
        [DefaultValue("")]
        [Editor(DesignerConsts.ThemeNameEditorString, typeof(System.Drawing.Design.UITypeEditor))]
        public string ThemeName
        {
            get; set;
        }

        [Browsable(true)]
        [Category("Behavior")]
        [Description("Gets or sets the Guid id that will be used to identify the notify icon when sending messages to it.")]
        public Guid GuidItem
        {
            get
            {
                return this.guidItem;
            }
            set
            {
                // Only a real change rebuilds the window and the record; assigning the same Guid
                // does nothing.
                if (this.guidItem != value)
                {
                    this.guidItem = value;
                    this.OnGuidItemChanged();
                }
            }
        }

        [Browsable(true)]
        [Category("Appearance")]
        [Description("Gets or sets the icon to be displayed in the windows notification area.")]
        public Icon TrayIcon
        {
            get
            {
                return this.trayIcon;
            }
            set
            {
                this.trayIcon = value;

                // Before the icon is added, the new image is only stored and UpdateIcon(bool)
                // picks it up on the next add; setting null while added sends UpdateIcon into its
                // delete branch, which removes the icon and sets ShowTrayIcon to false.
                if (this.added)
                {
                    this.UpdateIcon();
                }
            }
        }

        [Browsable(true)]
        [Description("Gets or sets the title of the balloon tip to be show when" +
            " the RadNotifyIcon.ShowBalloonTip(int) method is called.")]
        [DefaultValue("Balloon Title")]
        public string BalloonTitle
        {
            get
            {
                return this.balloonTitle;
            }

            set
            {
                this.balloonTitle = value;
            }
        }

        [Browsable(true)]
        [Description("Gets or sets the text of the balloon tip to be show when" +
            " the RadNotifyIcon.ShowBalloonTip(int) method is called.")]
        [DefaultValue("Balloon text")]
        public string BalloonText
        {
            get
            {
                return this.balloonText;
            }

            set
            {
                this.balloonText = value;
            }
        }

        [Browsable(true)]
        [Description("Gets or sets the icon of the balloon tip to be show when" +
            " the RadNotifyIcon.ShowBalloonTip(int) method is called.")]
        [DefaultValue(null)]
        public Icon BalloonIcon
        {
            get
            {
                return this.balloonIcon;
            }

            set
            {
                this.balloonIcon = value;
            }
        }

        [Browsable(true)]
        [Description("Gets or sets the context menu to be shown when" +
            " the RadNotifyIcon.ContextMenuActivationMouseEvent is performed.")]
        [DefaultValue(null)]
        public RadContextMenu TrayContextMenu
        {
            get
            {
                return this.trayContextMenu;
            }

            set
            {
                this.trayContextMenu = value;
            }
        }

        [Browsable(true)]
        [Description("Gets or sets the mouse action that must be performed over the notify icon" +
            " to show the RadNotifyIcon.TrayContextMenu.")]
        [DefaultValue(MouseActivationEvent.RightClick)]
        public MouseActivationEvent ContextMenuActivationMouseEvent
        {
            get
            {
                return this.contextMenuActivationMouseEvent;
            }

            set
            {
                this.contextMenuActivationMouseEvent = value;
            }
        }

        [Browsable(true)]
        [Description("Gets or sets the mouse action that must be performed over the notify icon" +
            " to show a popup with RadNotifyIcon.PopupContent.")]
        [DefaultValue(MouseActivationEvent.LeftClick)]
        public MouseActivationEvent PopupActivationMouseEvent
        {
            get
            {
                return this.popupActivationMouseEvent;
            }

            set
            {
                this.popupActivationMouseEvent = value;
            }
        }

        [Browsable(true)]
        [Description("Gets or sets the control that is set as the content of the popup" +
            " which the notify icon shows when the RadNotifyIcon.PopupActivationMouseEvent is performed.")]
        [DefaultValue(null)]
        public Control PopupContent
        {
            get
            {
                return this.popupContent;
            }

            set
            {
                this.popupContent = value;
            }
        }

        [Browsable(true)]
        [Description("Gets or sets the tooltip that will be shown when the mouse hovers" +
            " over the notify icon.")]
        [DefaultValue("")]
        public string TooltipText
        {
            get
            {
                return this.tooltipText;
            }
            set
            {
                if (this.tooltipText != value)
                {
                    this.tooltipText = value;
                    this.OnTooltipTextChanged();
                }
            }
        }

        [Browsable(true)]
        [Description("Gets or sets the amount of time in milliseconds after" +
            " which the popup will begin to close automatically.")]
        [DefaultValue(5000)]
        public int PopupShowDuration
        {
            get
            {
                return this.popupShowDuration;
            }
            set
            {
                this.popupShowDuration = value;
            }
        }

        [Browsable(false)]
        public bool IsPopupOpen
        {
            get
            {
                // No popup window exists until the first ShowPopup call that has content, so until
                // then the popup counts as closed.
                if (this.PopupWindow != null)
                {
                    return this.PopupWindow.IsOpen;
                }

                return false;
            }
        }

        [Browsable(true)]
        [Description("Gets or sets the animation played when opening the popup.")]
        [DefaultValue(NotifyIconAnimationType.None)]
        public NotifyIconAnimationType PopupShowAnimation
        {
            get; set;
        }

        [Browsable(true)]
        [Description("Gets or sets the animation played when hiding the popup.")]
        [DefaultValue(NotifyIconAnimationType.Fade)]
        public NotifyIconAnimationType PopupHideAnimation
        {
            get; set;
        }

        [Browsable(true)]
        [Description("Gets or sets whether the icon is visible in the notification area.")]
        [DefaultValue(true)]
        public bool ShowTrayIcon
        {
            get
            {
                return this.showTrayIcon;
            }
            set
            {
                if (this.showTrayIcon == value)
                {
                    return;
                }

                this.showTrayIcon = value;

                // When UpdateIcon(bool) sets this property itself to mirror the shell state, the
                // flag is on and the call below is skipped, which avoids re-entry.
                if (!this.suspendPropertyNotifications)
                {
                    // Showing the icon still needs a non-null TrayIcon; without one, UpdateIcon
                    // takes its delete branch instead.
                    this.UpdateIcon(this.showTrayIcon);
                }
            }
        }

        [Browsable(true)]
        [Description("Gets or sets the mode in which the popup closes.")]
        [DefaultValue(PopupCloseMode.TimeOut)]
        public PopupCloseMode PopupCloseMode
        {
            get
            {
                return this.popupCloseMode;
            }
            set
            {
                if (this.popupCloseMode != value)
                {
                    this.popupCloseMode = value;
                    this.OnPopupCloseModeChanged();
                }
            }
        }


        internal NotifyIconPopupWindow PopupWindow
        {
            get;set;
        }

        internal NotifyIconWmMessageWindow WindowsMessagesWindow
        {
            get
            {
                // Lazy creation goes through the setter, which disposes any previous window first.
                if (this.windowsMessagesWindow == null)
                {
                    this.WindowsMessagesWindow = new NotifyIconWmMessageWindow(this);
                }

                return this.windowsMessagesWindow;
            }
            set
            {
                // Assigning a new window disposes the old one, so the old handle is no longer
                // usable; CreateNotifyIconData reads the handle of the new window.
                if (this.windowsMessagesWindow != null)
                {
                    this.windowsMessagesWindow.Dispose();
                }

                this.windowsMessagesWindow = value;
            }
        }

        public static UserNotificationState GetUserNotificationState()
        {
            QUERY_USER_NOTIFICATION_STATE pquns;

            int result = RadNotifyIconNativeMethods.SHQueryUserNotificationState(out pquns);

            // A nonzero result is thrown as a Win32Exception that carries that code.
            if (result != 0)
            {
                throw new Win32Exception(result);
            }

            // The native enum is cast straight to UserNotificationState, so the numeric values of
            // the two must match.
            return (UserNotificationState)pquns;
        }

        public void AddIcon()
        {
            // Recreates the record if it is missing; UpdateIcon(true) then adds the icon if it is
            // not yet added, or modifies it otherwise.
            if (this.data == null)
            {
                this.CreateNotifyIconData();
            }

            this.UpdateIcon(true);
        }

        public void UpdateIcon()
        {
            this.UpdateIcon(true);
        }

        public void RemoveIcon()
        {
            // The balloon, menu and popup are hidden before the Delete is sent, so none of them
            // stays open for an icon that is gone.
            this.HideAll();
            this.UpdateIcon(false);
        }

        public void ShowBalloonTip(int timeout = 10)
        {
            // Uses the custom BalloonIcon when one is set and otherwise a balloon with no icon;
            // BalloonTitle and BalloonText must both be non-empty, or the core overload throws.
            if (this.BalloonIcon != null)
            {
                this.ShowBalloonTip(this.BalloonTitle, this.BalloonText, this.BalloonIcon, false, timeout);
            }
            else
            {
                this.ShowBalloonTip(this.BalloonTitle, this.BalloonText, BalloonTipSetting.None, IntPtr.Zero, timeout);
            }
        }

        public void ShowBalloonTip(string title, string text, BalloonTipIcon icon, bool doNotPlaySound = false, int timeout = 10)
        {
            // The cast relies on each BalloonTipIcon value being equal to the matching
            // BalloonTipSetting value.
            BalloonTipSetting flags = (BalloonTipSetting)icon;

            if (doNotPlaySound)
            {
                flags = flags | BalloonTipSetting.NoSound;
            }

            this.ShowBalloonTip(title, text, flags, IntPtr.Zero, timeout);
        }

        public void ShowBalloonTip(string title, string text, Icon icon, bool doNotPlaySound = false, int timeout = 10)
        {
            // User together with LargeIcon marks the balloon as using the handle passed below; a
            // null icon passes IntPtr.Zero and keeps these flags.
            BalloonTipSetting flags = BalloonTipSetting.User | BalloonTipSetting.LargeIcon;

            if (doNotPlaySound)
            {
                flags = flags | BalloonTipSetting.NoSound;
            }

            this.ShowBalloonTip(title, text, flags, icon == null ? IntPtr.Zero : icon.Handle, timeout);
        }

        public void HideBalloonTip()
        {
            if (this.data == null)
            {
                return;
            }

            // The empty title and text go out in a Modify that carries the flags the previous call
            // left in the record; the method returns silently before the record exists.
            this.data.BalloonText = string.Empty;
            this.data.BalloonTitle = string.Empty;
            RadNotifyIcon.ShellNotifyIcon(NotifyIconMessage.Modify, this.data);
        }

        public void ShowPopup()
        {
            this.ShowPopupInternal();
        }

        public void ShowPopup(Point location)
        {
            this.ShowPopupInternal(location);
        }

        public void HidePopup()
        {
            if (this.PopupWindow != null)
            {
                this.PopupWindow.Close();
            }
        }

        internal void ShowContextMenu(Point location)
        {
            this.HideAll();

            CancelEventArgs e = new CancelEventArgs();
            this.OnTrayContextMenuOpening(e);

            // Opening is raised before the null check, so its handlers run even when there is no
            // menu; a cancel or a missing menu stops here after HideAll has already closed
            // everything.
            if (e.Cancel || this.TrayContextMenu == null)
            {
                return;
            }

            // The component's ThemeName is resolved and applied to the menu on every show, so a
            // theme change takes effect the next time the menu opens.
            this.TrayContextMenu.ThemeName = TelerikHelper.GetThemeName(this.ThemeName);
            this.TrayContextMenu.Show(location);

            IntPtr menuHandle = IntPtr.Zero;

            menuHandle = this.TrayContextMenu.DropDown.Handle;

            // Falls back to the message window when the dropdown has no handle, so
            // SetForegroundWindow is given a window that this component owns.
            if (menuHandle == IntPtr.Zero)
            {
                menuHandle = this.WindowsMessagesWindow.Handle;
            }

            NativeMethods.SetForegroundWindow(menuHandle);
            this.OnTrayContextMenuOpened(EventArgs.Empty);
        }

        internal void HideContextMenu()
        {
            if (this.TrayContextMenu != null)
            {
                RadDropDownMenu menu = this.TrayContextMenu.DropDown;
                if (menu == null)
                {
                    return;
                }

                menu.Hide();
            }
        }

        internal void OnTaskbarCreated()
        {
            // Remembers whether the icon was shown, because RemoveIcon and CreateNotifyIconData
            // both clear added.
            bool wasAdded = this.added;
            if (wasAdded)
            {
                this.RemoveIcon();
            }

            // A fresh record is built before the icon is re-added, so the Add goes out as it would
            // for a new icon.
            this.CreateNotifyIconData();

            if (wasAdded)
            {
                this.AddIcon();
            }
        }

        internal void OnActivateApp()
        {
            // Runs at most once and never in the designer; it adds the icon on the first
            // activation when ShowTrayIcon is true, since the constructor never adds it.
            if (this.appActivated || !this.ShowTrayIcon || this.DesignMode)
            {
                return;
            }

            this.appActivated = true;
            this.UpdateIcon(this.ShowTrayIcon);
        }

        internal void ShowPopupInternal(Point? location = null)
        {
            // Without content nothing happens, not even HideAll.
            if (this.PopupContent == null)
            {
                return;
            }

            this.HideAll();
            // The window must exist and hold the content before the event args are built, because
            // the args read its DesiredSize and its callout form.
            this.CreateOrUpdatePopupWindow();

            this.PopupWindow.SyncCalloutSettings();

            NotifyIconPopupOpeningEventArgs e = this.CreatePopupOpeningEventArgs(location);
            this.OnPopupOpening(e);

            // A handler can cancel, which leaves everything hidden, or can move e.Location, which
            // is then applied below as the window's top-left corner.
            if (e.Cancel)
            {
                return;
            }

            this.PopupWindow.Left = e.Location.X;
            this.PopupWindow.Top = e.Location.Y;

            this.ShowPopupWindow();
            this.OnPopupOpened(EventArgs.Empty);
        }

        internal void HideAll()
        {
            // Hides the balloon, then the menu, then the popup; each step does nothing when its
            // target does not exist.
            this.HideBalloonTip();
            this.HideContextMenu();
            this.HidePopup();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Only the first Dispose(true) gets past this check; a finalizer call or a repeated
            // call returns after base.Dispose.
            if (this.isDisposed || !disposing)
            {
                return;
            }

            lock (this.syncObj)
            {
                this.isDisposed = true;
                Application.ApplicationExit -= this.OnApplicationExit;

                // RemoveIcon runs before the message window is disposed, so the balloon hide and
                // icon delete are still sent while the callback window exists.
                this.RemoveIcon();
                this.WindowsMessagesWindow.Dispose();
            }
        }

        private static int ShellNotifyIcon(NotifyIconMessage message, NotifyIconData data)
        {
            // Shell_NotifyIcon returns nonzero on success, and UpdateIcon relies on that to set
            // added.
            return RadNotifyIconNativeMethods.Shell_NotifyIcon((int)message, data);
        }

        private void OnGuidItemChanged()
        {
            // The icon has to be deleted under the old Guid before the new Guid goes into a fresh
            // record, and is then added again under the new Guid.
            bool wasAdded = this.added;
            if (wasAdded)
            {
                this.RemoveIcon();
            }

            // The setter disposes the old message window, and CreateNotifyIconData then stores the
            // new window's handle.
            this.WindowsMessagesWindow = new NotifyIconWmMessageWindow(this);

            // just update the data.GuidItem and resend the message
            this.CreateNotifyIconData();

            if (wasAdded)
            {
                this.AddIcon();
            }
        }

        private void OnTooltipTextChanged()
        {
            // Before the icon is added, the text is only stored; UpdateIcon(bool) copies it into
            // the record on the next add.
            if (this.added)
            {
                this.UpdateIcon();
            }
        }

        private void OnPopupCloseModeChanged()
        {
            // Only an open popup is told about the new mode.
            if (this.PopupWindow != null && this.PopupWindow.IsOpen)
            {
                this.PopupWindow.CloseModeChanged();
            }
        }

        private static Rectangle GetRectForPopup(Rectangle iconRect, Size windowSize, Point anchorPoint)
        {
            // Reorders the arguments for the taskbar helper; the anchor is the click point or
            // icon-centre point chosen in CreatePopupOpeningEventArgs.
            return NotifyIconTaskbarHelper.CalculatePopupWindowPosition(
                anchorPoint,
                windowSize,
                iconRect);
        }

        private Icon CreateDefaultIcon()
        {
            // Loads the placeholder icon embedded in this assembly; the stream is disposed once
            // the Icon has been built.
            using (Stream stream = Assembly.GetExecutingAssembly()
                .GetManifestResourceStream("Telerik.WinControls.UI.RadNotifyIcon.placeholder.ico"))
            {
                return new Icon(stream);
            }
        }

        private void UpdateIcon(bool showIconInTray)
        {
            lock (this.syncObj)
            {
                // In the designer, or before the record exists, nothing is sent to the shell.
                if (!this.DesignMode &&
                    this.data != null)
                {
                    // The flags are rebuilt from scratch on every call, which drops any balloon
                    // flags a previous ShowBalloonTip left in the record.
                    this.data.Flags = NotifyIconFlags.Message | NotifyIconFlags.GuidItem;
                    this.data.Icon = IntPtr.Zero;
                    this.data.TooltipText = null;

                    if (this.TrayIcon != null)
                    {
                        this.data.Flags |= NotifyIconFlags.Icon;
                        this.data.Icon = this.TrayIcon.Handle;
                    }

                    this.data.Flags |= NotifyIconFlags.Tip | NotifyIconFlags.ShowTip;
                    this.data.TooltipText = this.TooltipText;

                    // Showing needs both the request and an icon; a null TrayIcon falls through to
                    // the delete branch, so the icon is removed even when showIconInTray is true.
                    if (showIconInTray && this.TrayIcon != null)
                    {
                        if (!this.added)
                        {
                            int result = RadNotifyIcon.ShellNotifyIcon(NotifyIconMessage.Add, this.data);
                            // If Add fails, added stays false and the next call tries Add again.
                            if (result != 0)
                            {
                                // The value 4 is sent with SetVersion through the field that
                                // balloon timeouts also use; ShowBalloonTip later overwrites it
                                // with its timeout.
                                this.data.TimeoutOrVersion = 4;
                                RadNotifyIcon.ShellNotifyIcon(NotifyIconMessage.SetVersion, this.data);
                                this.added = true;
                                // Brings ShowTrayIcon in line with the shell state without its
                                // setter calling back into this method.
                                this.suspendPropertyNotifications = true;
                                this.ShowTrayIcon = true;
                                this.suspendPropertyNotifications = false;
                            }
                        }
                        else
                        {
                            RadNotifyIcon.ShellNotifyIcon(NotifyIconMessage.Modify, this.data);
                        }
                    }
                    else
                    {
                        // Delete is only sent for an icon that was added; ShowTrayIcon is then
                        // mirrored to false in the same way.
                        if (this.added)
                        {
                            RadNotifyIcon.ShellNotifyIcon(NotifyIconMessage.Delete, this.data);
                            this.added = false;
                            this.suspendPropertyNotifications = true;
                            this.ShowTrayIcon = false;
                            this.suspendPropertyNotifications = false;
                        }
                    }
                }
            }
        }

        private void ShowBalloonTip(string title, string text, BalloonTipSetting flags, IntPtr balloonIcon, int timeout)
        {
            this.HideAll();

            // The timeout must be from 10 to 30 inclusive: 10 and 30 pass, while 9 or 31 throw. By
            // this point HideAll has already run.
            if (timeout < 10 || timeout > 30)
            {
                throw new ArgumentOutOfRangeException(nameof(timeout), "The value of timeout must be between 10 and 30.");
            }

            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(title))
            {
                throw new ArgumentException("Text and title must not be null or empty.");
            }

            // When the icon is not added, valid arguments are accepted and nothing is shown.
            if (this.added)
            {
                // Message and Icon are left out of the flags, so this Modify does not resend the
                // icon handle or the callback message.
                this.data.Flags = NotifyIconFlags.Info | NotifyIconFlags.GuidItem;
                this.data.TimeoutOrVersion = timeout;
                this.data.BalloonTitle = title;
                this.data.BalloonText = text;
                this.data.BalloonFlags = flags;
                this.data.BalloonIcon = balloonIcon;
                this.data.Flags |= NotifyIconFlags.Tip | NotifyIconFlags.ShowTip;

                RadNotifyIcon.ShellNotifyIcon(NotifyIconMessage.Modify, this.data);
            }
        }

        private void ShowPopupWindow()
        {
            this.PopupWindow.Show();
        }

        private void CreateOrUpdatePopupWindow()
        {
            // The popup window is created once and then reused; only its content is refreshed on
            // each show.
            if (this.PopupWindow == null)
            {
                this.PopupWindow = new NotifyIconPopupWindow(this);
            }

            this.PopupWindow.Content = this.PopupContent;
        }

        private NotifyIconPopupOpeningEventArgs CreatePopupOpeningEventArgs(Point? location)
        {
            // The icon rectangle is looked up through the record, so it depends on the record's
            // current Guid and handle.
            Rectangle iconRect = NotifyIconTaskbarHelper.GetNotifyIconRect(this.data);

            // If iconRect is empty (could be due to the user clicking the tray overflow button)
            // use the last click location as the icon location;
            if (iconRect.IsEmpty && location == null)
            {
                location = this.WindowsMessagesWindow.GetMouseCoordinates();
            }

            // if location is null use the center of the icon for calculations
            if (location == null)
            {
                // Example: an icon rectangle at (1800, 1040) sized 24 by 24 gives an anchor of
                // (1812, 1052).
                location = new Point(
                    (int)(iconRect.X + (iconRect.Width / 2.0)),
                    (int)(iconRect.Y + (iconRect.Height / 2.0)));
            }

            // The bounds are computed from the unscaled location; the DPI scaling below affects
            // only AnchorPoint.
            Rectangle windowBounds = GetRectForPopup(iconRect, this.PopupWindow.DesiredSize, location.Value);

            // Get DPI of the monitor where the content of the popup will be placed.
            POINT p = default(POINT);
            p.x = location.Value.X;
            p.y = location.Value.Y;
            // Asking for the nearest monitor means a point just off-screen still yields a monitor.
            IntPtr monitor = RadNotifyIconNativeMethods.MonitorFromPoint(p, (uint)MonitorOptions.MONITOR_DEFAULTTONEAREST);

            // GetDpiForMonitor returns zero on success; any failure falls back to 96 DPI, which is
            // a scale of 1.
            if (RadNotifyIconNativeMethods.GetDpiForMonitor(monitor, MonitorDpiTypes.EffectiveDPI, out int dpiWidth, out int dpiHeight) != 0)
            {
                dpiHeight = dpiWidth = 96;
            }

            // Example: 144 DPI gives a scale of 1.5, so a location of (1500, 900) becomes an
            // AnchorPoint of (1000, 600).
            double scaleX = dpiWidth / 96.0;
            double scaleY = dpiHeight / 96.0;

            // create the event args.
            NotifyIconPopupOpeningEventArgs args = new NotifyIconPopupOpeningEventArgs()
            {
                // check whether the point is outside of the taskbar, this means it's the overflow popup.
                IsInTaskbarOverflowPopup = !NotifyIconTaskbarHelper.TaskbarBounds.Contains(location.Value),
                PopupForm = this.PopupWindow.Callout.CalloutForm,
                TaskbarEdge = NotifyIconTaskbarHelper.ScreenEdge,
                AnchorPoint = new Point((int)(location.Value.X / scaleX), (int)(location.Value.Y / scaleY)),
                Location = windowBounds.Location,
                Size = windowBounds.Size
            };

            // Location and Size keep the coordinates that the taskbar helper returned, while
            // AnchorPoint is divided by the monitor scale.
            return args;
        }

        private void CreateNotifyIconData()
        {
            // Resetting added forgets any icon sent with the previous record; callers that need
            // that icon gone call RemoveIcon first, as OnGuidItemChanged and OnTaskbarCreated do.
            this.added = false;
            this.data = new NotifyIconData();
            // The callback message id is stored alongside the message window's handle; reading
            // WindowsMessagesWindow creates the window if it does not exist yet.
            this.data.CallbackMessage = 2048;
            this.data.Flags = NotifyIconFlags.Message;
            this.data.Handle = this.WindowsMessagesWindow.Handle;
            this.data.Icon = IntPtr.Zero;
            this.data.TooltipText = null;
            this.data.GuidItem = this.GuidItem;
        }

        /// <summary>
        /// ResetGuidItem and ShouldSerializeGuidItem follow the designer's Reset and
        /// ShouldSerialize naming convention, so the Guid is written to designer code only when it
        /// differs from the default.
        /// </summary>
        private void ResetGuidItem()
        {
            this.GuidItem = this.defaultGuidItem;
        }

        private bool ShouldSerializeGuidItem()
        {
            return this.GuidItem != this.defaultGuidItem;
        }

        private void ResetTrayIcon()
        {
            this.TrayIcon = this.defaultTrayIcon;
        }

        /// <summary>
        /// Compares references, so any other Icon instance counts as changed and is serialized,
        /// even if its image matches the default.
        /// </summary>
        private bool ShouldSerializeTrayIcon()
        {
            return this.TrayIcon != this.defaultTrayIcon;
        }

        public event MouseEventHandler TrayIconMouseDown;

        public event MouseEventHandler TrayIconMouseUp;

        public event MouseEventHandler TrayIconMouseClick;

        public event MouseEventHandler TrayIconMouseDoubleClick;

        public event MouseEventHandler TrayIconMouseMove;
        
        public event EventHandler BalloonTipShown;

        public event EventHandler BalloonTipClosed;

        public event EventHandler BalloonTipClicked;

        public event CancelEventHandler TrayContextMenuOpening;

        public event EventHandler TrayContextMenuOpened;

        public event EventHandler<NotifyIconPopupOpeningEventArgs> PopupOpening;

        public event EventHandler PopupOpened;

        public event EventHandler<NotifyIconSelectedEventArgs> Selected;

        /// <summary>
        /// Each raiser invokes its event only when the event has subscribers; because the raisers
        /// are virtual, a subclass can override them to act before the event or instead of it.
        /// </summary>
        protected internal virtual void OnTrayIconMouseDown(MouseEventArgs e)
        {
            if (this.TrayIconMouseDown != null)
            {
                this.TrayIconMouseDown(this, e);
            }
        }

        protected internal virtual void OnTrayIconMouseUp(MouseEventArgs e)
        {
            if (this.TrayIconMouseUp != null)
            {
                this.TrayIconMouseUp(this, e);
            }
        }

        protected internal virtual void OnTrayIconMouseClick(MouseEventArgs e)
        {
            if (this.TrayIconMouseClick != null)
            {
                this.TrayIconMouseClick(this, e);
            }
        }

        protected internal virtual void OnTrayIconMouseDoubleClick(MouseEventArgs e)
        {
            if (this.TrayIconMouseDoubleClick != null)
            {
                this.TrayIconMouseDoubleClick(this, e);
            }
        }

        protected internal virtual void OnTrayIconMouseMove(MouseEventArgs e)
        {
            if (this.TrayIconMouseMove != null)
            {
                this.TrayIconMouseMove(this, e);
            }
        }

        protected internal virtual void OnBalloonTipShown()
        {
            if (this.BalloonTipShown != null)
            {
                this.BalloonTipShown(this, EventArgs.Empty);
            }
        }

        protected internal virtual void OnBalloonTipClosed()
        {
            if (this.BalloonTipClosed != null)
            {
                this.BalloonTipClosed(this, EventArgs.Empty);
            }
        }

        protected internal virtual void OnBalloonTipClicked()
        {
            if (this.BalloonTipClicked != null)
            {
                this.BalloonTipClicked(this, EventArgs.Empty);
            }
        }

        protected internal virtual void OnTrayContextMenuOpening(CancelEventArgs e)
        {
            // Handlers can set e.Cancel to stop ShowContextMenu from showing the menu.
            if (this.TrayContextMenuOpening != null)
            {
                this.TrayContextMenuOpening(this, e);
            }
        }

        protected internal virtual void OnTrayContextMenuOpened(EventArgs e)
        {
            if (this.TrayContextMenuOpened != null)
            {
                this.TrayContextMenuOpened(this, e);
            }
        }

        protected internal virtual void OnPopupOpening(NotifyIconPopupOpeningEventArgs e)
        {
            if (this.PopupOpening != null)
            {
                // Handlers may cancel or change Location before ShowPopupInternal positions the
                // window.
                this.PopupOpening(this, e);
            }
        }

        protected internal virtual void OnPopupOpened(EventArgs e)
        {
            if (this.PopupOpened != null)
            {
                this.PopupOpened(this, e);
            }
        }

        protected internal virtual void OnSelected(NotifyIconSelectedEventArgs e)
        {
            if (this.Selected != null)
            {
                this.Selected(this, e);
            }
        }

        private void OnApplicationExit(object sender, EventArgs e)
        {
            // Application exit goes through the full Dispose, which removes the tray icon and the
            // message window.
            this.Dispose();
        }
    }
}
