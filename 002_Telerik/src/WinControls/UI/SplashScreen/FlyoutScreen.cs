/*
 * Shows caller-supplied content in a borderless flyout form that sits centered over an overlay
 * form, with both windows running on their own STA background thread. Show attaches the associated
 * control and starts that thread. The thread creates the content from a type and runs the
 * overlay's message loop. On the overlay's Shown event it sizes the flyout to the content, runs
 * the queued actions and opens the flyout modally. Position updates re-center the flyout over the
 * overlay, and Close tears the flyout down on its own thread before notifying RadFlyoutManager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI.SplashScreen
{
    /// <summary>
    /// Overlay screen that shows a flyout with custom content
    /// </summary>
    public class FlyoutScreen : BaseOverlayScreen
    {
        /// <summary>
        /// Created lazily through FlyoutForm. Close checks this field for null, while the update
        /// action reads it without creating it.
        /// </summary>
        private ShapedForm flyoutForm;
        /// <summary>
        /// Holds the instance of the type passed to Show. It survives the flyout's disposal so that
        /// Close can hand it to RadFlyoutManager.OnFlyoutClosed.
        /// </summary>
        private Control flyoutContent;

        /// <summary>
        /// Gets or sets the shaped form
        /// </summary>
        protected internal ShapedForm FlyoutForm
        {
            get
            {
                if (this.flyoutForm == null)
                {
                    this.flyoutForm = CreateFlyoutContentForm();
                }

                return this.flyoutForm;
            }

            set
            {
                this.flyoutForm = value;
            }
        }

        /// <summary>
        /// Creates a Form
        /// </summary>
        public override RadOverlayForm CreateFrom()
        {
            return new RadOverlayForm(false);
        }

        /// <summary>
        /// Shows the overlay screen of the flyout with specified content
        /// </summary>
        public virtual void Show(Control controlToAssociate, Type flyoutContentType)
        {
            this.PrepareAndAttachAssociatedControl(controlToAssociate);

            // Only one flyout may be open. An active RadFlyoutManager, or a thread already started
            // by this instance, raises InvalidOperationException.
            if (!RadFlyoutManager.IsActive)
            {
                this.CreateAndStartBackgroundThreadWithAction(() => this.ShowInternal(flyoutContentType));
            }
            else
            {
                throw new InvalidOperationException("Splash Screen is currently active.");
            }
        }

        private void ShowInternal(Type flyoutContentType)
        {
            try
            {
                // Needs a public parameterless constructor. Any failure here, including a type
                // that is not a Control, reaches the outer empty catch, and the thread ends
                // without showing a window.
                object instance = Activator.CreateInstance(flyoutContentType);
                this.flyoutContent = instance as Control;
                if (this.flyoutContent == null)
                {
                    throw new ArgumentException("Splash content must be an ancestor of System.Windows.Forms.Control.");
                }

                RadFlyoutManager.OnContentCreated(this.flyoutContent);
                try
                {
                    this.AttachFormEvents(this.Form);

                    // Queued rather than run now because the overlay has no handle yet;
                    // OverlayForm_Shown drains the queue.
                    this.Actions.Enqueue(() =>
                    {
                        this.UpdateOverlayFormPosition();
                        if (!string.IsNullOrEmpty(this.ThemeName))
                        {
                            ThemeResolutionService.ApplyThemeToControlTree(this.Form, this.ThemeName);
                        }
                    });

                    // Blocks this background thread in the overlay form's message loop until that
                    // form closes.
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

        private void OverlayForm_Load(object sender, EventArgs e)
        {
            SplashScreen.BaseSplashManager.OnFormLoad(this.Form);
        }

        /// <summary>
        /// Creates the form instance
        /// </summary>
        protected virtual RadFlyoutForm CreateFlyoutContentForm()
        {
            return new RadFlyoutForm();
        }

        private void OverlayForm_Shown(object sender, EventArgs e)
        {
            this.FlyoutForm.FormBorderStyle = FormBorderStyle.None;
            this.FlyoutForm.StartPosition = FormStartPosition.CenterParent;
            this.FlyoutForm.Owner = this.Form;

            this.FlyoutForm.Controls.Add(this.flyoutContent);
            if (!string.IsNullOrEmpty(this.ThemeName))
            {
                this.Form.ThemeName = this.ThemeName;
                this.FlyoutForm.ThemeName = this.ThemeName;
                ThemeResolutionService.ApplyThemeToControlTree(this.FlyoutForm, this.ThemeName);
            }

            // The content sits inside a BorderWidth margin on every side. With border 2 and
            // content 200x100, the content goes to (2,2) and ClientSize becomes 204x104.
            int border = this.FlyoutForm.BorderWidth;
            this.flyoutContent.Location = new Point(border, border);
            this.FlyoutForm.ClientSize = new Size(this.flyoutContent.Size.Width + border * 2, this.flyoutContent.Size.Height + border * 2);

            // Unhooked here so that a later Load or Shown of the same overlay does not add the
            // content or open the flyout a second time.
            this.DetachFormEvents(this.Form);

            this.Actions.Enqueue(() =>
            {
                this.Form.TopMost = this.associatedControlForm.TopMost;

                HandleRef parentRef = new HandleRef(this.associatedControlForm, this.associatedControlForm.Handle);
                HandleRef windowRef = new HandleRef(this.Form, this.Form.Handle);
                // Makes the associated control's form the overlay's owner window through
                // GWL_HWNDPARENT, after copying its TopMost.
                NativeMethods.SetWindowLong(windowRef, NativeMethods.GWL_HWNDPARENT, parentRef);
            });

            // Runs every queued action, including any that ExecuteAction queued before the handle
            // existed. The overlay lives on this thread, so each Invoke runs synchronously, in
            // queue order.
            while (this.Actions.Count > 0)
            {
                this.Form.Invoke(this.Actions.Dequeue());
            }

            SplashScreen.BaseSplashManager.OnFormShown(this.Form);

            // Blocks inside this Shown handler until the flyout closes.
            this.FlyoutForm.ShowDialog();
        }

        /// <summary>
        /// Attach the load and shown events
        /// </summary>
        protected virtual void AttachFormEvents(Form form)
        {
            form.Load += new EventHandler(this.OverlayForm_Load);
            form.Shown += new EventHandler(this.OverlayForm_Shown);
        }

        /// <summary>
        /// Detach the load and shown events
        /// </summary>
        protected virtual void DetachFormEvents(Form form)
        {
            form.Load -= new EventHandler(this.OverlayForm_Load);
            form.Shown -= new EventHandler(this.OverlayForm_Shown);
        }

        /// <summary>
        /// Updates the Flyout Screen
        /// </summary>
        protected override Action CreateUpdateAction(Point location, Rectangle rect)
        {
            return () =>
            {
                // Example: an overlay at Left 100 that is 500 wide, with a 300-wide flyout, gives
                // widthDiff 200 and flyout X 200. A flyout wider than the overlay keeps X at the
                // overlay's left edge; the same applies vertically.
                this.Form.Location = location;
                this.Form.Size = rect.Size;

                Point p = new Point();
                p.X = this.Form.Left;
                int widthDiff = this.Form.Width - this.flyoutForm.Width;
                if (widthDiff > 0)
                {
                    p.X += widthDiff / 2;
                }
                p.Y = this.Form.Top;
                int heightDiff = this.Form.Height - this.flyoutForm.Height;
                if (heightDiff > 0)
                {
                    p.Y += heightDiff / 2;
                }
                this.flyoutForm.Location = p;

                // A zero or negative size hides the overlay rather than showing an empty window.
                if (this.Form.Width <= 0 || this.Form.Height <= 0)
                {
                    this.Form.Hide();
                }
                else
                {
                    this.Form.Show();
                }
            };
        }

        /// <summary>
        /// Closes the overlay instance
        /// </summary>
        public override void Close()
        {
            if (this.flyoutForm != null)
            {
                // Marshalled to the flyout's own thread. Removing the content first keeps it out
                // of the form's Dispose, so the same control can still be passed to
                // OnFlyoutClosed.
                this.flyoutForm.Invoke(new Action(() =>
                {
                    if (this.flyoutContent != null)
                    {
                        this.flyoutForm.Controls.Remove(this.flyoutContent);
                    }
                    this.flyoutForm.Close();
                    this.flyoutForm.Dispose();
                }));

                this.flyoutForm = null;
            }

            base.Close();

            RadFlyoutManager.OnFlyoutClosed(this.flyoutContent);
            this.flyoutContent = null;
        }
    }
}
