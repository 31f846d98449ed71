/*
 * Exposes a slide view control to accessibility clients as its template element plus, when
 * navigation buttons are shown, the previous and next buttons. GetChildCount and GetChild share
 * one index layout. With buttons, index 0 is the previous button, 1 the template and 2 the next
 * button. Without buttons, GetChild returns the template for any index. Hit testing maps screen
 * points to elements of the control's tree and wraps buttons and the template in new accessible
 * objects. Any other point falls back to the base control behavior.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Telerik.WinControls.UI;
using System.Windows.Forms;
using Telerik.WinControls.UI.Navigation;

namespace Telerik.WinControls.UI.SlideView.Accessibility
{
    [ComVisible(true)]
    internal class RadSlideViewAccessibleObject : System.Windows.Forms.Control.ControlAccessibleObject
    {
        private RadSlideView slideView;
        public RadSlideViewAccessibleObject(RadSlideView slideView)
            : base(slideView)
        {
            this.slideView = slideView;
        }

        public override AccessibleRole Role
        {
            [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                return AccessibleRole.Default;
            }
        }

        public override string Name
        {
            [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                string name = "";
                // The parts are joined as they are. With no description, a control named
                // slideView1 and selected index 2, this reads "slideView1Selected Index: 2".
                name = base.Description + this.Owner.Name + "Selected Index: " + this.slideView.SelectedIndex;
                return name;
            }
            set
            {
                // Setting the accessible name renames the owning control itself.
                this.Owner.Name = value;
            }
        }

        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        public override int GetChildCount()
        {
            // One child, the template, when buttons are hidden; otherwise three.
            if (this.slideView.ButtonsVisibility == ButtonsVisibility.None)
            {
                return 1;
            }
            return 3;
        }

        public override AccessibleObject GetChild(int index)
        {
            // A new wrapper is created on each call, so repeated calls return distinct objects for
            // the same element.
            if (this.slideView.ButtonsVisibility == ButtonsVisibility.None || index == 1)
            {
                return new TemplateAccessibleObject(this.slideView.TemplateElement);
            }

            switch (index)
            {
                case 0:
                    return new NavigationButtonAccessibleObject(this.slideView.SlideViewElement.PreviousButton);
                case 2:
                    return new NavigationButtonAccessibleObject(this.slideView.SlideViewElement.NextButton);
            }

            // When buttons are shown, indexes other than 0, 1 and 2 return null.
            return null;
        }

        public override AccessibleObject HitTest(int x, int y)
        {
            // Screen coordinates are converted to client coordinates before the element tree is
            // queried.
            Point point = this.slideView.PointToClient(new Point(x, y));
            RadElement element = this.slideView.ElementTree.GetElementAtPoint(point);
            NavigationButtonElement nav = element as NavigationButtonElement;
            if (nav != null)
            {
                return new NavigationButtonAccessibleObject(nav);
            }

            // Only the template element itself matches. A point over one of its inner elements
            // falls through to the base hit test.
            if (element == this.slideView.TemplateElement)
            {
                return new TemplateAccessibleObject(element as LightVisualElement);
            }

            return base.HitTest(x, y);
        }
    }
}
