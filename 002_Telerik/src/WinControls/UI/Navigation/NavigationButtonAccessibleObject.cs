/*
 * Exposes a navigation button element to accessibility clients as a push button. Its description
 * comes from the element's text and its name from the element's accessible name. The Pressed state
 * is added while the mouse is down on it, and bounds are reported in screen coordinates.
 */
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;

using Telerik.WinControls.CodedUI;

namespace Telerik.WinControls.UI.Navigation
{
    internal class NavigationButtonAccessibleObject : RadItemAccessibleObject
    {
        private NavigationButtonElement owner;

        public NavigationButtonAccessibleObject(NavigationButtonElement owner)
        {
            this.owner = owner;
        }

        public override AccessibleRole Role
        {
            [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get { return AccessibleRole.PushButton; }
        }

        public override string Description
        {
            get { return this.owner.Text; }
        }

        public override string Name
        {
            get { return this.owner.AccessibleName; }
        }

        public override Rectangle Bounds
        {
            get
            {
                Control control = this.owner.ElementTree.Control;
                Rectangle boundingRect = this.owner.ControlBoundingRectangle;
                // ControlBoundingRectangle is relative to the hosting control, so only its origin
                // is mapped to the screen, and the element's own Size is kept as the rectangle
                // size.
                Point screen = control.PointToScreen(boundingRect.Location);

                return new Rectangle(screen, this.owner.Size);
            }
        }

        public override AccessibleStates State
        {
            get
            {
                AccessibleStates state = base.State;
                // Pressed is added on top of whatever states the base reports, and only while the
                // mouse button is held on the element.
                if (this.owner.IsMouseDown)
                {
                    state |= AccessibleStates.Pressed;
                }

                return state;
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
