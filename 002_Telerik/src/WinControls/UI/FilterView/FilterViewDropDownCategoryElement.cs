/*
 * Offers single-value selection from a drop-down list and converts the selected item into one
 * filter descriptor. CreateItemsHolder builds a vertical stack panel, and CreateChildElements adds
 * the drop-down to it and hooks selection changes to notify the owner. CreateItems fills the list
 * with string values, storing null for null and DBNull entries. GetFilter maps a null selected
 * value to IsNull and any other to IsEqualTo, and ApplyFilter reverses that by selecting the
 * matching item. ClearFilter removes the selection, which makes IsFilterChanged false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.WinControls.Data;
using Telerik.WinControls.Layouts;
using System.ComponentModel;
using System.Windows.Forms;


namespace Telerik.WinControls.UI.FilterView
{
    /// <summary>
    ///  DropDown Category for RadFilterView control
    /// </summary>
    public class FilterViewDropDownCategoryElement : BaseFilterViewCategoryElement
    {
        /// <summary>
        /// Assigned only in CreateItemsHolder and used by CreateChildElements, so the holder must
        /// be created first.
        /// </summary>
        private StackLayoutPanel stackPanel;
        private RadDropDownListElement dropDownListElement;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public FilterViewDropDownCategoryElement()
            : this("DefaultName", "")
        {
        }

        public FilterViewDropDownCategoryElement(string propertyName, string displayName = "")
            : this(propertyName, typeof(String), displayName)
        {
        }

        public FilterViewDropDownCategoryElement(string propertyName, Type propertyType, string displayName = "")
            : base(propertyName, propertyType, displayName)
        {
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();

            this.dropDownListElement = this.CreateDropDownListElement();
            this.dropDownListElement.SelectedIndexChanged += DropDownListElement_SelectedIndexChanged;
            this.stackPanel.Children.Add(this.dropDownListElement);
        }

        /// <summary>
        /// Each selection change immediately notifies the owner and then raises ItemFilterChanged
        /// with no specific item.
        /// </summary>
        private void DropDownListElement_SelectedIndexChanged(object sender, Data.PositionChangedEventArgs e)
        {
            this.Owner.CategoryFilterChanged(this);
            this.ItemFilterChanged(null);
        }

        protected virtual RadDropDownListElement CreateDropDownListElement()
        {
            RadDropDownListElement ddl = new RadDropDownListElement();
            return ddl;
        }

        #region  Properties

        /// <summary>
        ///  Gets the drop down list control
        /// </summary>
        public virtual RadDropDownListElement DropDownListElement
        {
            get
            {
                return this.dropDownListElement;
            }
        }

        #endregion

        #region IFilterCategoryElement Members

        public override bool IsFilterChanged
        {
            // Any selected item, including the null entry, counts as a change.
            get { return this.DropDownListElement.SelectedItem != null; }
        }

        public override FilterDescriptor GetFilter()
        {
            if (!this.IsFilterChanged)
            {
                return null;
            }
            object selectedvValue = this.DropDownListElement.SelectedValue;
            FilterDescriptor descriptor;

            // The null entry built by CreateItems has a null value, so selecting it yields
            // PropertyName IsNull rather than an equality test.
            if (selectedvValue == null)
            {
                descriptor = new FilterDescriptor(this.PropertyName, FilterOperator.IsNull, null);
            }
            else
            {
                descriptor = new FilterDescriptor(this.PropertyName, FilterOperator.IsEqualTo, this.DropDownListElement.SelectedValue);
            }

            return descriptor;
        }

        public override bool ApplyFilter(FilterDescriptor filterDescriptor)
        {
            // Descriptors for another property are rejected without changing the selection.
            if (filterDescriptor.PropertyName != this.PropertyName)
            {
                return false;
            }

            bool result = false;
            if (filterDescriptor.Operator == FilterOperator.IsEqualTo)
            {
                this.DropDownListElement.SelectedValue = filterDescriptor.Value;
                // The selected value is read back after the assignment and compared with
                // object.Equals, so the method returns false whenever the drop-down did not end up
                // holding the requested value.
                result = object.Equals(this.DropDownListElement.SelectedValue, filterDescriptor.Value);
            }
            else if (filterDescriptor.Operator == FilterOperator.IsNull)
            {
                // Picks the first item with a null value; if none exists, SelectedItem is set to
                // null and the method returns false.
                var item = this.DropDownListElement.Items.FirstOrDefault(i => i.Value == null);
                result = item != null;
                this.DropDownListElement.SelectedItem = item;
            }

            // Operators other than IsEqualTo and IsNull leave the selection as it was and return
            // false.
            return result;
        }

        public override void ClearFilter()
        {
            this.DropDownListElement.SelectedItem = null;
        }

        public override void ClearItems()
        {
            this.DropDownListElement.Items.Clear();
        }

        public override void CreateItems(ICollection<object> values)
        {
            foreach (Object value in values)
            {
                string displayValue;
                Object valueItem;

                // Null and DBNull share one localized label and both store null, which GetFilter
                // turns into IsNull.
                if (value == null || value == DBNull.Value)
                {
                    displayValue = RadFilterViewLocalizationProvider.CurrentProvider.GetLocalizedString("TextCategoryNull");
                    valueItem = null;
                }
                else
                {
                    displayValue = Convert.ToString(value);
                    // An empty string gets its own localized label but keeps String.Empty as its
                    // value, so it filters with IsEqualTo rather than IsNull.
                    if (displayValue == String.Empty)
                    {
                        displayValue = RadFilterViewLocalizationProvider.CurrentProvider.GetLocalizedString("TextCategoryEmptyString");
                        valueItem = String.Empty;
                    }
                    else
                    {
                        // Values are stored as strings, so GetFilter's IsEqualTo compares against
                        // the text form of the original value.
                        valueItem = displayValue;
                    }
                }

                RadListDataItem item = new RadListDataItem(displayValue, valueItem);
                this.DropDownListElement.Items.Add(item);
            }
        }

        public override RadElement CreateItemsHolder()
        {
            this.stackPanel = new StackLayoutPanel();
            this.stackPanel.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.stackPanel.Margin = new Padding(4);
            return this.stackPanel;
        }

        #endregion
    }
}
