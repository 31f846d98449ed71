/*
 * Keeps an overlay form positioned over a chosen control or form, using the inherited Form, Thread
 * and ExecuteAction members. PrepareAndAttachAssociatedControl records the target and the form
 * that hosts it, then subscribes to their move, resize and close events. Each of those events
 * recomputes a rectangle in UpdateOverlayFormPosition and passes it to the subclass's
 * CreateUpdateAction, whose action runs through ExecuteAction. Close unhooks every handler, can
 * activate the host form, closes and disposes the overlay form through ExecuteAction, and finally
 * disposes this instance. UpdateOverlayFormPosition reads the fields that
 * PrepareAndAttachAssociatedControl sets, so the attach step must run first.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls.UI.Properties;

namespace Telerik.WinControls.UI.SplashScreen
{
	public abstract class BaseOverlayScreen : BaseSplash<RadOverlayForm>
    {
        /// <summary>
        /// True when the target is itself a Form; associatedControl and associatedControlForm are
        /// then the same object.
        /// </summary>
        protected bool isAssociatedForm;
        /// <summary>
        /// Form that hosts the target; its LocationChanged, ClientSizeChanged and FormClosed events
        /// drive repositioning and closing.
        /// </summary>
        protected Form associatedControlForm;
        protected Control associatedControl;

        /// <summary>
        /// Creates the action that updates the position of the OverlayForm.
        /// </summary>
        protected abstract Action CreateUpdateAction(Point location, Rectangle rect);

        public BaseOverlayScreen()
        {
            // The host form is reactivated on Close unless a caller turns this off.
            this.ActivateAssociatedFormOnClose = true;
        }

        public bool ActivateAssociatedFormOnClose
        {
            get;
            set;
        }

        public override RadOverlayForm CreateFrom()
        {
            // WatermarkFlyoutScreen overrides this to pass false instead.
            return new RadOverlayForm(true);
        }

        private void AssociatedControlForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the host form closes the overlay, and Close unsubscribes this handler too.
            this.Close();
        }

        /// <summary>
        /// Prepare an attach the controlToAssociate
        /// </summary>
        protected virtual bool PrepareAndAttachAssociatedControl(Control controlToAssociate)
        {
            // Null throws; an invisible control returns false before any field is stored or any
            // event is subscribed.
            if (controlToAssociate == null)
            {
                throw new ArgumentException("AssociatedControl cannot be null.");
            }

            if (!controlToAssociate.Visible)
            {
                return false;
            }

            var form = controlToAssociate as Form;
            if (form != null)
            {
                this.isAssociatedForm = true;
                this.associatedControl = form;
                this.associatedControlForm = form;
            }
            else
            {
                this.isAssociatedForm = false;
                this.associatedControl = controlToAssociate;
                // A plain control must sit on a form, because the form's events and Handle are
                // needed later.
                form = this.associatedControl.FindForm();
                if (form == null)
                {
                    throw new ArgumentException("AssociatedControl must be added to a form.");
                }

                this.associatedControlForm = form;
            }

            this.associatedControl.LocationChanged += this.AssociatedControl_LocationChanged;
            this.associatedControlForm.LocationChanged += this.AssociatedControlForm_LocationChanged;
            this.associatedControlForm.ClientSizeChanged += this.AssociatedControlForm_ClientSizeChanged;
            this.associatedControlForm.FormClosed += this.AssociatedControlForm_FormClosed;

            return true;
        }

        /// <summary>
        /// Close the OverlayForm.
        /// </summary>
        public virtual void Close()
        {
            if (this.associatedControlForm != null)
            {
                this.associatedControlForm.LocationChanged -= this.AssociatedControlForm_LocationChanged;
                this.associatedControlForm.ClientSizeChanged -= this.AssociatedControlForm_ClientSizeChanged;
                this.associatedControlForm.FormClosed -= this.AssociatedControlForm_FormClosed;
                // Invoke marshals Activate to the thread that owns the host form, whichever thread
                // calls Close.
                if (this.ActivateAssociatedFormOnClose)
                {
                    this.associatedControlForm.Invoke(new Action(() => { this.associatedControlForm.Activate(); }));
                }
                this.associatedControlForm = null;
            }

            if (this.associatedControl != null)
            {
                this.associatedControl.LocationChanged -= this.AssociatedControl_LocationChanged;
                this.associatedControl = null;
            }

            if (this.Form != null)
            {
                // Closing and disposing go through ExecuteAction, the same path the position
                // updates take.
                this.ExecuteAction(new Action(() =>
                {
                    this.Form.Close();
                    this.Form.Dispose();
                }));
            }

            // Runs last, after the handlers are removed and the references are cleared.
            this.Dispose();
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

        /// <summary>
        /// Updates the position of the OverlayForm.
        /// </summary>
        protected virtual void UpdateOverlayFormPosition()
        {
            // Events that fire before the overlay thread and form exist are ignored.
            if (this.Thread == null || this.Form == null)
            {
                return;
            }

            Rectangle rect;
            if (this.isAssociatedForm)
            {
                RadForm annotationEditorForm = this.associatedControlForm as RadForm;
                if (annotationEditorForm != null)
                {
                    rect = annotationEditorForm.DesktopBounds;
                }
                else
                {
                    // try to align with the view port of the form.
                    var frmBounds = this.associatedControlForm.DesktopBounds;
                    var clSize = this.associatedControlForm.ClientSize;
                    if (clSize.Width < frmBounds.Width)
                    {
                        var border = (frmBounds.Width - clSize.Width) / 2;
                        var aligned = new Rectangle(frmBounds.X + border, frmBounds.Y, frmBounds.Width - border * 2, frmBounds.Height - border);
                        rect = aligned;
                    }
                    else
                    {
                        rect = this.associatedControlForm.DesktopBounds;
                    }
                }
            }
            else
            {
                // Starts from the control's client area in screen coordinates and intersects it
                // with each ancestor's client area, so parts clipped by a parent drop out.
                // Rectangle.Intersect returns an empty rectangle when there is no overlap.
                Control intersection = this.associatedControl;
                rect = intersection.RectangleToScreen(intersection.ClientRectangle);
                while (intersection != null)
                {
                    rect = Rectangle.Intersect(rect, intersection.RectangleToScreen(intersection.ClientRectangle));

                    intersection = intersection.Parent;
                }
                rect = this.associatedControl.RectangleToClient(rect);
            }

            // The location is always in screen coordinates. For a child control, rect is left in
            // the control's client coordinates, so only its size is meaningful to
            // CreateUpdateAction.
            var location = isAssociatedForm ? rect.Location : this.associatedControl.PointToScreen(rect.Location);

            var action = this.CreateUpdateAction(location, rect);

            this.ExecuteAction(action);
        }
	}
}
