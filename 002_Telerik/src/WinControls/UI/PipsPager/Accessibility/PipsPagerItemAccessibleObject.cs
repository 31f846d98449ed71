/*
 * Exposes a single pip of a pips pager to accessibility clients. It reports the pip's text as the
 * description, a name taken from the item's accessible name or built from its index, and its
 * on-screen bounds. Every property reads the wrapped item on each request, so the values follow
 * the item's current state.
 */
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.CodedUI;

namespace Telerik.WinControls.UI.PipsPager.Accessibility
{
    internal class PipsPagerItemAccessibleObject : RadItemAccessibleObject
    {
        private PipsPagerItem owner;

        public PipsPagerItemAccessibleObject(PipsPagerItem owner)
        {
            this.owner = owner;
        }

        public override AccessibleRole Role
        {
            [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                return AccessibleRole.None;
            }
        }

        public override string Description
        {
            get
            {
                return this.owner.Text;
            }
        }

        public override string Name
        {
            get
            {
                // The accessible name is used only when it is set and differs from the item text.
                // Otherwise the name is a label with the index, so a pip at index 2 with no name
                // of its own reads "Pip Index: 2".
                if (!string.IsNullOrEmpty(this.owner.AccessibleName) && this.owner.AccessibleName != this.owner.Text)
                {
                    return this.owner.AccessibleName;
                }
                return "Pip Index: " + this.owner.Index;
            }
        }

        public override Rectangle Bounds
        {
            get
            {
                // The item's location inside the control is converted to screen coordinates. This
                // needs the item to belong to an element tree hosted by a control.
                Control c = this.owner.ElementTree.Control;
                Rectangle r = this.owner.ControlBoundingRectangle;
                Point p = c.PointToScreen(r.Location);

                return new Rectangle(p, this.owner.Size);
            }
        }

        public override object Owner
        {
            get
            {
                return this.owner;
            }
        }
    }
}
