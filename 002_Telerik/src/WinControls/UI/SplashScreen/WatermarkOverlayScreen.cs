/*
 * Covers a host form's whole desktop bounds, title bar included, with a layered window showing the
 * watermark pattern, all on the caller's thread. Show attaches the form and either positions the
 * window, which creates it, or brings the existing window forward when WatermarkOverlayManager is
 * active. Move and resize events reposition the window, and Activated brings it forward again. The
 * host form's FormClosed handler is the only path that gets past the guard in the private Close,
 * which unhooks the handlers, can activate the host, and disposes the window.
 */
using System;

namespace Telerik.WinControls.UI.SplashScreen
{
	internal class WatermarkOverlayScreen
    {
        protected bool isAssociatedForm;
        protected System.Windows.Forms.Form associatedControlForm;
        /// <summary>
        /// A null value means not shown; IsActive reports whether it is set.
        /// </summary>
        private RadLayeredWindow layeredWindow;

        public RadLayeredWindow LayeredWindow
        {
            get
            {
                if (this.layeredWindow == null)
                {
                    // Created with the watermark SVG as its background, drawn at alpha 0.3.
                    this.layeredWindow = CreateForm();
                    this.layeredWindow.BackgroundSvgImage = RadSvgImage.FromByteArray(Properties.Resources.watermark_invalid_svg);
                    this.layeredWindow.Alpha = 0.3f;
                }

                return this.layeredWindow;
            }
        }

        public WatermarkOverlayScreen()
        {
            this.ActivateAssociatedFormOnClose = true;
        }

        public virtual void Show(System.Windows.Forms.Form formToAssociate)
        {
            this.PrepareAndAttachAssociatedControl(formToAssociate);

            if (!WatermarkOverlayManager.IsActive)
            {
                this.ShowInternal();
            }
            else
            {
                // Only this instance's window is raised, and only if it already exists.
                this.layeredWindow?.BringToFront(false);
            }
        }

        protected virtual bool PrepareAndAttachAssociatedControl(System.Windows.Forms.Form formToAssociate)
        {
            if (formToAssociate == null)
            {
                throw new ArgumentException("AssociatedControl cannot be null.");
            }

            if (!formToAssociate.Visible)
            {
                // An invisible form stores nothing and subscribes to nothing.
                return false;
            }

            this.isAssociatedForm = true;
            this.associatedControlForm = formToAssociate;

            // Removing each handler before adding it means repeated Show calls on the same form
            // leave exactly one subscription; removing a handler that was never added has no
            // effect.
            this.associatedControlForm.LocationChanged -= this.AssociatedControlForm_LocationChanged;
            this.associatedControlForm.LocationChanged += this.AssociatedControlForm_LocationChanged;
            this.associatedControlForm.ClientSizeChanged -= this.AssociatedControlForm_ClientSizeChanged;
            this.associatedControlForm.ClientSizeChanged += this.AssociatedControlForm_ClientSizeChanged;
            this.associatedControlForm.FormClosed -= this.AssociatedControlForm_FormClosed;
            this.associatedControlForm.FormClosed += this.AssociatedControlForm_FormClosed;
            this.associatedControlForm.Activated -= this.AssociatedControlForm_Activated;
            this.associatedControlForm.Activated += this.AssociatedControlForm_Activated;

            return true;
        }

        /// <summary>
        /// Close returns at once unless this is 0, which only holds while
        /// AssociatedControlForm_FormClosed is running; that handler restores the value afterwards.
        /// </summary>
        private byte internalClose = 0x6f;
        private void AssociatedControlForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            this.internalClose = 0;
            this.Close();
            this.internalClose = 0x6f;
        }

        private RadLayeredWindow CreateForm()
        {
            return new RadLayeredWindow();
        }

        protected virtual void ShowInternal()
        {
            try
            {
                // The first positioning creates the layered window through LayeredWindow;
                // exceptions are swallowed.
                this.UpdateOverlayFormPosition();
            }
            catch (Exception)
            {
            }
        }

        public bool ActivateAssociatedFormOnClose
        {
            get;
            set;
        }

        private void Close()
        {
            if (this.internalClose == 0x6f)
            {
                return;
            }

            if (this.associatedControlForm != null)
            {
                this.associatedControlForm.LocationChanged -= this.AssociatedControlForm_LocationChanged;
                this.associatedControlForm.ClientSizeChanged -= this.AssociatedControlForm_ClientSizeChanged;
                this.associatedControlForm.FormClosed -= this.AssociatedControlForm_FormClosed;
                if (this.ActivateAssociatedFormOnClose)
                {
                    // Activation is marshalled to the host form's thread.
                    this.associatedControlForm.Invoke(new Action(() => { this.associatedControlForm.Activate(); }));
                }
                this.associatedControlForm = null;
            }

            if (this.layeredWindow != null)
            {
                // Hidden, disposed and cleared, so IsActive becomes false; the Dispose call that
                // follows then finds nothing left to do.
                this.layeredWindow.Hide();
                this.layeredWindow.Dispose();
                this.layeredWindow = null;
            }

            this.Dispose();
        }

        private void AssociatedControlForm_Activated(object sender, EventArgs e)
        {
            // Keeps the watermark above the host whenever the host regains focus.
            this.layeredWindow?.BringToFront(false);
        }

        private void AssociatedControlForm_LocationChanged(object sender, EventArgs e)
        {
            this.UpdateOverlayFormPosition();
        }

        private void AssociatedControlForm_ClientSizeChanged(object sender, EventArgs e)
        {
            this.UpdateOverlayFormPosition();
        }

        private void AssociatedControl_LocationChanged(object sender, EventArgs e)
        {
            this.UpdateOverlayFormPosition();
        }

        protected virtual void UpdateOverlayFormPosition()
        {
            // Reading LayeredWindow creates the window on first use, so this check does not stop
            // the first positioning; the code after it uses the field.
            if (this.LayeredWindow == null)
            {
                return;
            }

            // Uses the full DesktopBounds, so the title bar and borders are covered as well.
            var rect = this.associatedControlForm.DesktopBounds;
            var location = rect.Location;
            this.layeredWindow.DesiredSize = rect.Size;
            this.layeredWindow.ShowWindow(location);
        }

        public virtual void Dispose()
        {
            if (this.layeredWindow != null)
            {
                this.layeredWindow.Hide();
                this.layeredWindow.Dispose();
                this.layeredWindow = null;
            }
        }

        public bool IsActive
        {
            get
            {
                // True from the first positioning until Close or Dispose clears the window.
                return this.layeredWindow != null;
            }
        }
	}
}
