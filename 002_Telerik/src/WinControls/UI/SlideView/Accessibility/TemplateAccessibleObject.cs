/*
 * Exposes the slide view's template element to accessibility clients. The element's text serves as
 * the description. The name is the element's accessible name, or the fixed label "Template
 * Element" when none is set. Values are read from the wrapped element on each request.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.CodedUI;
using System.Drawing;

namespace Telerik.WinControls.UI.SlideView.Accessibility
{
    internal class TemplateAccessibleObject : RadItemAccessibleObject
    {
        private LightVisualElement owner;

        public TemplateAccessibleObject(LightVisualElement owner)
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
                if (!string.IsNullOrEmpty(this.owner.AccessibleName))
                {
                    return this.owner.AccessibleName;
                }
                return "Template Element";
            }
        }

        public override Rectangle Bounds
        {
            get
            {
                // The element's position inside the control is converted to screen coordinates and
                // paired with the element's own size. The element must belong to an element tree
                // hosted by a control.
                Control c = this.owner.ElementTree.Control;
                Rectangle r = this.owner.ControlBoundingRectangle;
                Point p = c.PointToScreen(r.Location);

                return new Rectangle(p, owner.Size);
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
