/*
 * Acts as the UI Automation root for RadNavigationView, presented as a tab control whose children
 * are the hamburger button, the header element and the strip items. It creates the child fragment
 * providers on demand for navigation, hit testing and focus. It also supplies selection,
 * expand/collapse and scroll pattern providers built over itself. Values that depend on the
 * control's UI state are read inside Owner.Invoke, and unhandled patterns and properties fall back
 * to RadControlBaseRootUIAutomationProvider.
 */
using System;
using System.Drawing;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using System.Windows.Automation.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using WRect = System.Windows.Rect;
using WPoint = System.Windows.Point;
using Telerik.WinControls.UIAutomation.NavigationView;

namespace Telerik.WinControls.UIAutomation.NavigationView
{
    internal class RadNavigationViewUIAutomationProvider : RadControlBaseRootUIAutomationProvider<RadNavigationView>
    {
        public RadNavigationViewUIAutomationProvider(RadNavigationView owner) : base(owner)
        {
        }

        /// <summary>
        /// Selection is reported as required whenever the view has at least one page, and single
        /// selection only.
        /// </summary>
        public bool IsSelectionRequired
        {
            get { return this.Owner.Pages.Count > 0; }
        }

        public bool CanSelectMultiple
        {
            get { return false; }
        }

        public override IRawElementProviderFragment ElementProviderFromPoint(double _x, double _y)
        {
            // All hit testing runs in one Invoke on the UI thread. The screen point is truncated
            // to int, so x 10.7 is tested as 10. The hamburger button is tried first, then the
            // header, then the strip items, and a point matching none of them returns null.
            IRawElementProviderFragment foundElementProvider = null;
            this.Owner.Invoke(new MethodInvoker(() =>
            {
                Rectangle ownerBounds = Owner.RectangleToScreen(this.Owner.NavigationViewElement.HamburgerButton.ControlBoundingRectangle);
                if(ownerBounds.Contains((int)_x,(int)_y))
                {
                    foundElementProvider= new NavigationViewHamburgerButtonUIAutomationProvider(this
                        .Owner,this.Owner.NavigationViewElement.HamburgerButton);
                    return;
                }
                ownerBounds = this.Owner.RectangleToScreen(this.Owner.NavigationViewElement.HeaderElement.ControlBoundingRectangle);
                if(ownerBounds.Contains((int)_x,(int)_y))
                {
                    foundElementProvider = new NavigationViewHeaderElementUIAutomationProvider(this.Owner.NavigationViewElement.HeaderElement);
                    return;
                }
                // The loop does not stop at a match, so where item rectangles overlap the last
                // matching item wins. Each item is cast to RadPageViewNavigationViewItem.
                foreach (RadPageViewItem item in this.Owner.ViewElement.Items)
                {
                    ownerBounds = Owner.RectangleToScreen(item.ControlBoundingRectangle);
                    if(ownerBounds.Contains((int)_x,(int)_y))
                    {
                        foundElementProvider = new NavigationViewItemUIAutomationProvider(this.Owner,(RadPageViewNavigationViewItem)item);
                    }
                }
            }));
            return foundElementProvider;
        }

        public override IRawElementProviderFragment GetFocus()
        {
            // The selected item is read on the UI thread and stands for the focused element; with
            // nothing selected, no focus is reported.
            RadPageViewItem item = null;
            this.Owner.Invoke(new MethodInvoker(() =>
            {
                item = this.Owner.NavigationViewElement.SelectedItem;
            }));
            if(item == null)
            {
                return null;
            }
            return new NavigationViewItemUIAutomationProvider(this.Owner, (RadPageViewNavigationViewItem)item);
        }

        public override object GetPatternProvider(int _patternId)
        {
            // Each request creates a fresh pattern provider over this root, and any other pattern
            // id goes to the base provider.
            if (_patternId == SelectionPattern.Pattern.Id)
            {
                return new RadNavigationViewSelectionProvider(this);
            }
            else if (_patternId == ExpandCollapsePattern.Pattern.Id)
            {
                return new RadNavigationViewExpandCollapseProvider(this);
            }
            else if (_patternId == ScrollPattern.Pattern.Id)
            {
                return new RadNavigationViewScrollProvider(this);
            }
            return base.GetPatternProvider(_patternId);
        }

        public override object GetPropertyValue(int _propertyId)
        {
            if (_propertyId == AutomationElementIdentifiers.AutomationIdProperty.Id)
            {
                // Name and AutomationId both come from the control's Name.
                return this.Owner.Name;
            }
            else if (_propertyId == AutomationElementIdentifiers.IsKeyboardFocusableProperty.Id)
            {
                // CanFocus is read through Invoke when called from another thread, and directly
                // otherwise.
                if (this.Owner.InvokeRequired)
                {
                    return this.Owner.Invoke(new Func<bool>(() => this.Owner.CanFocus));
                }
                else
                {
                    return this.Owner.CanFocus;
                }
            }
            else if (_propertyId == AutomationElementIdentifiers.NameProperty.Id)
            {
                return this.Owner.Name;
            }
            else if (_propertyId == AutomationElementIdentifiers.LabeledByProperty.Id)
            {
                // The control reports itself as its own label.
                return this;
            }
            else if (_propertyId == AutomationElementIdentifiers.ControlTypeProperty.Id)
            {
                return ControlType.Tab.Id;
            }
            else if (_propertyId == AutomationElementIdentifiers.LocalizedControlTypeProperty.Id)
            {
                return "tab";
            }
            else if (_propertyId == AutomationElementIdentifiers.IsContentElementProperty.Id)
            {
                return true;
            }
            else if (_propertyId == AutomationElementIdentifiers.IsControlElementProperty.Id)
            {
                return true;
            }
            else if (_propertyId == AutomationElementIdentifiers.OrientationProperty.Id)
            {
                return OrientationType.Horizontal;
            }
            else if (_propertyId == AutomationElementIdentifiers.ClassNameProperty.Id)
            {
                return this.Owner.GetType().ToString();
            }
            else if (_propertyId == AutomationElementIdentifiers.IsEnabledProperty.Id)
            {
                return this.Owner.Enabled;
            }
            else if (_propertyId == AutomationElementIdentifiers.HasKeyboardFocusProperty.Id)
            {
                // The control never reports keyboard focus itself; the focused element is found
                // through GetFocus as the selected item.
                return false;
            }
            else if (_propertyId == AutomationElementIdentifiers.IsSelectionPatternAvailableProperty.Id)
            {
                return true;
            }
            else if (_propertyId == AutomationElementIdentifiers.IsExpandCollapsePatternAvailableProperty.Id)
            {
                return true;
            }
            return base.GetPropertyValue(_propertyId);
        }

        public override IRawElementProviderFragment Navigate(NavigateDirection _direction)
        {
            switch (_direction)
            {
                // FirstChild is always the hamburger button, and LastChild is the final strip item
                // when there is one. Every other direction returns null.
                case NavigateDirection.FirstChild:
                    {
                        return new NavigationViewHamburgerButtonUIAutomationProvider(this.Owner, this.Owner.NavigationViewElement.HamburgerButton);
                    }                    
                case NavigateDirection.LastChild:
                    {
                        if (this.Owner.ViewElement.Items.Count > 0)
                        {
                            return new NavigationViewItemUIAutomationProvider(this.Owner, (RadPageViewNavigationViewItem)this.Owner.ViewElement.Items[this.Owner.ViewElement.Items.Count - 1]);
                        }                        
                    } break;
            }
            return null;
        }

        public override void SetFocus()
        {
            // This throws when the control cannot take focus; otherwise focus is left where it is.
            if(!this.Owner.CanFocus)
            {
                throw new InvalidOperationException("Owner");
            }
        }
    }
}
