/*
 * Exposes a RadPipsPager to accessibility clients as a flat list of children: the pips, plus the
 * previous and next buttons at the two ends when buttons are not collapsed. The child count, child
 * lookup and hit test all read the pager's current element tree, and every call builds a new
 * wrapper object.
 */
namespace Telerik.WinControls.UI.PipsPager.Accessibility
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using Telerik.WinControls.UI.Navigation;

    [ComVisible(true)]
    class RadPipsPagerAccessibleObject : Control.ControlAccessibleObject
    {
        #region Private Data
        private RadPipsPager pipsPager;
        #endregion

        public RadPipsPagerAccessibleObject(RadPipsPager PipsPager) : base(PipsPager)
        {
            this.pipsPager = PipsPager;
        }

        public override AccessibleRole Role
        {
            [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                return AccessibleRole.Default;
            }
        }

        public override string Name
        {
            [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                // Joins Description, the owner control's Name and the selected index without
                // separators.
                return this.Description + this.Owner.Name + "Selected Index: " + this.pipsPager.SelectedIndex;
            }

            set
            {
                this.Owner.Name = value;
            }
        }

        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public override Int32 GetChildCount()
        {
            var count = this.pipsPager.PipsPagerElement.PipsContainer.Children.Count;

            // The buttons count as two extra children whenever ButtonsVisibility is not Collapsed,
            // even if a mode currently hides them. For example, 5 pips give 7 children.
            if (this.pipsPager.ButtonsVisibility != ButtonsVisibility.Collapsed)
            {
                return count + 2;
            }

            return count;
        }

        /// <summary>
        /// Retrieves the accessible child object at the specified index.
        /// </summary>
        public override AccessibleObject GetChild(int index)
        {
            if (this.pipsPager.ButtonsVisibility == ButtonsVisibility.Collapsed)
            {
                return new PipsPagerItemAccessibleObject(this.pipsPager.PipsPagerElement.PipsContainer[index]);
            }

            // With buttons, index 0 is the previous button, the last index is the next button, and
            // indexes in between map to pip index - 1. With 5 pips, index 3 is pip 2 and index 6
            // is the next button.
            var childrenCount = this.GetChildCount();

            if (index == 0)
            {
                return new NavigationButtonAccessibleObject(this.pipsPager.PipsPagerElement.PreviousButton);
            }
            else if (index == childrenCount - 1)
            {
                return new NavigationButtonAccessibleObject(this.pipsPager.PipsPagerElement.NextButton);
            }
            else
            {
                return new PipsPagerItemAccessibleObject(this.pipsPager.PipsPagerElement.PipsContainer[index - 1]);
            }
        }

        /// <summary>
        /// Retrieves the child object at the specified screen coordinates.
        /// </summary>
        /// <param name="x">Screen x-coordinate</param>
        /// <param name="y">Screen y-coordinate</param>
        /// <returns>The Accessible object at the specified coordinates</returns>
        public override AccessibleObject HitTest(int x, int y)
        {
            // Screen coordinates are converted to client coordinates before the element tree is
            // searched.
            Point pointInClientCoordinates = this.pipsPager.PointToClient(new Point(x, y));
            RadElement element = this.pipsPager.ElementTree.GetElementAtPoint(pointInClientCoordinates);

            NavigationButtonElement buttonElement = element as NavigationButtonElement;
            if (buttonElement != null)
            {
                return new NavigationButtonAccessibleObject(buttonElement);
            }

            PipsPagerItem pipsPagerItem = element as PipsPagerItem;
            if (pipsPagerItem != null)
            {
                return new PipsPagerItemAccessibleObject(pipsPagerItem);
            }

            // Anything other than a navigation button or a pip falls back to the base control's
            // hit test.
            return base.HitTest(x, y);
        }
    }
}
