/*
 * Serves as the UI Automation fragment root for a Rad text-box control. It reports the hosted
 * TextBoxItem, while the window handle, screen bounds, focus state and AutomationId come from the
 * outer control T. Each read of the handle, bounds or focus state is marshalled onto the control's
 * UI thread with Control.Invoke and blocks until it completes, so automation threads get values
 * computed on that thread. Subclasses only pass in the control and its RadTextBoxElement, and the
 * base provider receives that element's TextBoxItem.
 */
using System.Drawing;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.Edit
{
    internal abstract class RadTextBoxBaseUIAutomationProvider<T> : TextBoxItemUIAutomationProvider, IRadRawElementProviderFragmentRoot
        where T : RadControl
    {
        private T control;

        protected RadTextBoxBaseUIAutomationProvider(T control, RadTextBoxElement owner)
            : base(owner.TextBoxItem)
        {
            this.control = control;
        }

        public T Control
        {
            get
            {
                return this.control;
            }
        }

        public override IRawElementProviderFragmentRoot FragmentRoot
        {
            get
            {
                return this;
            }
        }

        public override IRawElementProviderSimple HostRawElementProvider
        {
            get
            {
                // The handle is read inside Invoke because Control.Handle belongs to the thread
                // that owns the control, and the host provider is then built from that handle.
                System.IntPtr handle = System.IntPtr.Zero;
                ((Control)this.Control).Invoke((MethodInvoker)(() =>
                {
                    handle = ((Control)this.Control).Handle;
                }));

                return AutomationInteropProvider.HostProviderFromHandle(handle);
            }
        }

        public override System.Windows.Rect BoundingRectangle
        {
            get
            {
                Rectangle screenRect = Rectangle.Empty;
                ((Control)this.Control).Invoke((System.Action)(() =>
                {
                    // Owner's Bounds are relative to its parent, so they are converted to screen
                    // coordinates through the parent; with no parent, the raw Bounds are returned
                    // as they stand.
                    var rect = this.Owner.Parent == null ? this.Owner.Bounds : this.Owner.Parent.RectangleToScreen(this.Owner.Bounds);
                    screenRect = rect;
                }));

                return new System.Windows.Rect(screenRect.X, screenRect.Y, screenRect.Width, screenRect.Height);
            }
        }

        public override int[] GetRuntimeId()
        {
            System.IntPtr handle = System.IntPtr.Zero;
            ((Control)this.Control).Invoke((MethodInvoker)(() =>
            {
                handle = ((Control)this.Control).Handle;
            }));

            // The id combines a fixed first entry of 3, the control's window handle cast to int,
            // and this provider's hash code, so two providers on the same control differ only by
            // hash.
            return new[] { 3, (int)handle, this.GetHashCode() };
        }

        public virtual IRawElementProviderFragment ElementProviderFromPoint(double x, double y)
        {
            return this;
        }

        public override object GetPropertyValue(int propertyId)
        {
            if (propertyId == AutomationElementIdentifiers.AutomationIdProperty.Id)
            {
                return ((Control)this.Control).Name;
            }

            return base.GetPropertyValue(propertyId);
        }

        public override void SetFocus()
        {
            ((Control)this.Control).Invoke((System.Action)(() => this.Owner.Focus()));
        }

        /// <summary>
        /// Returns this provider when focus lies anywhere inside the control, and null otherwise.
        /// </summary>
        public virtual IRawElementProviderFragment GetFocus()
        {
            IRawElementProviderFragment focus = null;
            ((Control)this.Control).Invoke((System.Action)(() =>
            {
                if (((Control)this.Control).ContainsFocus)
                {
                    focus = this;
                }
            }));

            return focus;
        }
    }
}
