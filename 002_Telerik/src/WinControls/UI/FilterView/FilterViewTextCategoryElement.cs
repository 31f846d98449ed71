/*
 * Filters one property by a set of discrete values, each shown as a check box or radio button.
 * CreateItems builds one item per value through CreateItemCore and the ItemCreated event. Each
 * item reports its check changes to ItemFilterChanged, which keeps modifiedItems in check order
 * and, without MultiSelect, unchecks the others. GetFilter turns the checked items into IsNull,
 * IsEqualTo or IsContainedIn descriptors joined with Or, and ApplyFilter reads such descriptors
 * back by checking the matching items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using Telerik.WinControls.Localization;
using Telerik.WinControls.Layout;

namespace Telerik.WinControls.UI.FilterView
{
    public class FilterViewTextCategoryElement : BaseFilterViewCategoryElement
    {
        private RadItemOwnerCollection items;
        private WrapLayoutPanel itemsContainer;
        /// <summary>
        /// Checked items in the order they were checked. This order sets the order of values in
        /// GetFilter.
        /// </summary>
        private List<IFilterViewItem> modifiedItems;
        private FilterViewTextCategoryItemType itemType;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public FilterViewTextCategoryElement()
            : this("DefaultName", "")
        {
        }

        public FilterViewTextCategoryElement(string propertyName, string displayName = "")
            : this(propertyName, typeof(string), displayName)
        {
        }

        public FilterViewTextCategoryElement(string propertyName, Type propertyType, string displayName = "")
            : base(propertyName, propertyType, displayName)
        {
            // Needs itemsContainer already assigned by CreateItemsHolder, its only assignment,
            // during base construction.
            this.items = new RadItemOwnerCollection(this.itemsContainer);
        }

        #region RadElement Implementation

        /// <summary>
        /// Method called from within the RadElement constructor that initializes
        /// fields with default values. You can safely access public properties here.
        /// All other properties of class types/structs may have null or unitilized values.
        /// </summary>
        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.modifiedItems = new List<IFilterViewItem>();
            this.MultiSelect = true;
            // Goes through the ItemType setter, whose Owner check lets it run before an owner is
            // set.
            this.ItemType = FilterViewTextCategoryItemType.CheckBox;
        }

        public override RadElement CreateItemsHolder()
        {
            this.itemsContainer = new WrapLayoutPanel();
            this.itemsContainer.Orientation = Orientation.Vertical;
            this.itemsContainer.Margin = new Padding(4);
            return this.itemsContainer;
        }

        #endregion

        #region Properties

        protected List<IFilterViewItem> ModifiedItems
        {
            get
            {
                return this.modifiedItems;
            }
        }

        [DefaultValue(FilterViewTextCategoryItemType.CheckBox)]
        public FilterViewTextCategoryItemType ItemType
        {
            get
            {
                return this.itemType;
            }
            set
            {
                if (this.itemType == value)
                {
                    return;
                }
                this.itemType = value;
                if (this.Owner != null)
                {
                    // Lets the owner rebuild the category for the new type; items made afterwards
                    // by CreateItemCore use that type.
                    this.Owner.UpdateCategory(this);
                }

                this.OnNotifyPropertyChanged("ItemType");
            }
        }

        /// <summary>
        /// When false, checking one item unchecks the others, and ApplyFilter accepts no
        /// IsContainedIn descriptor.
        /// </summary>
        [DefaultValue(true)]
        public bool MultiSelect
        {
            get;
            set;
        }

        public RadItemOwnerCollection Items
        {
            get
            {
                return this.items;
            }
        }
        #endregion

        public override bool IsFilterChanged
        {
            get
            {
                return this.modifiedItems.Count > 0;
            }
        }

        public override FilterDescriptor GetFilter()
        {
            if (this.modifiedItems.Count == 0)
            {
                return null;
            }
            bool isNullItemChecked = false;
            List<string> values = new List<string>();

            foreach (var item in this.modifiedItems)
            {
                // Items with a null Value stand for null data and become an IsNull descriptor. An
                // empty-string item is not null and filters as an empty value.
                if (item.Value == null)
                {
                    isNullItemChecked = true;
                }
                else
                {
                    // Returns Value as a string for a checked item, which every entry here is; a
                    // null result is skipped.
                    string itemValue = item.GetFilterValue();
                    if (itemValue != null)
                    {
                        values.Add(itemValue);
                    }
                }
            }

            FilterDescriptor isNullFilter = null;
            if (isNullItemChecked)
            {
                isNullFilter = new FilterDescriptor(this.PropertyName, FilterOperator.IsNull, null);
            }

            FilterDescriptor otherValuesFilter = null;

            if (values.Count > 0)
            {
                otherValuesFilter = new FilterDescriptor();
                otherValuesFilter.PropertyName = this.PropertyName;
                if (values.Count == 1)
                {
                    // Example: checked A, B and the null item give an Or composite of IsNull and
                    // IsContainedIn with the value "A, B"; A alone gives IsEqualTo A.
                    otherValuesFilter.Operator = FilterOperator.IsEqualTo;
                    otherValuesFilter.Value = values[0];
                }
                else
                {
                    otherValuesFilter.Operator = FilterOperator.IsContainedIn;
                    // ApplyFilter splits this on commas and spaces, so values containing either,
                    // or empty values, do not come back unchanged.
                    var containedValue = string.Join(", ", values.ToArray());
                    otherValuesFilter.Value = containedValue;
                }
            }

            if (otherValuesFilter != null && isNullFilter != null)
            {
                CompositeFilterDescriptor filter = new CompositeFilterDescriptor();
                filter.PropertyName = this.PropertyName;
                filter.LogicalOperator = FilterLogicalOperator.Or;
                filter.FilterDescriptors.Add(isNullFilter);
                filter.FilterDescriptors.Add(otherValuesFilter);
                return filter;
            }
            else if (otherValuesFilter != null)
            {
                return otherValuesFilter;
            }
            else 
            {
                return isNullFilter;
            }

            
        }

        private bool ValidateNullDescriptor(FilterDescriptor filterDescriptor)
        {
            // Accepts only a plain IsNull descriptor for this property.
            if(filterDescriptor == null || filterDescriptor is CompositeFilterDescriptor)
            {
                return false;
            }
            else if (filterDescriptor.Operator != FilterOperator.IsNull)
            {
                return false;
            }
            else if (filterDescriptor.PropertyName != this.PropertyName)
            {
                return false;
            }

            return true;
        }

        private bool ValidateValueDescriptor(FilterDescriptor filterDescriptor)
        {
            if(filterDescriptor == null || filterDescriptor is CompositeFilterDescriptor)
            {
                return false;
            }
            else if (filterDescriptor.PropertyName != this.PropertyName)
            {
                return false;
            }
            
            // IsEqualTo always applies; IsContainedIn applies only in multi-select mode.
            if (filterDescriptor.Operator == FilterOperator.IsEqualTo
                || (this.MultiSelect && filterDescriptor.Operator == FilterOperator.IsContainedIn))
            {
                return true;
            }

            return false;
        }

        public override bool ApplyFilter(FilterDescriptor filterDescriptor)
        {
            bool hasNullFilter = false;
            FilterDescriptor valueFilter = null;

            CompositeFilterDescriptor compositeDescriptor = filterDescriptor as CompositeFilterDescriptor;
            if (compositeDescriptor != null)
            {
                // In a composite, the first IsNull descriptor and the first value descriptor are
                // used and the rest are ignored. The LogicalOperator is not examined.
                foreach (var descriptor in compositeDescriptor.FilterDescriptors)
                {
                    if (!hasNullFilter && this.ValidateNullDescriptor(descriptor))
                    {
                        hasNullFilter = true;
                    }
                    else if (valueFilter == null && this.ValidateValueDescriptor(descriptor))
                    {
                        valueFilter = descriptor;
                    }
                }
            }
            else
            {
                if (this.ValidateNullDescriptor(filterDescriptor))
                {
                    hasNullFilter = true;
                }
                else if (this.ValidateValueDescriptor(filterDescriptor))
                {
                    valueFilter = filterDescriptor;
                }
            }

            if (!hasNullFilter && valueFilter == null)
            {
                return false;
            }

            List<string> values = new List<string>();
            if (valueFilter != null)
            {
                bool isMultiple = this.MultiSelect && valueFilter.Operator == FilterOperator.IsContainedIn;
                if (isMultiple)
                {
                    // Splits on each comma and space character and drops empty entries, so "A, B"
                    // gives A and B.
                    values = valueFilter.Value.ToString().Split(", ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).ToList();
                }
                else
                {
                    values.Add(valueFilter.Value.ToString());
                }
            }
            if (hasNullFilter)
            {
                // A null entry matches items whose Value is null.
                values.Add(null);
            }

            foreach (IFilterViewItem item in this.Items)
            {
                // Matching items are checked, which reports back through ItemFilterChanged. Items
                // already checked are not cleared first, and true is returned even when nothing
                // matched.
                if (values.Contains(item.Value?.ToString()))
                {
                    item.IsModified = true;
                }
            }

            return true;
        }

        public override void ClearFilter()
        {
            // The list is copied first because unchecking an item calls ItemFilterChanged, which
            // removes it from modifiedItems during the loop.
            var items = new List<IFilterViewItem>(this.modifiedItems);
            foreach (var item in items)
            {
                item.IsModified = false;
            }
            this.Owner.CategoryFilterChanged(this);
        }

        public override void CreateItems(ICollection<object> values)
        {
            // Existing items are kept and new ones appended; ClearItems removes them.
            foreach (var item in values)
            {
                this.AddItem(item);
            }
        }

        private void AddItem(object record)
        {
            RadItem item = this.CreateItem(record);
            // Skipped when the event arguments no longer hold a RadItem.
            if (item != null)
            {
                this.Items.Add(item);
            }
        }

        protected virtual RadItem CreateItem(object value)
        {
            IFilterViewItem item = this.CreateItemCore(value);
            FilterViewTextCategoryItemCreatedEventArgs args = new FilterViewTextCategoryItemCreatedEventArgs(this, item);
            this.OnItemCreated(args);

            // The item is read back from the event arguments after the handlers run, so whatever
            // they hold then is what gets added.
            return args.Item as RadItem;
        }

        protected virtual IFilterViewItem CreateItemCore(object value)
        {
            IFilterViewItem item;
            if (this.ItemType == FilterViewTextCategoryItemType.RadioButton)
            {
                item = new FilterViewRadioButtonItem(this);
            }
            else
            {
                item = new FilterViewCheckBoxItem(this);
            }

            string itemText;
            object itemValue;
            // Null and database null get localized text and a null Value. An empty string gets
            // different localized text but keeps an empty Value. Other values use Convert.ToString
            // for both, so 5 gives a Text and Value of "5".
            if (value == null || value == DBNull.Value)
            {
                itemText = LocalizationProvider<RadFilterViewLocalizationProvider>.CurrentProvider.GetLocalizedString("TextCategoryNull");
                itemValue = null;
            }
            else
            {
                itemText = Convert.ToString(value);
                if (itemText == string.Empty)
                {
                    itemText = LocalizationProvider<RadFilterViewLocalizationProvider>.CurrentProvider.GetLocalizedString("TextCategoryEmptyString");
                    itemValue = string.Empty;
                }
                else
                {
                    itemValue = itemText;
                }
            }
            item.Text = itemText;
            item.Value = itemValue;

            return item;
        }

        public override void ItemFilterChanged(IFilterViewItem item)
        {
            if (!this.MultiSelect)
            {
                // Single selection. Example: modifiedItems holds X and the user checks Y. The loop
                // unchecks X, whose own ItemFilterChanged call stops at index 0 and removes X, and
                // then Y is added below, leaving only Y.
                bool isItemAdded = item.IsModified;
                for (int i = this.modifiedItems.Count - 1; i >= 0; i--)
                {
                    // When an item is being unchecked, the entry at index 0 is left alone.
                    if (!isItemAdded && i == 0)
                    {
                        break;
                    }
                    this.modifiedItems[i].IsModified = false;
                }
            }

            // Adds on check and removes on uncheck; the base method is called afterwards with the
            // list already updated.
            if (item.IsModified)
            {
                this.modifiedItems.Add(item);
            }
            else
            {
                this.modifiedItems.Remove(item);
            }

            base.ItemFilterChanged(item);
        }

        public override void ClearItems()
        {
            this.Items.Clear();
            // Checked entries are dropped together with the items, so IsFilterChanged becomes
            // false.
            this.modifiedItems.Clear();
        }        

        public event FilterViewTextCategoryItemCreatedEventHandler ItemCreated;

        protected virtual void OnItemCreated(FilterViewTextCategoryItemCreatedEventArgs args)
        {
            // Raised only when handlers are attached.
            if (this.ItemCreated != null)
            {
                this.ItemCreated(this, args);
            }
        }
    }
}
