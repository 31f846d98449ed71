using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Automation.Text;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.ComboBox
{
    /// <summary>
    /// This class is used to expose UIAutomation members of the <see cref="RadDropDownListEditableAreaElement"/> class.
    /// </summary>
    internal class RadDropDownListTextElementUIAutomationProvider : RadElementBaseUIAutomationProvider<RadDropDownListEditableAreaElement>
    {
        /// <summary>
        /// These fields keep the parent and owner that were also handed to the base constructor.
        /// </summary>
        private readonly IRadRawElementProviderFragment parent;
        private readonly RadDropDownListEditableAreaElement owner;

        /// <summary>
        /// Initializes a new instance of the <see cref="RadDropDownListTextElementUIAutomationProvider"/> class.
        /// </summary>
        /// <param name="parent">The parent of the provider.</param>
        /// <param name="owner">The element that the provider wraps.</param>
        public RadDropDownListTextElementUIAutomationProvider(IRadRawElementProviderFragment parent, RadDropDownListEditableAreaElement owner)
            : base(parent, owner)
        {
            this.parent = parent;
            this.owner = owner;
        }

        /// <summary>
        /// This method gets a property value by a specified property identifier.
        /// </summary>
        /// <param name="propertyId">The property identifier.</param>
        /// <returns>
        /// The value of the specified property.
        /// </returns>
        public override object GetPropertyValue(int propertyId)
        {
            if (propertyId == AutomationElementIdentifiers.AutomationIdProperty.Id)
            {
                return "dropDownTextElement";
            }

            if (propertyId == AutomationElementIdentifiers.BoundingRectangleProperty.Id)
            {
                return this.BoundingRectangle;
            }

            if (propertyId == AutomationElementIdentifiers.ControlTypeProperty.Id)
            {
                return ControlType.Text.Id;
            }

            if (propertyId == AutomationElementIdentifiers.LocalizedControlTypeProperty.Id)
            {
                // The localized type is built from the enum name in lower case, which gives
                // "text".
                return AutomationControlType.Text.ToString().ToLower();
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
                return false;
            }

            if (propertyId == AutomationElementIdentifiers.LabeledByProperty.Id)
            {
                // A null LabeledBy means no label element is reported for this text part.
                return null;
            }

            if (propertyId == AutomationElementIdentifiers.NameProperty.Id)
            {
                // The name follows the current text, so it changes whenever the shown text
                // changes.
                return this.Owner.Text;
            }

            return base.GetPropertyValue(propertyId);
        }

        /// <summary>
        /// Only parent and sibling moves are answered here; the text element has no children, so
        /// FirstChild and LastChild return null.
        /// </summary>
        public override IRawElementProviderFragment Navigate(NavigateDirection direction)
        {
            switch (direction)
            {
                case NavigateDirection.Parent:
                    return this.Parent;

                case NavigateDirection.NextSibling:
                    // Sibling order is decided by the parent drop-down provider, which places the
                    // arrow button after this element.
                    return this.Parent.NavigateNextSibling(this);

                case NavigateDirection.PreviousSibling:
                    return this.Parent.NavigatePreviousSibling(this);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Sets the keyboard focus to the <see cref="RadDropDownListEditableAreaElement"/> element.
        /// </summary>
        /// <exception cref="InvalidOperationException">Thrown if this method is called due to the fact that the combo box text element cannot be focused.</exception>
        public override void SetFocus()
        {
            // The text element never takes keyboard focus; focus goes to the drop-down control
            // itself.
            throw new InvalidOperationException("The text element cannot be focused.");
        }
    }
}
