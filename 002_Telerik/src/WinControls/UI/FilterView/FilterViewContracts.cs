using System;
using System.Collections.Generic;
using System.Drawing;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI.FilterView
{
    /// <summary>
    /// Represents the delegate for the FilterChanged event.
    /// </summary>
    public delegate void FilterChangedEventHandler(object sender, FilterChangedEventArgs e);

    /// <summary>
    /// Represents the delegate for the CategoryCreated event.
    /// </summary>
    public delegate void FilterViewCategoryCreatedEventHandler(object sender, FilterViewCategoryCreatedEventArgs e);

    /// <summary>
    /// Represents the delegate for the CategoryCreating event.
    /// </summary>
    public delegate void FilterViewCategoryCreatingEventHandler(object sender, FilterViewCategoryCreatingEventArgs e);

    /// <summary>
    /// Represents the delegate for the TextCategoryItemCreated event.
    /// </summary>
    public delegate void FilterViewTextCategoryItemCreatedEventHandler(object sender, FilterViewTextCategoryItemCreatedEventArgs e);

    /// <summary>
    /// Defines the modes that are available when the <see cref="RadFilterView.FilteringMode"/> property is set to Numeric.
    /// </summary>
    [Flags]
    public enum FilterViewNumericCategoryMode
    {
        /// <summary>
        /// Numeric filter items are represented with two SpinEditors
        /// </summary>
        SpinEditors = 0x01,

        /// <summary>
        /// Numeric filter items are represented with a TrackBar
        /// </summary>
        TrackBar = 0x02,

        /// <summary>
        /// Numeric filter items are represented with a TrackBar and two SpinEditors
        /// </summary>
        Combined = SpinEditors | TrackBar
    }

    /// <summary>
    /// Defines the modes that are available when the <see cref="RadFilterView.FilteringMode"/> property is set to Text.
    /// </summary>
    [Flags]
    public enum FilterViewTextCategoryItemType
    {
        /// <summary>
        /// Text filter items are represented with CheckBoxes.
        /// </summary>
        CheckBox = 0x0,

        /// <summary>
        /// Text filter items are represented with RadioButtons.
        /// </summary>
        RadioButton = 0x01
    }

    /// <summary>
    /// Defines the possible modes when a <see cref="RadFilterView"/> may filter its items.
    /// </summary>
    [Flags]
    public enum FilteringMode
    {
        /// <summary>
        /// FilterView items are being filtered when the user has finalized a filtering operation e.g. after checking or unchecking an item, or
        /// finalizing a selection in a slider, or typing up criteria for filtering operation. 
        /// </summary>
        OnFilterChanged = 0x0,

        /// <summary>
        /// FilterView items will be filtered only when the user click OK button. Choosing a filtering creteria will only store it unti OK is clicked.
        /// </summary>
        Programmatically = 0x01
    }

    /// <summary>
    /// Defines the contract for an owner of FilterView category.
    /// </summary>
    public interface IFilterViewCategoriesOwner
    {
        /// <summary>
        /// Updates the filter based on the specified category.
        /// </summary>
        /// <param name="categoryItem">The category.</param>
        void CategoryFilterChanged(IFilterViewCategory categoryItem);

        /// <summary>
        /// Updates the specified category.
        /// </summary>
        /// <param name="category">The category.</param>
        void UpdateCategory(IFilterViewCategory category);

        /// <summary>
        /// Displays the context menu of the specified category.
        /// </summary>
        /// <param name="category">The category.</param>
        /// <param name="location">The location.</param>
        void ShowContextMenu(IFilterViewCategory category, Point location);
    }

    /// <summary>
    /// A filter category bound to one property. Its owner is told about changes through
    /// CategoryFilterChanged, and ApplyFilter returns false when the descriptor does not fit the
    /// category.
    /// </summary>
    public interface IFilterViewCategory
    {
        /// <summary>
        /// Gets the owner of the category.
        /// </summary>
        /// <value></value>
        IFilterViewCategoriesOwner Owner { get; }

        /// <summary>
        /// Gets the name of the property that owns the items.
        /// </summary>
        /// <value></value>
        string PropertyName { get; }

        /// <summary>
        /// Gets the type og the category.
        /// </summary>
        /// <value></value>
        Type PropertyType { get; }

        /// <summary>
        /// Gets or sets the display name of the category.
        /// </summary>
        /// <value></value>
        string DisplayName { get; set; }

        /// <summary>
        /// Creates the items in this category based on the specified collection of values.
        /// </summary>
        /// <param name="values">The values.</param>
        void CreateItems(ICollection<object> values);

        /// <summary>
        /// Clears the items in this category.
        /// </summary>
        void ClearItems();

        /// <summary>
        /// Invoked when the check state of an item is changed.
        /// </summary>
        /// <param name="item">The item.</param>
        void ItemFilterChanged(IFilterViewItem item);

        /// <summary>
        /// Gets a value indicating whether the filter for this category has changes.
        /// </summary>
        bool IsFilterChanged { get; }

        /// <summary>
        /// Returns the filter of this category.
        /// </summary>
        /// <returns>Returns a FilterDescriptor instance.</returns>
        FilterDescriptor GetFilter();

        /// <summary>
        /// Applies the given filter to this category.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>If the filter was succesfuly applied.</returns>
        bool ApplyFilter(FilterDescriptor filter);

        /// <summary>
        /// Clears the filter of this category.
        /// </summary>
        void ClearFilter();

        /// <summary>
        /// Displays the context menu of this category.
        /// </summary>
        /// <param name="location"></param>
        void ShowContextMenu(Point location);
    }

    /// <summary>
    /// One selectable value inside a category. IsModified is set from outside, so whoever changes
    /// the item must also reset the flag; GetFilterValue gives the item's value as the string used
    /// in the filter.
    /// </summary>
    public interface IFilterViewItem
    {
        /// <summary>
        /// Gets the owner category of this item.
        /// </summary>
        /// <value></value>
        IFilterViewCategory Owner { get; }

        /// <summary>
        /// Gets a value indicating whether this module has been modified.
        /// </summary>
        /// <value></value>
        bool IsModified { get; set; }

        /// <summary>
        /// Returns the inner item data as string.
        /// </summary>
        /// <returns></returns>
        string GetFilterValue();

        /// <summary>
        /// Gets or sets the value of the item.
        /// </summary>
        /// <value></value>
        object Value { get; set; }

        /// <summary>
        /// Gets or sets the visible text of the item.
        /// </summary>
        /// <value></value>
        string Text { get; set; }
    }
}
