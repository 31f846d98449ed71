/*
 * Represents a single button item as a UI Automation element of button type that is reached
 * through its parent fragment and cannot take keyboard focus. It subscribes to the item's Click at
 * construction and unsubscribes in Disconnect. Each click, from the user or from the Invoke
 * pattern, becomes an InvokePattern.InvokedEvent. Invoke requests go through a new
 * ButtonItemInvokeProvider that runs InvokeAction, which by default calls PerformClick on the
 * item.
 */
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.Button
{
    /// <summary>
    /// UI automation provider for ButtonItem.
    /// </summary>
    internal class ButtonItemUIAutomationProvider : RadElementBaseUIAutomationProvider<RadButtonItem>
    {
        public ButtonItemUIAutomationProvider(IRadRawElementProviderFragment parent, RadButtonItem buttonItem)
            : base(parent, buttonItem)
        {
            // The item's Click event keeps a reference to this provider until Disconnect removes
            // the handler.
            Owner.Click += ButtonItem_Click;
        }

        public override void Disconnect()
        {
            this.Owner.Click -= ButtonItem_Click;
            base.Disconnect();
        }

        public override object GetPatternProvider(int patternId)
        {
            if (patternId == InvokePatternIdentifiers.Pattern.Id)
            {
                // A new pattern object is returned on each request. It holds only a reference back
                // to this provider, so it uses whatever InvokeAction returns at the time of the
                // call.
                return new ButtonItemInvokeProvider(this);
            }
            else
            {
                return base.GetPatternProvider(patternId);
            }
        }

        /// <summary>
        /// Virtual so a derived provider can change what Invoke does. Each read builds a new
        /// delegate that clicks the owner item.
        /// </summary>
        public virtual Action InvokeAction
        {
            get
            {
                return new Action(() =>
                {
                    Owner.PerformClick();
                });
            }
        }

        public override object GetPropertyValue(int propertyId)
        {
            if (propertyId == AutomationElementIdentifiers.AutomationIdProperty.Id)
            {
                // Falls back to the fixed text ButtonItem when the accessible name is null, empty
                // or whitespace.
                return string.IsNullOrWhiteSpace(Owner.AccessibleName) ? "ButtonItem" : Owner.AccessibleName;
            }
            else if (propertyId == AutomationElementIdentifiers.BoundingRectangleProperty.Id)
            {
                return BoundingRectangle;
            }
            else if (propertyId == AutomationElementIdentifiers.ControlTypeProperty.Id)
            {
                return ControlType.Button.Id;
            }
            else if (propertyId == AutomationElementIdentifiers.LocalizedControlTypeProperty.Id)
            {
                return "button";
            }
            else if (propertyId == AutomationElementIdentifiers.HelpTextProperty.Id)
            {
                return Owner.AccessibleDescription;
            }
            else if (propertyId == AutomationElementIdentifiers.IsContentElementProperty.Id)
            {
                return true;
            }
            else if (propertyId == AutomationElementIdentifiers.IsControlElementProperty.Id)
            {
                return true;
            }
            else if (propertyId == AutomationElementIdentifiers.IsKeyboardFocusableProperty.Id)
            {
                return false;
            }
            else if (propertyId == AutomationElementIdentifiers.NameProperty.Id)
            {
                // Uses the item's Text, or the fixed text ButtonItem when the text is null, empty
                // or whitespace.
                return string.IsNullOrWhiteSpace(Owner.Text) ? "ButtonItem" : Owner.Text;
            }
            else if (propertyId == AutomationElementIdentifiers.ClickablePointProperty.Id)
            {
                // Centre of the bounding rectangle: for example, X 10, Y 20, width 40 and height
                // 30 give (30, 35). The result is null when the rectangle is Rect.Empty.
                return BoundingRectangle != Rect.Empty ? new Point(BoundingRectangle.X + (BoundingRectangle.Width / 2.0f), BoundingRectangle.Y + (BoundingRectangle.Height / 2.0f)) : (object)null;
            }
            else if (propertyId == AutomationElementIdentifiers.IsInvokePatternAvailableProperty.Id)
            {
                return true;
            }

            return base.GetPropertyValue(propertyId);
        }

        public override IRawElementProviderFragment Navigate(NavigateDirection direction)
        {
            switch (direction)
            {
                // Siblings are resolved by the parent fragment. First-child and last-child
                // requests fall to the default case and return null.
                case NavigateDirection.Parent:
                    return Parent;
                case NavigateDirection.NextSibling:
                    return Parent.NavigateNextSibling(this);
                case NavigateDirection.PreviousSibling:
                    return Parent.NavigatePreviousSibling(this);
                default:
                    return null;
            }
        }

        public override void SetFocus()
        {
            // Focus requests always throw, which matches the false value reported for
            // IsKeyboardFocusable.
            throw new InvalidOperationException("The button item cannot be focused.");
        }

        private void ButtonItem_Click(object sender, EventArgs e)
        {
            AutomationInteropProvider.RaiseAutomationEvent(
                 InvokePattern.InvokedEvent,
                 this,
                 new AutomationEventArgs(InvokePattern.InvokedEvent));
        }
    }
}
