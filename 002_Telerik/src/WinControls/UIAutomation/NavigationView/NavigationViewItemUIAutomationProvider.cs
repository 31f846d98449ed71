/*
 * Represents one item of the navigation view's strip as a UI Automation tab item. It is created by
 * the root provider for hit tests, focus and its last child, and by this class's own sibling
 * navigation. Siblings are found by the owner's position in ViewElement.Items, with the header
 * element standing before the first item. Reads of bounds and selection state, and the selection
 * done by SetFocus, are marshalled to the UI thread through the navigation view's Invoke.
 * Selection is offered for every item and expand/collapse only for items with sub pages, both
 * through providers tied to the root provider.
 */
using System;
using System.Drawing;
using Telerik.WinControls.UI;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using System.Windows.Forms;
using WRect = System.Windows.Rect;
using WPoint = System.Windows.Point;

namespace Telerik.WinControls.UIAutomation.NavigationView
{
    internal class NavigationViewItemUIAutomationProvider : IRawElementProviderFragment
    {
        internal RadNavigationView parent;
        internal RadPageViewNavigationViewItem owner;
        /// <summary>
        /// Both arguments must be non-null. An unloaded navigation view makes the constructor
        /// return before storing them, leaving both fields null, and FragmentRoot then reports no
        /// root.
        /// </summary>
        public NavigationViewItemUIAutomationProvider(RadNavigationView _parent, RadPageViewNavigationViewItem _owner)
        {
            if(_parent == null )
            {
                throw new ArgumentNullException("_parent");
            }
            if(_owner == null)
            {
                throw new ArgumentNullException("_owner");
            }
            if(!_parent.IsLoaded)
            {
                return;
            }
            this.parent = _parent;
            this.owner = _owner;
        }
        internal RadNavigationView Parent
        {
            get
            {
                return parent;
            }
        }
        internal RadPageViewNavigationViewItem Owner
        {
            get
            {
                return owner;
            }
        }
        #region IRawElementProviderFragment

        public System.Windows.Rect BoundingRectangle
        {
            get
            {
                // The same screen mapping as the hamburger button is used: the item's
                // control-relative rectangle is shifted by RectangleToScreen on the UI thread.
                Rectangle propertyRect = default(Rectangle);
                this.parent.Invoke(new MethodInvoker(() =>
                {
                    propertyRect = this.parent.RectangleToScreen(this.owner.ControlBoundingRectangle);
                }));
                return new System.Windows.Rect(propertyRect.X, propertyRect.Y, propertyRect.Width, propertyRect.Height);
            }
        }
        public IRawElementProviderFragmentRoot FragmentRoot
        {
            get 
            { 
                if(this.parent == null)
                {
                    return null;
                }
                return this.parent.UIAutomationProvider;
            }
        }

        public ProviderOptions ProviderOptions
        {
            get 
            {
                return ProviderOptions.ServerSideProvider; 
            }
        }

        public IRawElementProviderSimple HostRawElementProvider
        {
            get { return null; }
        }

        public IRawElementProviderFragment Navigate(NavigateDirection _direction)
        {
            switch (_direction)
            {
                case NavigateDirection.Parent:
                    {
                        return this.parent.UIAutomationProvider;
                    }
                case NavigateDirection.NextSibling:
                    {
                        // The index starts at -1 so an empty strip never yields a sibling, because
                        // with zero items the test -1 < -1 fails. With three items, an owner at
                        // index 1 gives item 2 and an owner at index 2 gives null. An owner
                        // missing from the list (index -1) gives item 0.
                        int owneritemIndex = -1;
                        if(this.parent.ViewElement.Items.Count>0)
                        {
                            owneritemIndex = this.parent.ViewElement.Items.IndexOf(owner);
                        }
                        if (owneritemIndex < this.parent.ViewElement.Items.Count - 1)
                        {
                                // Items are cast to RadPageViewNavigationViewItem, so a strip item
                                // of another type throws InvalidCastException.
                                return new NavigationViewItemUIAutomationProvider(this.parent, (RadPageViewNavigationViewItem)this.parent.ViewElement.Items[owneritemIndex + 1]);
                        }
                    } break;
                case NavigateDirection.PreviousSibling:
                    {
                        int owneritemIndex = -1;
                        if (this.parent.ViewElement.Items.Count > 0)
                        {
                            owneritemIndex = this.parent.ViewElement.Items.IndexOf(owner);
                        }
                        // An owner at index 2 gives item 1, and an owner at index 1 gives item 0.
                        if (owneritemIndex >= 1)
                        {
                            return new NavigationViewItemUIAutomationProvider(this.parent, (RadPageViewNavigationViewItem)this.parent.ViewElement.Items[owneritemIndex - 1]);
                        }
                        // The first item, an empty strip and an owner missing from the list all
                        // step back to the header element. This matches the hamburger button's
                        // NextSibling, so the order reads button, header, items.
                        if(owneritemIndex == -1 || owneritemIndex == 0)
                        {
                            return new NavigationViewHeaderElementUIAutomationProvider(this.parent.NavigationViewElement.HeaderElement);
                        }
                    } break;
            }
            return null;
        }

        public int[] GetRuntimeId()
        {
            return new int[]
            {
                AutomationInteropProvider.AppendRuntimeId,
                this.owner.GetHashCode()
            };
        }

        public IRawElementProviderSimple[] GetEmbeddedFragmentRoots()
        {
            return null;
        }

        public void SetFocus()
        {
            // Focusing means selecting: a selectable item is selected through
            // ViewElement.SelectItem on the UI thread. A non-selectable item is left unchanged and
            // no exception is thrown.
            if (this.owner.Selectable)
            {
                this.parent.Invoke(new MethodInvoker(() =>
                {
                    this.parent.ViewElement.SelectItem(owner);
                }));
            }
        }

        public object GetPatternProvider(int _patternId)
        {
            // Both pattern providers are tied to the root provider and the owning item rather than
            // to this fragment.
            if(_patternId == SelectionItemPatternIdentifiers.Pattern.Id)
            {
                return new NavigationViewItemSelectionProvider(this.parent.UIAutomationProvider, this.owner);
            }
            else if(_patternId == ExpandCollapsePattern.Pattern.Id &&
                this.owner.HasSubPages)
            {
                return new NavigationViewItemExpandCollapseProvider(this.parent.UIAutomationProvider, this.owner);
            }
            return null;
        }

        public object GetPropertyValue(int _propertyId)
        {
            if(_propertyId == AutomationElementIdentifiers.AutomationIdProperty.Id)
            {
                // The id is built from the item's page name: a page named Settings gives
                // "Settings_item". Items whose pages share a name also share this id.
                return this.owner.Page.Name + "_item";
            }
            else if(_propertyId == AutomationElementIdentifiers.NameProperty.Id)
            {
                return this.owner.Text;
            }
            else if(_propertyId == AutomationElementIdentifiers.ClickablePointProperty.Id)
            {
                // The clickable point is the centre of the screen bounds in floating point: bounds
                // (100,200,50,20) give (125,210). Each BoundingRectangle read marshals to the UI
                // thread again.
                WRect ownerBounds = this.BoundingRectangle;
                return new WPoint(this.BoundingRectangle.X + this.BoundingRectangle.Width / 2,
                        this.BoundingRectangle.Y + this.BoundingRectangle.Height / 2);
            }
            else if(_propertyId == AutomationElementIdentifiers.LabeledByProperty.Id)
            {
                return null;
            }
            else if(_propertyId == AutomationElementIdentifiers.ControlTypeProperty.Id)
            {
                return ControlType.TabItem.Id;
            }
            else if(_propertyId == AutomationElementIdentifiers.LocalizedControlTypeProperty.Id)
            {
                return "tab item";
            }
            else if(_propertyId == AutomationElementIdentifiers.IsControlElementProperty.Id)
            {
                return true;
            }
            else if(_propertyId == AutomationElementIdentifiers.IsContentElementProperty.Id)
            {
                return true;
            }
            else if(_propertyId == AutomationElementIdentifiers.IsKeyboardFocusableProperty.Id)
            {
                return true;
            }
            else if(_propertyId == AutomationElementIdentifiers.ClassNameProperty.Id)
            {
                return this.owner.GetType().ToString();
            }
            else if(_propertyId == AutomationElementIdentifiers.IsEnabledProperty.Id)
            {
                return this.owner.Enabled;
            }
            else if(_propertyId == AutomationElementIdentifiers.HasKeyboardFocusProperty.Id)
            {
                // Keyboard focus is reported as the item's selection state, read on the UI thread,
                // in line with SetFocus selecting the item.
                bool hasFocus = false;
                this.parent.Invoke(new MethodInvoker(() =>
                {
                    hasFocus = this.owner.IsSelected;
                }));
                return hasFocus;
            }
            else if(_propertyId == AutomationElementIdentifiers.IsSelectionItemPatternAvailableProperty.Id)
            {
                return true;
            }
            return null;
        }
        #endregion
    }
}
