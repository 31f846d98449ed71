using System.Windows.Automation;
using System.Windows.Automation.Provider;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UIAutomation.List
{
    /// <summary>
    /// Provides automation support for the <see cref="DropDownPopupForm"/> control and elements
    /// </summary>
    internal class DropDownPopupFormAutomationProvider : BaseListControlUIAutomationProvider<DropDownPopupForm>
    {
        /// <summary>
        /// Default constructor that takes the <see cref="DropDownPopupForm"/> to provide automation support for
        /// </summary>
        /// <param name="owner"></param>
        public DropDownPopupFormAutomationProvider(DropDownPopupForm owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Gets the parent raw element provider.
        /// </summary>
        public override IRadRawElementProviderFragment Parent
        {
            get
            {
                // The popup's parent is the provider of the control hosting its drop-down list
                // element; if that control has no root automation support the popup has no parent.
                ISupportRootUIAutomation supportRootUIAutomation = this.Owner.OwnerDropDownListElement.ElementTree.Control as ISupportRootUIAutomation;
                if (supportRootUIAutomation == null)
                {
                    return null;
                }
                return supportRootUIAutomation.UIAutomationProvider;
            }
        }

        /// <summary>
        /// Gets the underlying list element of the popup form
        /// </summary>
        public override RadListElement ListElement
        {
            // The popup reuses the drop-down list element's own list, so items and scroll bars are
            // the same objects the drop-down owns.
            get { return this.Owner.OwnerDropDownListElement.ListElement; }
        }

        /// <summary>
        /// Retrieves property values of this element
        /// </summary>
        /// <param name="propertyId">The type of the property to retrieve</param>
        /// <returns>some value</returns>
        public override object GetPropertyValue(int propertyId)
        {
            if (propertyId == AutomationElementIdentifiers.AutomationIdProperty.Id ||
                propertyId == AutomationElementIdentifiers.NameProperty.Id)
            {
                // A fixed fallback keeps AutomationId and Name non-empty when the popup form has
                // no Name.
                return string.IsNullOrEmpty(this.Owner.Name) ? "dropDownPopup" : this.Owner.Name;
            }

            return base.GetPropertyValue(propertyId);
        }
    }
}
