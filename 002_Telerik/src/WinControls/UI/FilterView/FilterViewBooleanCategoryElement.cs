/*
 * Turns a boolean property into a single-choice category with exactly two items, one for true and
 * one for false, built on the text category's item machinery. CreateItems ignores the incoming
 * values and builds both items. It keeps references to them so that GetFilter and ApplyFilter can
 * read and set their IsModified flags, and ClearItems removes them again. GetFilter emits an
 * IsEqualTo descriptor whose value is whether the true item is marked. ApplyFilter maps an
 * IsEqualTo or IsNotEqualTo descriptor back onto the two flags.
 */
using System;
using System.Collections.Generic;
using Telerik.WinControls.Data;
using Telerik.WinControls.Layouts;
using System.ComponentModel;

namespace Telerik.WinControls.UI.FilterView
{
    /// <summary>
    ///  Boolean Category for RadFilterView control
    /// </summary>
    public class FilterViewBooleanCategoryElement : FilterViewTextCategoryElement
    {
        /// <summary>
        /// Set by CreateItems and reset to null by ClearItems; ApplyFilter and GetFilterValue read
        /// it and expect CreateItems to have run first.
        /// </summary>
        private IFilterViewItem checkBoxTrue;
        IFilterViewItem checkBoxFalse;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public FilterViewBooleanCategoryElement()
            : this("DefaultBool", "")
        {
        }

        public FilterViewBooleanCategoryElement(string propertyName, string displayName = "")
            : this(propertyName, typeof(bool), displayName)
        {
        }

        public FilterViewBooleanCategoryElement(string propertyName, Type propertyType, string displayName = "")
            : base(propertyName, propertyType, displayName)
        {
        }

        protected override void InitializeFields()
        {
            base.InitializeFields();

            // Only one of the two items may be selected, since true and false exclude each other.
            this.MultiSelect = false;
        }

        public override void ClearItems()
        {
            // Nothing is removed when the items were never created or were already cleared, so
            // repeated calls do no harm.
            if (checkBoxTrue == null || checkBoxFalse == null)
            {
                return;
            }

            this.ItemsHolder.Children.Remove(this.checkBoxTrue as RadElement);
            this.ItemsHolder.Children.Remove(this.checkBoxFalse as RadElement);

            // Nulling the fields lets the guard above skip a second clear.
            this.checkBoxTrue = null;
            this.checkBoxFalse = null;
        }

        /// <summary>
        ///  Creates two items to select from: one for true and one for false
        /// </summary>
        public override void CreateItems(ICollection<object> values)
        {
            // The values collection is not read; the two items are the same whatever values the
            // data holds.
            this.checkBoxTrue = this.CreateTrueCheckBox();
            this.ItemsHolder.Children.Add(this.checkBoxTrue as RadElement);

            this.checkBoxFalse = this.CreateFalseCheckBox();
            this.ItemsHolder.Children.Add(this.checkBoxFalse as RadElement);
        }

        protected virtual IFilterViewItem CreateTrueCheckBox()
        {
            RadItem checkBoxTrue = this.CreateItem(true);
            return checkBoxTrue as IFilterViewItem;
        }

        protected virtual IFilterViewItem CreateFalseCheckBox()
        {
            RadItem checkBoxFalse = this.CreateItem(false);
            return checkBoxFalse as IFilterViewItem;
        }

        protected override IFilterViewItem CreateItemCore(object value)
        {
            IFilterViewItem item = base.CreateItemCore(value);
            // The cast throws if value is not a bool, so this override only suits the true and
            // false values passed by the two Create methods.
            bool isTrue = (bool)value;
            if (isTrue)
            {
                item.Text = RadFilterViewLocalizationProvider.CurrentProvider.GetLocalizedString("BooleanCategoryTrue");
            }
            else
            {
                item.Text = RadFilterViewLocalizationProvider.CurrentProvider.GetLocalizedString("BooleanCategoryFalse");
            }
            return item;
        }

        #region IFilterCategoryElement Members

        public override FilterDescriptor GetFilter()
        {
            if (!this.IsFilterChanged)
            {
                return null;
            }

            // For example, with only the false item marked, GetFilterValue returns false and the
            // descriptor is PropertyName IsEqualTo false.
            FilterDescriptor descrtiptor = new FilterDescriptor(this.PropertyName, FilterOperator.IsEqualTo, this.GetFilterValue());
            return descrtiptor;
        }

        public override bool ApplyFilter(FilterDescriptor filterDescriptor)
        {
            if (!ValidateValueDescriptor(filterDescriptor))
            {
                return false;
            }

            bool check;
            try
            {
                // A value that cannot be converted makes the method return false without touching
                // either item.
                check = Convert.ToBoolean(filterDescriptor.Value);
            }
            catch (Exception)
            {
                return false;
            }

            // Not equal to true means equal to false: value true with IsNotEqualTo leaves check
            // false, so only the false item is marked.
            if (filterDescriptor.Operator == FilterOperator.IsNotEqualTo)
            {
                check = !check;
            }

            this.checkBoxTrue.IsModified = check;
            this.checkBoxFalse.IsModified = !check;
            return true;
        }

        private bool ValidateValueDescriptor(FilterDescriptor filterDescriptor)
        {
            // Accepts only a plain descriptor on this category's property that uses IsEqualTo or
            // IsNotEqualTo.
            if (!(filterDescriptor is CompositeFilterDescriptor))
            {
                if (filterDescriptor.PropertyName == this.PropertyName)
                {
                    if (filterDescriptor.Operator == FilterOperator.IsEqualTo || filterDescriptor.Operator == FilterOperator.IsNotEqualTo)
                    {
                        return true;
                    }
                }

            }

            return false;
        }


        protected virtual object GetFilterValue()
        {
            // The false item's flag is not read; the filter value comes from the true item alone.
            return this.checkBoxTrue.IsModified;
        }

        #endregion
    }
}
