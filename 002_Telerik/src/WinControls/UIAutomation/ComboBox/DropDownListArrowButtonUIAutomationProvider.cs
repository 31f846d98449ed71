/*
 * Exposes the drop-down arrow button of a list control to UI Automation as a plain button with the
 * Invoke pattern. The constructor subscribes to the owner's Click event and Disconnect removes
 * that subscription, so each click raises the Invoked event for clients while the provider is
 * connected. Property queries return fixed values for name, control type and focusability, and
 * take the id and help text from the owner's accessibility settings. Any property not matched here
 * is passed to the base provider.
 */
using System;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using System.Windows;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.ComboBox
{
    internal class DropDownListArrowButtonUIAutomationProvider : RadElementBaseUIAutomationProvider<RadArrowButtonElement>
    {
        public DropDownListArrowButtonUIAutomationProvider(IRadRawElementProviderFragment parent, RadArrowButtonElement owner)
            : base(parent, owner)
        {
            // The owner's Click event holds a delegate to this provider until Disconnect removes
            // it.
            this.Owner.Click += new EventHandler(this.Owner_Click);
        }

        public override void Disconnect()
        {
            // A new delegate for the same method on the same instance equals the one added in the
            // constructor, so this removal detaches that handler.
            this.Owner.Click -= new EventHandler(this.Owner_Click);
            base.Disconnect();
        }

        public override object GetPatternProvider(int patternId)
        {
            if (patternId == InvokePatternIdentifiers.Pattern.Id)
            {
                // A new invoke provider wrapping this provider is created on every request; none
                // is cached.
                return new ArrowButtonInvokeProvider(this);
            }

            return base.GetPatternProvider(patternId);
        }

        public override object GetPropertyValue(int propertyId)
        {
            if (propertyId == AutomationElementIdentifiers.AutomationIdProperty.Id)
            {
                // A non-empty AccessibleName takes precedence over the fixed id "DropDownButton".
                if (!string.IsNullOrEmpty(this.Owner.AccessibleName))
                {
                    return this.Owner.AccessibleName;
                }

                return "DropDownButton";
            }

            if (propertyId == AutomationElementIdentifiers.BoundingRectangleProperty.Id)
            {
                return this.BoundingRectangle;
            }

            if (propertyId == AutomationElementIdentifiers.ControlTypeProperty.Id)
            {
                return ControlType.Button.Id;
            }

            if (propertyId == AutomationElementIdentifiers.LocalizedControlTypeProperty.Id)
            {
                return "button";
            }

            if (propertyId == AutomationElementIdentifiers.HelpTextProperty.Id)
            {
                return this.Owner.AccessibleDescription;
            }

            if (propertyId == AutomationElementIdentifiers.IsContentElementProperty.Id)
            {
                return true;
            }

            if (propertyId == AutomationElementIdentifiers.IsControlElementProperty.Id)
            {
                return true;
            }

            if (propertyId == AutomationElementIdentifiers.IsKeyboardFocusableProperty.Id)
            {
                // The button is reported as not focusable, which matches SetFocus below throwing.
                return false;
            }

            if (propertyId == AutomationElementIdentifiers.LabeledByProperty.Id)
            {
                return null;
            }

            if (propertyId == AutomationElementIdentifiers.NameProperty.Id)
            {
                return "Open";
            }

            if (propertyId == AutomationElementIdentifiers.ClickablePointProperty.Id)
            {
                // The clickable point is the centre of the bounding rectangle: X=10, Y=20,
                // Width=30, Height=8 gives (25, 24). An empty rectangle skips the remaining checks
                // and goes to the base provider.
                if (this.BoundingRectangle != Rect.Empty)
                {
                    return new Point(this.BoundingRectangle.X + this.BoundingRectangle.Width / 2, this.BoundingRectangle.Y + this.BoundingRectangle.Height / 2);
                }
            }

            if (propertyId == AutomationElementIdentifiers.IsInvokePatternAvailableProperty.Id)
            {
                return true;
            }

            return base.GetPropertyValue(propertyId);
        }

        public override void SetFocus()
        {
            throw new InvalidOperationException("The button cannot be focused.");
        }

        private void Owner_Click(object sender, EventArgs e)
        {
            // Raised on each Click of the owner while the handler is attached.
            AutomationInteropProvider.RaiseAutomationEvent(InvokePattern.InvokedEvent, this, new AutomationEventArgs(InvokePattern.InvokedEvent));
        }
    }
}
