/*
 * Shows a license message over a host form using two windows: a grey, semi-transparent,
 * pattern-tiled RadOverlayForm over the client area, and a modal RadFlyoutForm owned by it that
 * holds the content. Show attaches the form and, unless WatermarkFlyoutManager is active, starts a
 * background thread that runs ShowInternal. ShowInternal picks a full WatermarkLicenseUserControl
 * when the host is large enough and a WatermarkBanner otherwise, queues positioning and theming,
 * and runs the overlay. Load styles the overlay from the theme mode in Tag. Shown loads the
 * content into the flyout, drains the queued actions and then blocks in ShowDialog. Close tears
 * down the flyout on its own thread before the base cleanup.
 */
using Telerik.Licensing.Status;
using Telerik.WinControls.UI.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.SplashScreen
{
	internal class WatermarkFlyoutScreen : BaseOverlayScreen
    {
        /// <summary>
        /// Created lazily by FlyoutForm, normally during OverlayForm_Shown on the overlay thread.
        /// </summary>
        private ShapedForm flyoutForm;
        /// <summary>
        /// Set by ShowInternal, added to the flyout in Shown, and removed from it before the flyout
        /// is disposed.
        /// </summary>
        private Control flyoutContent;

        protected internal ShapedForm FlyoutForm
        {
            get
            {
                if (this.flyoutForm == null)
                {
                    // The form is made borderless so that its client size matches the content
                    // exactly.
                    this.flyoutForm = CreateFlyoutContentForm();
                    this.flyoutForm.FormBorderStyle = FormBorderStyle.None;
                    this.flyoutForm.BorderWidth = 0;
                }

                return this.flyoutForm;
            }

            set
            {
                this.flyoutForm = value;
            }
        }

        public override RadOverlayForm CreateFrom()
        {
            return new RadOverlayForm(false);
        }

        public virtual void Show(Form formToAssociate, IRuntimeMessage runtimeMessage)
        {
            this.PrepareAndAttachAssociatedControl(formToAssociate);

            // The form is attached even when a screen is already active; in that case nothing else
            // happens.
            if (!WatermarkFlyoutManager.IsActive)
            {
                CreateAndStartBackgroundThreadWithAction(() => this.ShowInternal(runtimeMessage));
            }
        }

        private void ShowInternal(IRuntimeMessage runtimeMessage)
        {
            try
            {
                var ownerSize = Size.Empty;
                // The host form's size is read on the thread that owns it, because this runs on
                // the background thread.
                if (this.associatedControlForm.InvokeRequired)
                {
                    this.associatedControlForm.Invoke(new Action(() => { ownerSize = this.associatedControlForm.Size; }));
                }
                else
                {
                    ownerSize = this.associatedControlForm.Size;
                }

                var themeMode = this.GetThemeMode();
                // Tag passes the theme mode to OverlayForm_Load, which runs later on this thread.
                this.Form.Tag = themeMode;

                var licenseUserControl = new WatermarkLicenseUserControl();
                licenseUserControl.Update(runtimeMessage);

                // Example: a 800x600 host and a 500x300 license control use the full control; a
                // 400x600 host falls back to the banner.
                if (ownerSize.Width >= licenseUserControl.Width && ownerSize.Height >= licenseUserControl.Height)
                {
                    licenseUserControl.ApplyTheme(themeMode);
                    this.flyoutContent = licenseUserControl;
                }
                else
                {
                    var watermarkBanner = new WatermarkBanner();
                    watermarkBanner.Update(runtimeMessage);
                    (watermarkBanner.RootElement.Children[0] as LightVisualElement).BackColor = Color.White;
                    watermarkBanner.ApplyTheme(themeMode);
                    // The banner spans the host's client width minus its own horizontal margins;
                    // CreateUpdateAction adjusts this later.
                    watermarkBanner.Width = this.associatedControlForm.ClientSize.Width - watermarkBanner.Margin.Horizontal;
                    this.flyoutContent = watermarkBanner;
                }

                if (this.flyoutContent == null)
                {
                    throw new ArgumentException("Splash content must be an ancestor of System.Windows.Forms.Control.");
                }

                try
                {
                    this.AttachFormEvents(this.Form);
                    // Queued until OverlayForm_Shown drains it. Here positioning runs before
                    // theming.
                    Action ac = () =>
                    {
                        this.UpdateOverlayFormPosition();

                        if (!String.IsNullOrEmpty(this.ThemeName))
                        {
                            ThemeResolutionService.ApplyThemeToControlTree(this.Form, this.ThemeName);
                        }
                    };
                    Actions.Enqueue(ac);

                    // Errors while running the form are shown in a message box; earlier failures
                    // are swallowed by the outer catch.
                    Application.Run(this.Form);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            catch (Exception)
            {
            }
        }

        private WatermarkThemeMode GetThemeMode()
        {
            // The application-wide theme takes precedence; otherwise the host's theme is used if
            // the host is a RadForm, and anything else gives Light.
            if (!string.IsNullOrEmpty(ThemeResolutionService.ApplicationThemeName))
            {
                return TelerikHelper.IsDarkTheme(ThemeResolutionService.ApplicationThemeName) ?
                    WatermarkThemeMode.Dark : WatermarkThemeMode.Light;
            }

            return this.associatedControlForm is RadForm &&
                TelerikHelper.IsDarkTheme((this.associatedControlForm as RadForm).ThemeName) ?
                WatermarkThemeMode.Dark : WatermarkThemeMode.Light;
        }

        private void OverlayForm_Load(object sender, EventArgs e)
        {
            this.Form.BackColor = Color.FromArgb(128, 128, 128);
            this.Form.Opacity = 0.4f;

            RadSvgImage svgImage;
            // A missing Tag counts as Light.
            bool themeDark = this.Form.Tag != null && (WatermarkThemeMode)this.Form.Tag == WatermarkThemeMode.Dark;
            if (themeDark)
            {
                svgImage = RadSvgImage.FromByteArray(Resources.watermark_invalid_dark_svg);
            }
            else
            {
                svgImage = RadSvgImage.FromByteArray(Resources.watermark_invalid_svg);
            }

            this.Form.BackgroundImage = svgImage.GetRasterImage();
            // The rasterized SVG is tiled across the grey, 40% opaque overlay.
            this.Form.BackgroundImageLayout = ImageLayout.Tile;
        }

        protected virtual RadFlyoutForm CreateFlyoutContentForm()
        {
            return new RadFlyoutForm();
        }

        private void OverlayForm_Shown(object sender, EventArgs e)
        {
            // The overlay owns the flyout, so the flyout stays above it; the flyout's client area
            // is sized to the content placed at its origin.
            this.FlyoutForm.Owner = this.Form;
            this.FlyoutForm.Controls.Add(this.flyoutContent);
            this.flyoutContent.Location = Point.Empty;
            this.FlyoutForm.ClientSize = this.flyoutContent.Size;

            if (this.flyoutContent is WatermarkBanner)
            {
                // The banner's (0,0) is only a start; CreateUpdateAction sets its real location.
                // The license control is centred on its parent instead.
                this.FlyoutForm.StartPosition = FormStartPosition.Manual;
                this.FlyoutForm.Location = new Point();
            }
            else
            {
                this.FlyoutForm.StartPosition = FormStartPosition.CenterParent;
            }

            this.DetachFormEvents(this.Form);
            Action ac = () =>
            {
                this.Form.TopMost = this.associatedControlForm.TopMost;
                HandleRef hWndFormOwner = new HandleRef(this.associatedControlForm, this.associatedControlForm.Handle);
                HandleRef hWndFormChild = new HandleRef(this.Form, this.Form.Handle);
                NativeMethods.SetWindowLong(hWndFormChild, -8, hWndFormOwner);
            };
            Actions.Enqueue(ac);
            // Drains the positioning and theming action from ShowInternal first, then the
            // ownership action queued above.
            while (this.Actions.Count > 0)
            {
                this.Form.Invoke(this.Actions.Dequeue());
            }
            // Reported before ShowDialog, because that call blocks this handler until the flyout
            // closes.
            BaseSplashManager.OnFormShown(this.Form);

            this.FlyoutForm.ShowDialog();
        }

        protected virtual void AttachFormEvents(Form form)
        {
            form.Load += this.OverlayForm_Load;
            form.Shown += this.OverlayForm_Shown;
        }

        protected virtual void DetachFormEvents(Form form)
        {
            form.Load -= this.OverlayForm_Load;
            form.Shown -= this.OverlayForm_Shown;
        }

        protected override Action CreateUpdateAction(Point location, Rectangle rect)
        {
            Action ac = () =>
            {
                // Example with a plain host: DesktopBounds 816x639 and client 800x600 give border
                // 8 and a title-bar offset of 639-600-8=31. The base rect (108,50,800,631) then
                // becomes location (108,81) and size 800x600, which exactly covers the client
                // area.
                var currentScreenBounds = this.associatedControlForm.DesktopBounds;
                var currentClientSize = this.associatedControlForm.ClientSize;
                var border = (currentScreenBounds.Width - currentClientSize.Width) / 2;
                var titlebarAndBordersHeight = currentScreenBounds.Height - currentClientSize.Height - border;
                location.Y = location.Y + titlebarAndBordersHeight;
                rect.X = rect.X + titlebarAndBordersHeight;
                rect.Height = rect.Height - titlebarAndBordersHeight;
                this.Form.Location = location;
                this.Form.Size = rect.Size;

                Point formLocation = new Point(this.Form.Left, this.Form.Top);
                var banner = this.flyoutContent as WatermarkBanner;
                if (banner != null)
                {
                    // Example: client width 800, margins totalling 20, desired banner width
                    // 400+20=420. Since 780 > 420, the banner is 420 wide at X offset
                    // (800-420)/2=190. Otherwise it stretches to the available width at the left
                    // margin.
                    var availableWidth = currentClientSize.Width - this.flyoutContent.Margin.Horizontal;
                    var bannerSize = banner.GetDesiredSize();
                    var desiredWidth = bannerSize.Width + 20;
                    if (availableWidth > desiredWidth)
                    {
                        formLocation.X += ((currentClientSize.Width - desiredWidth) / 2);
                        formLocation.Y += this.flyoutContent.Margin.Top;
                        this.FlyoutForm.Width = desiredWidth;
                        this.flyoutContent.Width = desiredWidth;
                    }
                    else
                    {
                        formLocation.X += this.flyoutContent.Margin.Left;
                        formLocation.Y += this.flyoutContent.Margin.Top;
                        this.FlyoutForm.Width = currentClientSize.Width - this.flyoutContent.Margin.Horizontal;
                        this.flyoutContent.Width = currentClientSize.Width - this.flyoutContent.Margin.Horizontal;
                    }
                }
                else
                {
                    // The license control is centred on each axis where it fits inside the
                    // overlay; on an axis where it does not fit, it is aligned with the overlay's
                    // edge.
                    var offsetX = (this.Form.Width - this.flyoutForm.Width) / 2;
                    if (offsetX > 0)
                    {
                        formLocation.X = formLocation.X + offsetX;
                    }

                    var offsetY = (this.Form.Height - this.flyoutForm.Height) / 2;
                    if (offsetY > 0)
                    {
                        formLocation.Y = formLocation.Y + offsetY;
                    }
                }

                this.flyoutForm.Location = formLocation;

                // A zero width or height hides the overlay.
                if (this.Form.Width > 0 && this.Form.Height > 0)
                {
                    this.Form.Show();
                }
                else
                {
                    this.Form.Hide();
                }
            };

            return ac;
        }

        internal void Close(bool openPermanentWatermark)
        {
            // The host form is captured before Close clears associatedControlForm, so that the
            // permanent overlay can then be shown on the host's thread.
            var cachedForm = openPermanentWatermark ? this.associatedControlForm : null;
            this.Close();
            if (cachedForm != null)
            {
                var fm = cachedForm;
                fm.Invoke(new Action(() => { WatermarkOverlayManager.Show(fm); }));
            }
        }

        public override void Close()
        {
            if (this.flyoutForm != null)
            {
                // Removing the content first keeps it from being disposed along with the flyout;
                // Invoke runs the teardown on the flyout's thread.
                Action ac = () =>
                {
                    if (this.flyoutContent != null)
                    {
                        this.flyoutForm.Controls.Remove(this.flyoutContent);
                    }
                    this.flyoutForm.Close();
                    this.flyoutForm.Dispose();
                };
                this.flyoutForm.Invoke(ac);
                this.flyoutForm = null;
            }

            // The base class unhooks events, closes the overlay form and disposes this instance;
            // the content reference is cleared afterwards.
            base.Close();
            this.flyoutContent = null;
        }
	}
}
