/*
 * Represents the navigation view's header as a plain text fragment in the UI Automation tree. Its
 * name and automation id come from the header element's text, and its screen bounds come from the
 * hosting RadNavigationView. It sits between the hamburger button (previous sibling) and the first
 * navigation item (next sibling), with the hosting control's provider as its parent and root. It
 * offers no control patterns and cannot take focus.
 */
using System;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using System.Windows.Forms;

namespace Telerik.WinControls.UIAutomation.NavigationView
{
    using System.Drawing;

    internal class NavigationViewHeaderElementUIAutomationProvider : IRawElementProviderFragment
    {
        internal UI.RadNavigationView parent;

        internal UI.NavigationViewHeaderElement owner;

        public NavigationViewHeaderElementUIAutomationProvider(UI.NavigationViewHeaderElement _owner)
        {
            if (_owner == null)
            {
                throw new ArgumentNullException("_owner");
            }

            this.owner = _owner;

            // The host control is found through the element's parent's element tree. If the header
            // has no parent element at construction, parent stays null and FragmentRoot returns
            // null.
            this.parent = this.owner.Parent != null ? this.owner.Parent.ElementTree.Control as UI.RadNavigationView : null;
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

        public System.Windows.Rect BoundingRectangle
        {
            get
            {
                var rect = new Rectangle();
                // The screen conversion runs on the control's UI thread through Invoke. The
                // rectangle is read from the view's current HeaderElement, not from owner, and is
                // then copied into a WPF Rect.
                this.parent.Invoke(
                    new MethodInvoker(
                        () => rect = this.parent.RectangleToScreen(
                            this.parent.NavigationViewElement.HeaderElement.ControlBoundingRectangle)));

                return new System.Windows.Rect(rect.X, rect.Y, rect.Width, rect.Height);
            }
        }

        public IRawElementProviderFragmentRoot FragmentRoot
        {
            get
            {
                if (this.parent == null) { return null; }
                return this.parent.UIAutomationProvider;
            }
        }

        public IRawElementProviderSimple[] GetEmbeddedFragmentRoots()
        {
            return null;
        }

        public object GetPatternProvider(int _patternId)
        {
            return null;
        }

        public object GetPropertyValue(int _propertyId)
        {
            if (_propertyId == AutomationElementIdentifiers.AutomationIdProperty.Id)
            {
                // For example, header text "Inbox" gives the automation id "Inbox_header".
                return this.owner.Text + "_header";
            }

            if (_propertyId == AutomationElementIdentifiers.NameProperty.Id)
            {
                return this.owner.Text;
            }

            if (_propertyId == AutomationElementIdentifiers.LocalizedControlTypeProperty.Id)
            {
                return "text";
            }

            if (_propertyId == AutomationElementIdentifiers.ControlTypeProperty.Id)
            {
                return ControlType.Text.Id;
            }

            if (_propertyId == AutomationElementIdentifiers.IsControlElementProperty.Id)
            {
                return true;
            }

            if (_propertyId == AutomationElementIdentifiers.IsContentElementProperty.Id)
            {
                return false;
            }
            if (_propertyId == AutomationElementIdentifiers.ClassNameProperty.Id)
            {
                return this.owner.GetType().ToString();
            }
            if (_propertyId == AutomationElementIdentifiers.IsEnabledProperty.Id)
            {
                return this.owner.Enabled;
            }

            return null;
        }

        public int[] GetRuntimeId()
        {
            // The id pairs the constant 3 with the element's hash code, so it matches across calls
            // only for the same header element instance.
            return new int[] { 3, this.owner.GetHashCode() };
        }

        public IRawElementProviderFragment Navigate(NavigateDirection _direction)
        {
            switch (_direction)
            {
                case NavigateDirection.Parent:
                    return this.parent.UIAutomationProvider;
                case NavigateDirection.NextSibling:
                    // The next sibling is a new provider for the first entry in the view element's
                    // Items. With no items the switch breaks and null is returned.
                    if (this.parent.ViewElement.Items.Count > 0)
                    {
                        return new NavigationViewItemUIAutomationProvider(
                            this.parent,
                            (UI.RadPageViewNavigationViewItem)this.parent.ViewElement.Items[0]);
                    }
                    break;
                case NavigateDirection.PreviousSibling:
                    // A new hamburger button provider is built on every call. FirstChild,
                    // LastChild and any other direction fall through to null, so the header
                    // reports no children.
                    return new NavigationViewHamburgerButtonUIAutomationProvider(
                        this.parent,
                        this.parent.NavigationViewElement.HamburgerButton);
            }
            return null;
        }

        public void SetFocus()
        {
            // Any focus request from an automation client fails with InvalidOperationException.
            throw new InvalidOperationException("owner");
        }
    }
}
