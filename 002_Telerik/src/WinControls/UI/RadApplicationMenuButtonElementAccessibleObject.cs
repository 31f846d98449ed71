/*
 * Presents an application menu button to Windows Forms accessibility as a menu button whose name
 * is its fixed description. Its children form one flat list: the base children first, then the
 * drop-down's right-column items, then its button items. GetChildCount and GetChild share this
 * order, so a flat index falls into the three ranges in turn.
 */
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadApplicationMenuButtonElementAccessibleObject : RadDropDownButtonElementAccessibleObject
    {
        public RadApplicationMenuButtonElementAccessibleObject(RadApplicationMenuButtonElement owner, string name)
            : base(owner, name)
        {
        }

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.ButtonMenu;
            }
        }

        public override string Name
        {
            get
            {
                // The getter ignores any name set through the setter and reports the description
                // text; the setter still stores the value in the base.
                return Description;
            }
            set
            {
                base.Name = value;
            }
        }
        public override string Description
        {
            get
            {
                return "Application Menu";
            }
        }

        public override int GetChildCount()
        {
            RadApplicationMenuButtonElement owner = this.OwnerElement as RadApplicationMenuButtonElement;
            // The drop-down is cast to the application menu drop-down type to reach its
            // right-column and button item collections.
            RadApplicationMenuDropDown popup = owner.DropDownMenu as RadApplicationMenuDropDown;

            return base.GetChildCount() + popup.RightColumnItems.Count + popup.ButtonItems.Count;
        }

        public override AccessibleObject GetChild(int index)
        {
            RadApplicationMenuButtonElement owner = this.OwnerElement as RadApplicationMenuButtonElement;
            RadApplicationMenuDropDown popup = owner.DropDownMenu as RadApplicationMenuDropDown;

            int count = base.GetChildCount();
            if (index < count)
            {
                return base.GetChild(index);
            }

            // Example: with 3 base children and 2 right-column items, index 4 becomes 1 here and
            // picks the second right-column item, while index 5 becomes 2, then 0 below, and picks
            // the first button item.
            index -= count;

            count = popup.RightColumnItems.Count;
            if (index < count)
            {
                RadMenuItemBase item = popup.RightColumnItems[index] as RadMenuItemBase;
                return item.AccessibleObject;
            }

            index -= count;

            RadMenuItemBase button = popup.ButtonItems[index] as RadMenuItemBase;
            return button.AccessibleObject;
        }
    }
}
