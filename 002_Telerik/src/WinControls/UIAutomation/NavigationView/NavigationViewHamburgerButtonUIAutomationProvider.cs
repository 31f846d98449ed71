/*
 * Exposes the navigation view's hamburger button to UI Automation as a fragment under the
 * control's root provider. The root provider hands it out as its first child and for hit tests.
 * Each query reads the live button and navigation view through the two fields stored by the
 * constructor. Bounds and the clickable point are computed on the UI thread through Invoke and
 * converted to screen coordinates. Invoking goes through
 * NavigationViewHamburgerButtonInvokeProvider, and the button's next sibling is the header
 * element's provider, so the tree order starts with the button and then the header.
 */
using System;
using System.Drawing;
using Telerik.WinControls.UI;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using System.Windows.Forms;

namespace Telerik.WinControls.UIAutomation.NavigationView
{
    internal class NavigationViewHamburgerButtonUIAutomationProvider : IRawElementProviderFragment
    {
        /// <summary>
        /// The navigation view hosting the button supplies the screen transform, the UI thread for
        /// Invoke and the root provider.
        /// </summary>
        internal RadNavigationView parent;
        internal RadButtonElement owner;
        /// <summary>
        /// Both arguments must be non-null. If the navigation view is not loaded yet, the
        /// constructor returns before storing them, so both fields stay null and FragmentRoot then
        /// reports no root.
        /// </summary>
        public NavigationViewHamburgerButtonUIAutomationProvider(RadNavigationView _parent,
            RadButtonElement _owner)
        {
            if(_parent == null)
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
        internal RadButtonElement Owner
        {
            get
            {
                return owner;
            }
        }
        #region IRawElementProviderFragment

        public IRawElementProviderFragmentRoot FragmentRoot
        {
            get
            {
                if(parent == null)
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
            get
            {
                return null;
            }
        }
        #endregion

        #region IRawElementProviderSimple
        public System.Windows.Rect BoundingRectangle
        {
            get
            {
                // UI Automation calls may arrive on a thread other than the UI thread, so the
                // bounds are read inside Invoke. ControlBoundingRectangle is relative to the
                // control and RectangleToScreen shifts it: for example, (10,20,200,40) on a
                // control whose client origin is at screen (100,50) becomes (110,70,200,40).
                Rectangle propertyRect = default(Rectangle);
                this.parent.Invoke(new MethodInvoker(() => 
                { 
                    propertyRect = this.parent.RectangleToScreen(this.owner.ControlBoundingRectangle);
                }));
                return new System.Windows.Rect(propertyRect.X, propertyRect.Y, propertyRect.Width, propertyRect.Height);
            }
        }

        public object GetPatternProvider(int _patternId)
        {
            // Only the Invoke pattern is offered, and each request creates a new invoke provider
            // wrapping this fragment.
            if(_patternId == InvokePattern.Pattern.Id)
            {
                return new NavigationViewHamburgerButtonInvokeProvider(this);
            }
            return null;
        }
       
        public object GetPropertyValue(int _propertyId)
        {
            if(_propertyId == AutomationElementIdentifiers.NameProperty.Id)
            {
                // The name is read from the navigation view's own HamburgerButton, not from the
                // owner field.
                return this.parent.NavigationViewElement.HamburgerButton.Text;
            }
            else if(_propertyId == AutomationElementIdentifiers.AutomationIdProperty.Id)
            {
                return "Hamburger_Button";
            }
            else if(_propertyId == AutomationElementIdentifiers.LocalizedControlTypeProperty.Id)
            {
                return "button";
            }
            else if(_propertyId == AutomationElementIdentifiers.ControlTypeProperty.Id)
            {
                return ControlType.Button.Id;
            }
            else if(_propertyId == AutomationElementIdentifiers.IsControlElementProperty.Id)
            {
                return true;
            }
            else if(_propertyId == AutomationElementIdentifiers.IsContentElementProperty.Id)
            {
                return false;
            }
            else if(_propertyId == AutomationElementIdentifiers.ClassNameProperty.Id)
            {
                return this.owner.GetType().ToString();
            }
            else if(_propertyId == AutomationElementIdentifiers.HelpTextProperty.Id)
            {
                // The owner's parent element is cast to RadPageViewNavigationViewElement, so this
                // throws InvalidCastException if the button sits under another element. A
                // collapsed pane gives "Expand the items pane" and an expanded one gives "Collapse
                // the items pane".
                return (((RadPageViewNavigationViewElement)this.owner.Parent).IsCollapsed ? "Expand" : "Collapse") + " the items pane";
            }
            else if(_propertyId == AutomationElementIdentifiers.IsInvokePatternAvailableProperty.Id)
            {
                return true;
            }
            else if(_propertyId == AutomationElementIdentifiers.ClickablePointProperty.Id)
            {
                Rectangle propertyRect = default(Rectangle);
                this.parent.Invoke(new MethodInvoker(() =>
                {
                    // The clickable point is taken from the centre of the button's own bounds.
                    // For example, button bounds (10,20,200,40) give
                    // the point (110,40), using integer division.
                    propertyRect = this.parent.RectangleToScreen(this.owner.ControlBoundingRectangle);
                }));
                System.Windows.Rect ownerRect = this.BoundingRectangle;
                return new System.Windows.Point(propertyRect.X + propertyRect.Width / 2,
                    propertyRect.Y + propertyRect.Height / 2);
            }
            else if(_propertyId == AutomationElementIdentifiers.IsEnabledProperty.Id)
            {
                return this.owner.Enabled;
            }
            return null;
        }

        public int[] GetRuntimeId()
        {
            // The id is appended to the host's runtime id and distinguished by the owner's hash
            // code, so every provider built over the same button reports the same id and UI
            // Automation treats them as one element.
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

        public IRawElementProviderFragment Navigate(NavigateDirection _direction)
        {
            // Parent is the navigation view's root provider, and NextSibling yields the header
            // element when there is one. PreviousSibling and the child directions return null, so
            // the button is the first child and has no children of its own.
            switch (_direction)
            {
                case NavigateDirection.Parent:
                    {
                        return parent.UIAutomationProvider;
                    } 
                case NavigateDirection.NextSibling:
                    {
                        if (this.parent.NavigationViewElement.HeaderElement != null)
                        {
                            return new NavigationViewHeaderElementUIAutomationProvider(this.parent.NavigationViewElement.HeaderElement);
                        }
                    } break;
            }
            return null;
        }

        public void SetFocus()
        {
            // GetPropertyValue has no case for IsKeyboardFocusable, so it returns null here and
            // the call throws InvalidOperationException; focus is never moved.
            if(this.GetPropertyValue(AutomationElementIdentifiers.IsKeyboardFocusableProperty.Id) == null ||
                (bool)this.GetPropertyValue(AutomationElementIdentifiers.IsKeyboardFocusableProperty.Id) == false)
            {
                throw new InvalidOperationException("owner");
            }
        }
        #endregion
    }
}
