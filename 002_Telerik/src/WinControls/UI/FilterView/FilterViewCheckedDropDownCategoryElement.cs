/*
 * Lets the user pick any number of values from a checked drop-down list and turns the checked
 * items into a filter descriptor. CreateItemsHolder builds a vertical stack panel.
 * CreateChildElements then adds the checked drop-down to it and subscribes to check changes, which
 * notify the owner and raise the item filter change. CreateItems stores every value as its string
 * form, or null for null and DBNull, so GetFilter and ApplyFilter work with string values.
 * GetFilter combines an IsNull descriptor for a checked null entry with an IsEqualTo or
 * IsContainedIn descriptor for the rest, and ApplyFilter reads that shape back to check the
 * matching items.
 */
using Telerik.WinControls.Data;
using Telerik.WinControls.Layouts;
using System.Collections.Generic;
using System.ComponentModel;
using System;
using System.Linq;
using System.Windows.Forms;


namespace Telerik.WinControls.UI.FilterView
{
    /// <summary>
    ///  DropDown Category for RadFilterView control
    /// </summary>
    public class FilterViewCheckedDropDownCategoryElement : BaseFilterViewCategoryElement
    {
        /// <summary>
        /// Assigned only in CreateItemsHolder; CreateChildElements adds the drop-down to it, so the
        /// holder must exist by then.
        /// </summary>
        private StackLayoutPanel stackPanel;
        private RadCheckedDropDownListElement checkedDropDownListElement;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public FilterViewCheckedDropDownCategoryElement()
            : this("DefaultName", "")
        {
        }

        public FilterViewCheckedDropDownCategoryElement(string propertyName, string displayName = "")
            : this(propertyName, typeof(String), displayName)
        {
        }

        public FilterViewCheckedDropDownCategoryElement(string propertyName, Type propertyType, string displayName = "")
            : base(propertyName, propertyType, displayName)
        {
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();

            this.checkedDropDownListElement = this.CreateCheckedDropDownListElement();
            this.checkedDropDownListElement.StretchHorizontally = true;
            // Every check or uncheck is reported at once, so the owner sees the new filter state
            // without any extra commit step.
            this.checkedDropDownListElement.ItemCheckedChanged += CheckedDropDownListElement_ItemCheckedChanged;
            this.stackPanel.Children.Add(this.checkedDropDownListElement);
        }

        private void CheckedDropDownListElement_ItemCheckedChanged(object sender, RadCheckedListDataItemEventArgs e)
        {
            // The owner is told first, then ItemFilterChanged runs with no specific item, since
            // the change comes from the list rather than from one filter item.
            this.Owner.CategoryFilterChanged(this);
            this.ItemFilterChanged(null);
        }

        protected virtual RadCheckedDropDownListElement CreateCheckedDropDownListElement()
        {
            RadCheckedDropDownListElement ddl = new RadCheckedDropDownListElement();
            return ddl;
        }

        #region  Properties

        /// <summary>
        ///  Gets the drop down list control
        /// </summary>
        public virtual RadCheckedDropDownListElement CheckedDropDownListElement
        {
            get
            {
                return this.checkedDropDownListElement;
            }
        }

        #endregion

        #region IFilterCategoryElement Members

        public override Boolean IsFilterChanged
        {
            // Any checked item counts as a change; with none checked, GetFilter returns null.
            get { return this.CheckedDropDownListElement.CheckedItems.Count > 0; }
        }

        public override FilterDescriptor GetFilter()
        {
            if (!this.IsFilterChanged)
            {
                return null;
            }

            // Null entries cannot go into an equality or contained-in value, so they are tracked
            // by a flag and expressed as a separate IsNull descriptor.
            bool hasNull = false;
            List<string> selectedValues = new List<string>();
            foreach (RadCheckedListDataItem item in this.CheckedDropDownListElement.CheckedItems)
            {
                if (item.Value == null)
                {
                    hasNull = true;
                }
                else
                {
                    string selectedValue = item.Value.ToString();
                    if (selectedValue != null)
                    {
                        selectedValues.Add(selectedValue);
                    }
                }
            }

            FilterDescriptor nullDescriptor = null;
            if (hasNull)
            {
                nullDescriptor = new FilterDescriptor(this.PropertyName, FilterOperator.IsNull, null);
            }
            FilterDescriptor valuesDescriptor = null;
            if (selectedValues.Count > 0)
            {
                valuesDescriptor = new FilterDescriptor();
                valuesDescriptor.PropertyName = this.PropertyName;
                // A single value uses IsEqualTo; two or more are joined with ", " into one
                // IsContainedIn string, e.g. "A" and "B" give "A, B".
                if (selectedValues.Count == 1)
                {
                    valuesDescriptor.Operator = FilterOperator.IsEqualTo;
                    valuesDescriptor.Value = selectedValues[0];
                }
                else
                {
                    valuesDescriptor.Operator = FilterOperator.IsContainedIn;
                    string values = String.Join(", ", selectedValues.ToArray<String>());
                    valuesDescriptor.Value = values;
                }
            }

            // Example: checked null, "A" and "B" yield an Or composite of PropertyName IsNull and
            // PropertyName IsContainedIn "A, B".
            if (valuesDescriptor != null && nullDescriptor != null)
            {
                CompositeFilterDescriptor descriptor = new CompositeFilterDescriptor();
                descriptor.PropertyName = this.PropertyName;
                descriptor.LogicalOperator = FilterLogicalOperator.Or;
                descriptor.FilterDescriptors.Add(nullDescriptor);
                descriptor.FilterDescriptors.Add(valuesDescriptor);
                return descriptor;
            }
            else if (valuesDescriptor != null)
            {
                return valuesDescriptor;
            }

            // Reached when only the null entry is checked, so the plain IsNull descriptor is
            // returned.
            return nullDescriptor;
        }

        private bool ValidateNullDescriptor(FilterDescriptor filterDescriptor)
        {
            // Accepts only a non-null, non-composite descriptor whose operator is IsNull.
            if (filterDescriptor == null || filterDescriptor is CompositeFilterDescriptor || filterDescriptor.Operator != FilterOperator.IsNull)
            {
                return false;
            }
            return true;
        }

        private bool ValidateValueDescriptor(FilterDescriptor filterDescriptor)
        {
            // Value descriptors must be plain, on this category's property, and use one of the two
            // operators GetFilter emits.
            if (filterDescriptor == null || filterDescriptor is CompositeFilterDescriptor || filterDescriptor.PropertyName != this.PropertyName)
            {
                return false;
            }

            if (filterDescriptor.Operator == FilterOperator.IsEqualTo || filterDescriptor.Operator == FilterOperator.IsContainedIn)
            {
                return true;
            }

            return false;
        }

        public override bool ApplyFilter(FilterDescriptor filterDescriptor)
        {
            bool hasNull = false;
            FilterDescriptor valueDescriptor = null;

            // A composite is scanned for its first IsNull part and its first valid value part;
            // later matches are ignored.
            CompositeFilterDescriptor compositeDescriptor = filterDescriptor as CompositeFilterDescriptor;
            if (compositeDescriptor != null)
            {
                foreach (FilterDescriptor item in compositeDescriptor.FilterDescriptors)
                {
                    if (!hasNull && ValidateNullDescriptor(item))
                    {
                        hasNull = true;
                    }
                    else if (valueDescriptor == null && ValidateValueDescriptor(item))
                    {
                        valueDescriptor = item;
                    }
                }
            }
            else
            {
                if (ValidateNullDescriptor(filterDescriptor))
                {
                    hasNull = true;
                }
                else if (ValidateValueDescriptor(filterDescriptor))
                {
                    valueDescriptor = filterDescriptor;
                }
            }

            // When nothing usable was found, the method returns false and leaves the check states
            // untouched.
            if (!hasNull && valueDescriptor == null)
            {
                return false;
            }

            // init list
            List<string> values = new List<string>();
            if (valueDescriptor != null)
            {
                bool hasMultipleValues = valueDescriptor.Operator == FilterOperator.IsContainedIn;

                if (hasMultipleValues)
                {
                    // Splits on the same ", " separator that GetFilter joins with, e.g. "A, B"
                    // becomes "A" and "B"; empty pieces are dropped.
                    values = valueDescriptor.Value.ToString().Split(new string[] { ", " }, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                }
                else
                {
                    values.Add(valueDescriptor.Value.ToString());
                }
            }

            if (hasNull)
            {
                // Adding null lets the loop below match the item that CreateItems stored with a
                // null value.
                values.Add(null);
            }

            // check accordingly
            foreach (RadCheckedListDataItem item in this.CheckedDropDownListElement.Items)
            {
                // Items are compared by string form; matching items are checked, and items not in
                // the list keep their current state.
                if (values.Contains(item.Value == null ? null : item.Value.ToString()))
                {
                    item.Checked = true;
                }
            }

            return true;
        }

        public override void ClearFilter()
        {
            this.CheckedDropDownListElement.CheckedItems.Clear();
        }

        public override void ClearItems()
        {
            this.CheckedDropDownListElement.Items.Clear();
        }

        public override void CreateItems(ICollection<Object> values)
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
                    // An empty string gets its own localized label so it is visible in the list,
                    // while its value stays String.Empty.
                    if (displayValue == String.Empty)
                    {
                        displayValue = RadFilterViewLocalizationProvider.CurrentProvider.GetLocalizedString("TextCategoryEmptyString");
                        valueItem = String.Empty;
                    }
                    else
                    {
                        // The string form, not the original object, becomes the value, so filters
                        // compare against text.
                        valueItem = displayValue;
                    }
                }

                RadCheckedListDataItem item = new RadCheckedListDataItem(displayValue);
                item.Value = valueItem;
                this.CheckedDropDownListElement.Items.Add(item);
            }
        }

        public override RadElement CreateItemsHolder()
        {
            this.stackPanel = new StackLayoutPanel();
            this.stackPanel.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.stackPanel.Margin = new Padding(4);
            // Stretches horizontally to match the drop-down, which is also set to stretch;
            // vertical stretching is off.
            this.stackPanel.StretchHorizontally = true;
            this.stackPanel.StretchVertically = false;
            return this.stackPanel;
        }

        #endregion
    }
}
