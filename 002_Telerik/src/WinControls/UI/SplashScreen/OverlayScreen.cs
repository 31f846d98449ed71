/*
 * Shows a RadOverlayForm over a user-chosen control on its own background thread and message loop.
 * Show attaches the control and throws if RadOverlayManager reports an overlay already active.
 * Otherwise it starts a thread that runs ShowInternal, which queues the theming and positioning
 * action and then blocks in Application.Run. The Shown handler queues an action that makes the
 * host form the overlay's owner, then drains the queue on the overlay form and reports to
 * BaseSplashManager. CreateUpdateAction moves and sizes the form, and hides it when the visible
 * area is empty.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telerik.WinControls.UI.Properties;

namespace Telerik.WinControls.UI.SplashScreen
{
	/// <summary>
	/// Used to show overlay forms associated with user specified controls.
	/// </summary>
	public class OverlayScreen : BaseOverlayScreen
    {
        /// <summary>
        /// Show override accepting Control which will be associated to the OverlayForm.
        /// </summary>
        public virtual void Show(Control controlToAssociate)
        {
            this.PrepareAndAttachAssociatedControl(controlToAssociate);

            // The control is already attached at this point, so its handlers are subscribed even
            // when this check throws.
            if (!RadOverlayManager.IsActive)
            {
                this.CreateAndStartBackgroundThreadWithAction(() => this.ShowInternal(controlToAssociate));
            }
            else
            {
                throw new InvalidOperationException("Overlay Screen is currently active.");
            }
        }

        /// <summary>
        /// The OverlayForm is created created.
        /// </summary>
        protected virtual void ShowInternal(Control controlToAssociate)
        {
            try
            {
                // Load and Shown are hooked before Application.Run so that both fire during the
                // run.
                this.AttachFormEvents(this.Form);
                // The action is queued instead of run now, because the form has no window yet;
                // OverlayForm_Shown drains the queue.
                this.Actions.Enqueue(new Action(() =>
                {
                    if (!String.IsNullOrEmpty(this.ThemeName))
                    {
                        ThemeResolutionService.ApplyThemeToControlTree(this.Form, this.ThemeName);
                    }
                    this.UpdateOverlayFormPosition();
                }));
                // Blocks this background thread until the overlay form closes; any exception ends
                // the thread without being reported.
                Application.Run(this.Form);
            }
            catch (Exception)
            {
            }
        }

        private void OverlayForm_Load(object sender, EventArgs e)
        {
            BaseSplashManager.OnFormLoad(this.Form);
        }

        private void OverlayForm_Shown(object sender, EventArgs e)
        {
            // Unhooking here keeps later Shown or Load events from repeating the setup.
            this.DetachFormEvents(this.Form);
            this.Actions.Enqueue(new Action(() =>
            {
                this.Form.TopMost = this.associatedControlForm.TopMost;
                HandleRef hWndFormOwner = new HandleRef(this.associatedControlForm, this.associatedControlForm.Handle);
                HandleRef hWndFormChild = new HandleRef(this.Form, this.Form.Handle);
                // Index -8 is the Win32 owner-window slot, so the overlay becomes an owned window
                // of the host form and stays above it in the z-order.
                NativeMethods.SetWindowLong(hWndFormChild, -8, hWndFormOwner);
            }));
            // Actions run in FIFO order, so theming and positioning happen before ownership is
            // set.
            while (this.Actions.Count > 0)
            {
                this.Form.Invoke(this.Actions.Dequeue());
            }
            BaseSplashManager.OnFormShown(this.Form);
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
                this.Form.Location = location;
                this.Form.Size = rect.Size;

                // A zero width or height, for example from a fully clipped control, hides the
                // overlay instead of showing an empty window.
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
	}
}
