/*
 * Implements a date-range category in which two date pickers labelled From and To bound a filter
 * on one DateTime property. CreateItems scans the column's values for the earliest and latest
 * valid dates, stores them in minValue and maxValue, and loads them into both pickers as limits
 * and starting values. A picker counts as changed only when it holds a value that differs from
 * that data bound. GetFilter turns changed pickers into inclusive greater-or-equal and
 * less-or-equal descriptors, and ApplyFilter maps descriptors back onto the pickers. The
 * suspendEditorsSync flag stops programmatic picker updates from re-entering the value-changed
 * handler, which otherwise keeps From at or below To and notifies the owner.
 */
using Telerik.WinControls.Data;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
namespace Telerik.WinControls.UI.FilterView
{
    public class FilterViewDateTimeCategoryElement : BaseFilterViewCategoryElement
    {
        private StackLayoutPanel mainStack;
        private StackLayoutElement editorsStack;

        /// <summary>
        /// Bounds of the data from the last CreateItems, with pickers equal to these meaning no
        /// filter; before any data arrives they span the whole DateTime range.
        /// </summary>
        protected DateTime minValue;
        protected DateTime maxValue;
        
        private LightVisualElement minValueTextElement;
        private RadDateTimePickerElement minValueDateTimePicker;

        private LightVisualElement maxValueTextElement;
        private RadDateTimePickerElement maxValueDateTimePicker;

        /// <summary>
        /// Reentrancy guard: while it is true, Editor_ValueChanged returns at once, so it does no
        /// clamping and sends no change notification.
        /// </summary>
        private bool suspendEditorsSync;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public FilterViewDateTimeCategoryElement()
            : this("DateProperty", "")
        {
        }

        public FilterViewDateTimeCategoryElement(string propertyName, string displayName = "")
            : this(propertyName, typeof(DateTime), displayName)
        {
        }

        public FilterViewDateTimeCategoryElement(string propertyName, Type propertyType, string displayName = "")
            : base(propertyName, propertyType, displayName)
        {
        }

        protected override void DisposeManagedResources()
        {
            base.DisposeManagedResources();

            this.minValueDateTimePicker.ValueChanged -= Editor_ValueChanged;
            this.maxValueDateTimePicker.ValueChanged -= Editor_ValueChanged;
        }

        protected override void InitializeFields()
        {
            base.InitializeFields();

            this.minValue = DateTime.MinValue;
            this.maxValue = DateTime.MaxValue;
        }

        /// <summary>
        /// mainStack already exists here because base.CreateChildElements calls CreateItemsHolder;
        /// moving this code before the base call would leave mainStack null.
        /// </summary>
        protected override void CreateChildElements()
        {
            base.CreateChildElements();

            this.editorsStack = this.CreateEditorsStack();
            this.editorsStack.Orientation = Orientation.Horizontal;
            this.editorsStack.StretchHorizontally = true;
            this.editorsStack.StretchVertically = true;
            this.mainStack.Children.Add(this.editorsStack);

            this.minValueTextElement = this.CreateMinValueTextElement();
            // The labels are read from the current localization provider once, at creation, and
            // are not updated afterwards.
            this.minValueTextElement.Text= LocalizationProvider<RadFilterViewLocalizationProvider>.CurrentProvider.GetLocalizedString("DateTimeCategoryFrom");
            this.minValueTextElement.StretchHorizontally = false;
            this.editorsStack.Children.Add(this.minValueTextElement);

            this.minValueDateTimePicker = CreateMinValueEditor();
            this.minValueDateTimePicker.StretchHorizontally = true;
            this.minValueDateTimePicker.ValueChanged += this.Editor_ValueChanged;
            this.minValueDateTimePicker.Margin = new Padding(2);
            this.editorsStack.Children.Add(this.minValueDateTimePicker);

            this.maxValueTextElement = this.CreateMaxValueTextElement();
            this.maxValueTextElement.Text = LocalizationProvider<RadFilterViewLocalizationProvider>.CurrentProvider.GetLocalizedString("DateTimeCategoryTo");
            this.maxValueTextElement.StretchHorizontally = false;
            this.editorsStack.Children.Add(this.maxValueTextElement);

            this.maxValueDateTimePicker = CreateMaxValueEditor();
            this.maxValueDateTimePicker.StretchHorizontally = true;
            this.maxValueDateTimePicker.Margin = new Padding(2);
            this.maxValueDateTimePicker.ValueChanged += this.Editor_ValueChanged;
            this.editorsStack.Children.Add(this.maxValueDateTimePicker);

            this.UpdateEditorsVisibility();
        }

        protected virtual StackLayoutPanel CreateMainStack()
        {
            return new StackLayoutPanel();
        }

        protected virtual StackLayoutElement CreateEditorsStack()
        {
            return new StackLayoutElement();
        }

        protected virtual LightVisualElement CreateMinValueTextElement()
        {
            return new LightVisualElement();
        }

        protected virtual RadDateTimePickerElement CreateMinValueEditor()
        {
            return new RadDateTimePickerElement();
        }

        protected virtual LightVisualElement CreateMaxValueTextElement()
        {
            return new LightVisualElement();
        }

        protected virtual RadDateTimePickerElement CreateMaxValueEditor()
        {
            return new RadDateTimePickerElement();
        }

        /// <summary>
        /// Example: the data spans day 1 to day 10 and the From picker shows day 3, so
        /// minValueChanged is true and the header indicator appears.
        /// </summary>
        public override bool IsFilterChanged
        {
            get
            {
                // An empty picker sets no bound, so it does not count as changed.
                bool minValueChanged = this.GetMinEditorValue().HasValue && this.minValue != this.GetMinEditorValue();
                bool maxValueChanged = this.GetMaxEditorValue().HasValue && this.maxValue != this.GetMaxEditorValue();
                return minValueChanged || maxValueChanged;
            }
        }

        public StackLayoutPanel MainStack
        {
            get
            {
                return this.mainStack;
            }
        }

        public StackLayoutElement EditorsStack
        {
            get
            {
                return this.editorsStack;
            }
        }

        public LightVisualElement MinValueTextElement
        {
            get
            {
                return this.minValueTextElement;
            }
        }

        public LightVisualElement MaxValueTextElement
        {
            get
            {
                return this.maxValueTextElement;
            }
        }

        public RadDateTimePickerElement MinValueDateTimePicker
        {
            get
            {
                return this.minValueDateTimePicker;
            }
        }

        public RadDateTimePickerElement MaxValueDateTimePicker
        {
            get
            {
                return this.maxValueDateTimePicker;
            }
        }

        private void UpdateEditorsVisibility()
        {
            this.minValueDateTimePicker.Visibility = ElementVisibility.Visible;
            this.maxValueDateTimePicker.Visibility = ElementVisibility.Visible;
        }

        /// <summary>
        /// Runs for user edits and for any programmatic Value set made while the flag is clear,
        /// such as those from ApplyFilterDescriptor.
        /// </summary>
        private void Editor_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEditorsSync)
            {
                return;
            }

            // Set before clamping so the ValueChanged raised by the corrected picker returns early
            // instead of clamping again and notifying twice.
            this.suspendEditorsSync = true;

            DateTime? minDateValue, maxDateValue;
            if (sender == this.minValueDateTimePicker)
            { 
                maxDateValue = this.maxValueDateTimePicker.Value;
                minDateValue = this.minValueDateTimePicker.Value;

                // Example: To holds day 5 and the user moves From to day 8, so To is pulled up to
                // day 8; an empty picker is never clamped.
                if (maxDateValue.HasValue && minDateValue.HasValue && maxDateValue.Value < minDateValue.Value)
                {
                    this.maxValueDateTimePicker.Value = this.minValueDateTimePicker.Value;
                }
            }
            else if (sender == this.maxValueDateTimePicker)
            { 
                minDateValue = this.minValueDateTimePicker.Value;
                maxDateValue = this.maxValueDateTimePicker.Value;

                if (minDateValue.HasValue && maxDateValue.HasValue && minDateValue.Value > maxDateValue.Value)
                {
                    this.minValueDateTimePicker.Value = this.maxValueDateTimePicker.Value;
                }
            }

            this.suspendEditorsSync = false;

            // Passing null as the item is enough here because this category has no per-item
            // elements; the call refreshes the indicator and tells the owner.
            this.ItemFilterChanged(null);
        }

        public override void CreateItems(ICollection<object> values)
        {
            // Null or empty input empties both pickers and leaves minValue and maxValue unchanged.
            if (values == null || values.Count == 0)
            {
                this.SetMinEditorValue(null);
                this.SetMaxEditorValue(null);
                return;
            }

            // The bounds start reversed, so the first valid date becomes both the minimum and the
            // maximum.
            this.minValue = DateTime.MaxValue;
            this.maxValue = DateTime.MinValue;

            bool hasValidValue = false;
            // Example: {day 5 as a DateTime, a string that parses to day 1, null, 42} gives a
            // minimum of day 1 and a maximum of day 5; null and the int are skipped, since only
            // DateTime values and strings that parse under the current culture count.
            foreach (var value in values)
            {
                DateTime item = DateTime.MinValue;
                if (value == null || value == DBNull.Value)
                {
                    continue;
                }
                else if (value is DateTime)
                {
                    item = (DateTime)value;
                }
                else if (!(value is string && DateTime.TryParse(value.ToString(), out item)))
                {
                    continue;
                }

                hasValidValue = true;
                if (this.minValue > item)
                {
                    this.minValue = item;
                }

                if (this.maxValue < item)
                {
                    this.maxValue = item;
                }
            }

            // When every entry was null, DBNull or unparseable, the pickers are emptied and the
            // fields keep the MaxValue and MinValue start values set above.
            if (!hasValidValue)
            {
                this.SetMinEditorValue(null);
                this.SetMaxEditorValue(null);
                return;
            }

            // Guarded so that loading the data range neither clamps nor reports a filter change.
            this.suspendEditorsSync = true;
            this.AdjustDateTimePickerProperties();
            this.suspendEditorsSync = false;
        }

        /// <summary>
        /// Resets only the stored bounds; the picker values and limits stay as they were.
        /// </summary>
        public override void ClearItems()
        {
            this.minValue = DateTime.MinValue;
            this.maxValue = DateTime.MaxValue;
        }

        /// <summary>
        /// Both pickers get the data range as their limits; From starts at the earliest date and To
        /// at the latest, which is the unfiltered state.
        /// </summary>
        protected virtual void AdjustDateTimePickerProperties()
        {
            this.minValueDateTimePicker.MinDate = minValue;
            this.minValueDateTimePicker.MaxDate = maxValue;
            this.minValueDateTimePicker.Value = minValue;
            this.maxValueDateTimePicker.MinDate = minValue;
            this.maxValueDateTimePicker.MaxDate = maxValue;
            this.maxValueDateTimePicker.Value = maxValue;
        }

        /// <summary>
        /// Called from the base CreateChildElements before this class's CreateChildElements body
        /// runs, so mainStack is ready when the editors are added.
        /// </summary>
        public override RadElement CreateItemsHolder()
        {
            this.mainStack = this.CreateMainStack();
            this.mainStack.Orientation = Orientation.Vertical;
            this.mainStack.Margin = new Padding(3);
            return this.mainStack;
        }

        /// <summary>
        /// Returns null when neither picker differs from its bound, for example after ClearFilter;
        /// when both have changed, the result is an And composite of the two inclusive filters.
        /// </summary>
        public override FilterDescriptor GetFilter()
        {
            bool minValueChanged = this.GetMinEditorValue().HasValue && this.minValue != this.GetMinEditorValue();

            bool maxValueChanged = this.GetMaxEditorValue().HasValue && this.maxValue != this.GetMaxEditorValue();
            if (minValueChanged && maxValueChanged)
            {
                CompositeFilterDescriptor result = new CompositeFilterDescriptor();
                result.LogicalOperator = FilterLogicalOperator.And;

                FilterDescriptor minFilter = this.CreateMinFilter();
                FilterDescriptor maxFilter = this.CreateMaxFilter();
              
                result.FilterDescriptors.Add(minFilter);
                result.FilterDescriptors.Add(maxFilter);
                return result;
            }
            else if (minValueChanged)
            {
                return this.CreateMinFilter();
            }
            else if (maxValueChanged)
            {
                return this.CreateMaxFilter();
            }

            return null;
        }

        /// <summary>
        /// Returns true when the descriptor, or at least one child of a composite, could be loaded
        /// into a picker.
        /// </summary>
        public override bool ApplyFilter(FilterDescriptor filterDescriptor)
        {
            bool applied = false;

            FilterDescriptor minFilter = null;
            FilterDescriptor maxFilter = null;

            CompositeFilterDescriptor compositeFilter = filterDescriptor as CompositeFilterDescriptor;
            if (compositeFilter != null)
            {
                // The first child that applies fills the min slot and the next fills the max slot;
                // the slots only count matches, since the operator decides which picker a child
                // sets. Once both slots are filled, the remaining children are not applied.
                foreach (FilterDescriptor descriptor in compositeFilter.FilterDescriptors)
                {
                    if (minFilter == null && this.ApplyFilterDescriptor(descriptor))
                    {
                        minFilter = descriptor;
                    }
                    else if (maxFilter == null && this.ApplyFilterDescriptor(descriptor))
                    {
                        maxFilter = descriptor;
                    }
                }

                if (maxFilter != null || minFilter != null)
                {
                    applied = true;
                }
            }
            else
            {
                applied = this.ApplyFilterDescriptor(filterDescriptor);
            }

            return applied;
        }

        /// <summary>
        /// Sets picker values without the guard, so Editor_ValueChanged runs for each set, clamping
        /// the other picker and notifying the owner. For example, IsLessThan with a convertible
        /// value sets only To.
        /// </summary>
        private bool ApplyFilterDescriptor(FilterDescriptor filterDescriptor)
        {
            if (!this.ValidateDescrptor(filterDescriptor))
            {
                return false;
            }

            DateTime value;
            try
            {
                // Any conversion failure, such as a string that is not a date, makes the
                // descriptor count as not applicable instead of throwing.
                value = Convert.ToDateTime(filterDescriptor.Value);
            }
            catch (Exception)
            {
                return false;
            }

            bool applied = false;
            // IsEqualTo becomes a one-point range, with From and To both set to the value; any
            // operator other than equal, greater or less returns false.
            if (filterDescriptor.Operator == FilterOperator.IsEqualTo)                
            {
                this.MinValueDateTimePicker.Value = value;
                this.MaxValueDateTimePicker.Value = value;
                applied = true;
            }
            else if (filterDescriptor.Operator == FilterOperator.IsGreaterThan || filterDescriptor.Operator == FilterOperator.IsGreaterThanOrEqualTo)
            {
                this.MinValueDateTimePicker.Value = value;
                applied = true;
            }
            else if (filterDescriptor.Operator == FilterOperator.IsLessThan || filterDescriptor.Operator == FilterOperator.IsLessThanOrEqualTo)
            {
                this.MaxValueDateTimePicker.Value = value;
                applied = true;
            }

            return applied;
        }

        /// <summary>
        /// Rejects descriptors for another property or with a null Value before any conversion is
        /// attempted.
        /// </summary>
        private bool ValidateDescrptor(FilterDescriptor filterDescriptor)
        {
            if (filterDescriptor.PropertyName != this.PropertyName ||
                filterDescriptor.Value == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Restores the unfiltered state under the guard so the handler stays silent, then
        /// refreshes the indicator and notifies the owner once; Owner must be set.
        /// </summary>
        public override void ClearFilter()
        {
            this.suspendEditorsSync = true;
            this.SetMinEditorValue(this.minValue);
            this.SetMaxEditorValue(this.maxValue);
            this.suspendEditorsSync = false;

            this.UpdateFilterIndicator();
            this.Owner.CategoryFilterChanged(this);
        }

        /// <summary>
        /// Uses the current From picker value; GetFilter calls this only after confirming that the
        /// value HasValue.
        /// </summary>
        protected virtual FilterDescriptor CreateMinFilter()
        {
            FilterDescriptor minFilter = new FilterDescriptor(this.PropertyName, FilterOperator.IsGreaterThanOrEqualTo, this.GetMinEditorValue());
            return minFilter;
        }

        protected virtual FilterDescriptor CreateMaxFilter()
        {
            FilterDescriptor maxFilter = new FilterDescriptor(this.PropertyName, FilterOperator.IsLessThanOrEqualTo, this.GetMaxEditorValue());
            return maxFilter;
        }

        /// <summary>
        /// Subclasses can override these accessors to change how picker values are read and
        /// written. Every comparison and descriptor in this class goes through them, except
        /// Editor_ValueChanged, AdjustDateTimePickerProperties and ApplyFilterDescriptor, which use
        /// the pickers directly.
        /// </summary>
        protected virtual DateTime? GetMinEditorValue()
        {
           return this.minValueDateTimePicker.Value;
        }

        protected virtual DateTime? GetMaxEditorValue()
        {
            return this.maxValueDateTimePicker.Value;
        }

        protected virtual void SetMinEditorValue(DateTime? newValue)
        {
            this.minValueDateTimePicker.Value = newValue;
        }

        protected virtual void SetMaxEditorValue(DateTime? newValue)
        {
            this.maxValueDateTimePicker.Value = newValue;
        }
    }
}
