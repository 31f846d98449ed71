// Stands in for application menu parts of Telerik UI for WinForms that the fragments name: separator element,
// drop-down button accessibility, the office navigation bar's options dialog (the page view is in Framework/Late).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>A thin line that separates neighbouring elements.</summary>
    public partial class SeparatorElement : LightVisualElement
    {
        public SeparatorElement()
        {
            this.MinSize = new Size(1, 1);
            this.DrawFill = true;
            this.BackColor = SystemColors.ControlDark;
        }
    }

    /// <summary>The dialog in which the office navigation bar's visible items and their order are chosen.</summary>
    public partial class OfficeNavigationBarOptionsDialog : Form { }

    public partial class RadMenuItemBase
    {
        private AccessibleObject accessibleObject;
        public AccessibleObject AccessibleObject { get { return this.accessibleObject ?? (this.accessibleObject = new CodedUI.RadItemAccessibleObject(this)); } }
    }


    public partial class RadApplicationMenuDropDown
    {
        private readonly RadItemOwnerCollection rightColumnItems = new RadItemOwnerCollection();
        private readonly RadItemOwnerCollection buttonItems = new RadItemOwnerCollection();
        public RadItemOwnerCollection RightColumnItems { get { return this.rightColumnItems; } }
        public RadItemOwnerCollection ButtonItems { get { return this.buttonItems; } }
    }

    public partial class RadDropDownButtonElementAccessibleObject : CodedUI.RadItemAccessibleObject
    {
        private readonly string name;
        public RadDropDownButtonElementAccessibleObject(RadItem owner, string name) : base(owner) { this.name = name; }
        public override string Name { get { return this.name; } set { base.Name = value; } }
        public override AccessibleRole Role { get { return AccessibleRole.ButtonDropDown; } }
    }
}
