/*
 * Shows a license message as a banner laid over the top of another form's client area, on a
 * separate overlay form. Show starts a background thread only while no watermark flyout is active,
 * and that thread builds and themes the banner and then runs its own message loop for the overlay
 * form. The owner's Activated and Deactivate events toggle the overlay's TopMost, and its first
 * Shown event computes the banner's position and size. Because the overlay lives on that thread,
 * every change to it from the owner's events goes through Form.Invoke. Close detaches the events
 * and disposes the form on its own thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.Licensing.Status;

namespace Telerik.WinControls.UI.SplashScreen
{
    class WatermarkBannerScreen : BaseOverlayScreen
    {
        private Control bannerContent;

        /// <summary>
        /// Builds the overlay form fully opaque and with no cursor of its own; the banner it will
        /// host is added later in ShowInternal.
        /// </summary>
        public override RadOverlayForm CreateFrom()
        {
            var form = new RadOverlayForm(false);
            form.Opacity = 1;
            form.Cursor = null;
            return form;
        }

        /// <summary>
        /// The associated form is prepared even when a flyout is active; only the background
        /// thread, and with it the banner, is skipped in that case.
        /// </summary>
        public virtual void Show(Form formToAssociate, IRuntimeMessage runtimeMessage)
        {
            this.PrepareAndAttachAssociatedControl(formToAssociate);
            if (!WatermarkFlyoutManager.IsActive)
            {
                this.CreateAndStartBackgroundThreadWithAction(() => this.ShowInternal(runtimeMessage));
            }
        }

        /// <summary>
        /// Runs on the background thread. Application.Run blocks here, pumping the overlay's
        /// message loop until the form closes, so everything after that belongs to teardown.
        /// </summary>
        private void ShowInternal(IRuntimeMessage runtimeMessage)
        {
            try
            {
                Size ownerSize = Size.Empty;
                if (this.associatedControlForm.InvokeRequired)
                {
                    this.associatedControlForm.Invoke(new Action(() => ownerSize = this.associatedControlForm.Size));
                }
                else
                {
                    ownerSize = this.associatedControlForm.Size;
                }

                var mode = this.GetThemeMode();
                // The chosen light or dark mode is kept on the overlay form's Tag, next to being
                // applied to the banner.
                this.Form.Tag = mode;

                WatermarkBanner watermarkBanner = new WatermarkBanner();
                watermarkBanner.Update(runtimeMessage);
                watermarkBanner.ApplyTheme(mode);

                // The banner spans the owner's client width less its own left and right margins;
                // CreateUpdateAction later recomputes the same width once the form is shown.
                watermarkBanner.Width = this.associatedControlForm.ClientSize.Width - watermarkBanner.Margin.Horizontal;

                this.bannerContent = watermarkBanner;

                this.Form.Controls.Add(bannerContent);
                this.Form.TopMost = this.associatedControlForm.TopMost;

                if (bannerContent == null)
                {
                    throw new ArgumentException("Splash content must be an ancestor of System.Windows.Forms.Control.");
                }
                try
                {
                    this.AttachFormEvents();

                    // Queued so the first positioning and the theme pass run as one step; the
                    // theme is applied to the whole overlay tree only when a theme name is set.
                    this.Actions.Enqueue(() =>
                    {
                        this.UpdateOverlayFormPosition();
                        if (!string.IsNullOrEmpty(this.ThemeName))
                        {
                            ThemeResolutionService.ApplyThemeToControlTree(this.Form, this.ThemeName);
                        }
                    });
                    Application.Run(this.Form);
                }
                catch (Exception ex)
                {
                    // Errors from subscribing, queuing or running the loop are shown in a message
                    // box; failures while building the banner fall to the outer handler and are
                    // dropped there.
                    MessageBox.Show(ex.Message);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The application-wide theme name wins; only when it is empty does the owner's own theme
        /// count, and only if the owner is a RadForm. Every other case gives Light.
        /// </summary>
        private WatermarkThemeMode GetThemeMode()
        {
            if (!string.IsNullOrEmpty(ThemeResolutionService.ApplicationThemeName))
            {
                    if (TelerikHelper.IsDarkTheme(ThemeResolutionService.ApplicationThemeName))
                    {
                        return WatermarkThemeMode.Dark;
                    }
                    else
                    {
                        return WatermarkThemeMode.Light;
                    }
            }
            else 
            {
                var form = this.associatedControlForm as RadForm;
                if (form != null)
                {
                    if (TelerikHelper.IsDarkTheme(form.ThemeName))
                    {
                        return WatermarkThemeMode.Dark;
                    }
                    else
                    {
                        return WatermarkThemeMode.Light;
                    }
                }
            }

            return WatermarkThemeMode.Light;
        }

        /// <summary>
        /// Subscriptions made here must be mirrored by DetachFormEvents, which Close calls before
        /// the form is disposed.
        /// </summary>
        protected virtual void AttachFormEvents()
        {
            this.associatedControlForm.Activated += this.OverlayForm_Activated;
            this.associatedControlForm.Deactivate += this.OverlayForm_Deactivate;
            this.Form.Shown += this.OverlayForm_Shown;

        }

        protected virtual void DetachFormEvents()
        {
            this.associatedControlForm.Activated -= this.OverlayForm_Activated;
            this.associatedControlForm.Deactivate -= this.OverlayForm_Deactivate;
            this.Form.Shown -= this.OverlayForm_Shown;
        }

        /// <summary>
        /// The owner raises this on its own UI thread, so the change is marshalled to the overlay's
        /// thread. The banner stays above everything only while its owner is the active window.
        /// </summary>
        private void OverlayForm_Activated(object sender, EventArgs e)
        {
            Action action = () =>
            {
                this.Form.TopMost = true;
            };
            this.Form.Invoke(action);
        }

        /// <summary>
        /// Mirrors OverlayForm_Activated: once the owner loses focus the banner stops being topmost
        /// and can go behind other windows.
        /// </summary>
        private void OverlayForm_Deactivate(object sender, EventArgs e)
        {
            Action action = () =>
            {
                this.Form.TopMost = false;
            };

            this.Form.Invoke(action);
        }

        /// <summary>
        /// Unsubscribes first, so the placement is computed from the owner's bounds only on the
        /// first Shown event.
        /// </summary>
        private void OverlayForm_Shown(object sender, EventArgs e)
        {
            this.Form.Shown -= this.OverlayForm_Shown;

            Action update = this.CreateUpdateAction(this.associatedControlForm.Location, this.associatedControlForm.DesktopBounds);
            this.Form.Invoke(update);
        }

        /// <summary>
        /// Places the overlay over the top of the owner's client area. Borders are derived from
        /// DesktopBounds minus ClientSize; e.g. an 816×489 window with an 800×450 client area gives
        /// bottomMargin (816−800)/2 = 8 and topMargin 489−450−8 = 31, so the banner's top is
        /// location.Y + 31 + Margin.Top.
        /// </summary>
        protected override Action CreateUpdateAction(Point location, Rectangle rect)
        {
            Action action = () =>
            {
                Point newLocation = new Point();
                // For any other content the size is left alone and the location stays at (0, 0).
                if (this.bannerContent is WatermarkBanner)
                {
                    var desktopRect = this.associatedControlForm.DesktopBounds;
                    var clientSize = this.associatedControlForm.ClientSize;

                    int bottomMargin = (desktopRect.Width - clientSize.Width) / 2;

                    int topMargin = desktopRect.Height - clientSize.Height - bottomMargin;

                    newLocation.X = location.X + this.bannerContent.Margin.Left;
                    newLocation.Y = location.Y + this.bannerContent.Margin.Top + topMargin;
                    this.Form.Width = this.associatedControlForm.ClientSize.Width - this.bannerContent.Margin.Horizontal;
                    this.Form.Height = this.bannerContent.Height;
                    this.bannerContent.Width = this.associatedControlForm.ClientSize.Width - this.bannerContent.Margin.Horizontal;
                }

                this.Form.Location = newLocation;
                // A zero or negative size, for example when the owner's client area is narrower
                // than the banner's margins, hides the overlay instead of showing an empty window.
                if (this.Form.Width <= 0 || this.Form.Height <= 0)
                {
                    this.Form.Hide();
                }
                else
                {
                    this.Form.Show();
                }
            };

            return action;
        }

        /// <summary>
        /// Events are detached before the form is disposed so the owner's handlers never call
        /// Invoke on a disposed form; the removal, close and dispose themselves run on the
        /// overlay's thread.
        /// </summary>
        public override void Close()
        {
            this.DetachFormEvents();
            Action action = () =>
            {
                if (this.bannerContent != null)
                {
                    this.Form.Controls.Remove(this.bannerContent);
                }

                this.Form.Close();
                this.Form.Dispose();
            };

            this.Form.Invoke(action);
            base.Close();
            this.bannerContent = null;
        }
    }
}
