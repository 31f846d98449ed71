/*
 * Filters one numeric property by a minimum and a maximum bound, edited through two spin editors
 * and a two-thumb range track bar. CreateItems scans the data values for their lowest and highest
 * numbers, stores them in minValue and maxValue, and sets the editors to that full range.
 * Editor_ValueChanged keeps the editors and the track bar in step, and suspendEditorsSync stops
 * the writes it makes itself from starting another round. GetFilter turns each editor that has
 * moved off the data range into a bound descriptor, and ApplyFilter loads such descriptors back
 * into the editors.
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
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Localization;
using Telerik.WinControls.Layouts;

namespace Telerik.WinControls.UI.FilterView
{
    public class FilterViewNumericCategoryElement : BaseFilterViewCategoryElement
    {   
        /// <summary>
        /// Assigned only by CreateItemsHolder. CreateChildElements adds the editors row and the
        /// track bar to it, so it must already exist by then.
        /// </summary>
        private Telerik.WinControls.Layouts.StackLayoutPanel mainStack;
        private StackLayoutElement editorsStack;
        /// <summary>
        /// UpdateEditorsVisibility tests this as flags: the SpinEditors bit shows both spin editors
        /// and the TrackBar bit shows the track bar.
        /// </summary>
        private FilterViewNumericCategoryMode mode;

        /// <summary>
        /// The lowest and highest numbers found by the last CreateItems. They are the unfiltered
        /// range that the editors are compared with, and the base of the track bar position
        /// mapping.
        /// </summary>
        protected decimal minValue;
        protected decimal maxValue;

        private LightVisualElement minValueTextElement;
        private RadSpinEditorElement minValueSpinEditor;
        private LightVisualElement maxValueTextElement;
        private RadSpinEditorElement maxValueSpinEditor;
        private RadTrackBarElement trackBarElement;

        /// <summary>
        /// Set while this class writes editor or track bar values itself. The ValueChanged events
        /// those writes raise then return at once instead of syncing back.
        /// </summary>
        private bool suspendEditorsSync = false;
        
        /// <summary>
        /// The parameterless constructor uses a placeholder property name and int as the type.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public FilterViewNumericCategoryElement()
            : this("NumericProperty", typeof(int), "")    
        {
        }

        public FilterViewNumericCategoryElement(string propertyName, Type propertyType, string displayName = "")
            : base(propertyName, propertyType, displayName)
        {
        }

        protected override void DisposeManagedResources()
        {
            base.DisposeManagedResources();

            // Expects the editors and track bar created by CreateChildElements to exist.
            this.minValueSpinEditor.ValueChanged -= this.Editor_ValueChanged;
            this.maxValueSpinEditor.ValueChanged -= this.Editor_ValueChanged;
            // The track bar handler is attached to RangeValueChanged and detached here from it.
            this.trackBarElement.RangeValueChanged -= this.Editor_ValueChanged;
        }

        #region RadElement Overrides

        /// <summary>
        /// Method called from within the RadElement constructor that initializes
        /// fields with default values. You can safely access public properties here.
        /// All other properties of class types/structs may have null or unitilized values.
        /// </summary>
        protected override void InitializeFields()
        {
            base.InitializeFields();            
            this.mode = FilterViewNumericCategoryMode.Combined;

            // Both bounds start at -1 until CreateItems replaces them with the scanned range.
            this.minValue = -1;
            this.maxValue = -1;
            // The number of track bar steps used once the data range is wider than this count; see
            // OneStepValue.
            this.StepsCount = 50;
        }


        /// <summary>
        /// Called from within the constructor - this method creates and initializes the
        /// children of the RadElement.
        /// </summary>
        protected override void CreateChildElements()
        {
            base.CreateChildElements();
                                                
            this.editorsStack = this.CreateEditorsStack();
            this.editorsStack.Orientation = Orientation.Horizontal;
            this.editorsStack.StretchHorizontally = true;
            this.editorsStack.StretchVertically = true;
            // mainStack comes from CreateItemsHolder and must be set before this Add.
            this.mainStack.Children.Add(this.editorsStack);

            this.minValueTextElement = this.CreateMinValueTextElement();
            // The label text is read from the filter view localization provider when the element
            // is built.
            this.minValueTextElement.Text = LocalizationProvider<RadFilterViewLocalizationProvider>.CurrentProvider.GetLocalizedString("NumericCategoryFrom");
            this.minValueTextElement.StretchHorizontally = false;
            this.editorsStack.Children.Add(this.minValueTextElement);
            
            this.minValueSpinEditor = this.CreateMinValueEditor();
            this.minValueSpinEditor.StretchHorizontally = true;
            this.minValueSpinEditor.ValueChanged += this.Editor_ValueChanged;
            this.minValueSpinEditor.Margin = new Padding(2);
            // Lets the minimum editor be cleared to null. The sync handler then treats it as the
            // data minimum, and the change tests treat it as no bound.
            this.minValueSpinEditor.EnableNullValueInput = true;           
            this.editorsStack.Children.Add(this.minValueSpinEditor);

            this.maxValueTextElement = this.CreateMaxValueTextElement();
            this.maxValueTextElement.Text = LocalizationProvider<RadFilterViewLocalizationProvider>.CurrentProvider.GetLocalizedString("NumericCategoryTo");
            this.maxValueTextElement.StretchHorizontally = false;
            this.editorsStack.Children.Add(this.maxValueTextElement);
        
            this.maxValueSpinEditor = this.CreateMaxValueEditor();
            this.maxValueSpinEditor.StretchHorizontally = true;
            this.maxValueSpinEditor.Margin = new Padding(2);
            this.maxValueSpinEditor.ValueChanged += this.Editor_ValueChanged;
            this.editorsStack.Children.Add(this.maxValueSpinEditor);

            this.trackBarElement = this.CreateTrackBarElement();
            // Range mode gives the track bar a range whose Start and End are the two thumbs. The
            // sync handler and ClearFilter read and write them through Ranges[0].
            this.trackBarElement.TrackBarMode = TrackBarRangeMode.Range;            
            this.trackBarElement.Margin = new Padding(2);
            this.trackBarElement.ShowButtons = false;
            this.trackBarElement.RangeValueChanged += this.Editor_ValueChanged;
            this.mainStack.Children.Add(this.trackBarElement); 

            // Applies the current display mode to the newly created editors.
            this.UpdateEditorsVisibility();
        }
        #endregion
        #region ElementCreation

        /// <summary>
        /// Factory hooks let a subclass supply its own layout, label, spin editor or track bar
        /// instance. The caller then sets the common properties on it.
        /// </summary>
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

        protected virtual RadSpinEditorElement CreateMinValueEditor()
        {
            return new RadSpinEditorElement();
        }

        protected virtual LightVisualElement CreateMaxValueTextElement()
        {
            return new LightVisualElement();
        }

        protected virtual RadSpinEditorElement CreateMaxValueEditor()
        {
            return new RadSpinEditorElement();
        }

        protected virtual RadTrackBarElement CreateTrackBarElement()
        {
            return new RadTrackBarElement();
        }
        #endregion

        #region Properties
        public Telerik.WinControls.Layouts.StackLayoutPanel MainStack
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

        public RadSpinEditorElement MinValueSpinEditor
        {
            get
            {
                return this.minValueSpinEditor;
            }
        }

        public LightVisualElement MaxValueTextElement
        {
            get
            {
                return this.maxValueTextElement;
            }
        }

        public RadSpinEditorElement MaxValueSpinEditor
        {
            get
            {
                return this.maxValueSpinEditor;
            }
        }

        public RadTrackBarElement TrackBarElement
        {
            get
            {
                return this.trackBarElement;
            }
        }

        [DefaultValue(FilterViewNumericCategoryMode.Combined)]
        public FilterViewNumericCategoryMode DisplayMode
        {
            get
            {
                return this.mode;
            }
            set
            {
                // With the same mode there is nothing to change.
                if (this.mode == value)
                {
                    return;
                }

                this.mode = value;

                // Only visibility changes here; the track bar limits set by CreateItems are not
                // recomputed.
                this.UpdateEditorsVisibility();
            }
        }

        /// <summary>
        /// Compares each nullable editor value with the data range; an editor cleared to null sets
        /// no bound, so it does not count as a change.
        /// </summary>
        public override bool IsFilterChanged
        {
            get
            {
                bool isMinValueChanged = this.GetMinEditorValue().HasValue && this.minValue != this.GetMinEditorValue();
                bool isMaxValueChanged = this.GetMaxEditorValue().HasValue && this.maxValue != this.GetMaxEditorValue();

                return isMinValueChanged || isMaxValueChanged;
            }
        }

        /// <summary>
        /// Read by OneStepValue and AdjustSpinEditorProperties. A cached OneStepValue is recomputed
        /// only after CreateItems, so a change takes effect on the next scan. A value of zero makes
        /// the decimal divisions there throw DivideByZeroException.
        /// </summary>
        [DefaultValue(50)]
        public int StepsCount { get; set; }

        /// <summary>
        /// Starts at 1. CreateItems sets it to -1 so that the getter recomputes it from the new
        /// range.
        /// </summary>
        private decimal oneStepValue = 1;
        private decimal OneStepValue
        {
            get
            {
                // Example: a range of 100 to 1100 with 50 steps gives a delta of 1000, so each
                // step is 20 and the track bar runs 0 to 50. A range of 10 to 40 gives a delta of
                // 30, which is not above 50, so the step is 1 and the track bar shows the values
                // themselves.
                if (this.oneStepValue < 0)
                {
                    decimal delta = this.maxValue - this.minValue;

                    if (delta > this.StepsCount)
                    {
                        this.oneStepValue = delta / (decimal)this.StepsCount;
                    }
                    else
                    {
                        this.oneStepValue = 1;
                    }
                }

                return this.oneStepValue;
            }
            set
            {
                this.oneStepValue = value;
            }
        }

        #endregion

        private void UpdateEditorsVisibility()
        {
            // Each flag is tested on its own. The two label elements are not hidden in any mode.
            if ((this.mode & FilterViewNumericCategoryMode.SpinEditors) == FilterViewNumericCategoryMode.SpinEditors)
            {
                this.minValueSpinEditor.Visibility = ElementVisibility.Visible;
                this.maxValueSpinEditor.Visibility = ElementVisibility.Visible;
            }
            else
            {
                this.minValueSpinEditor.Visibility = ElementVisibility.Collapsed;
                this.maxValueSpinEditor.Visibility = ElementVisibility.Collapsed;
            }

            if ((this.mode & FilterViewNumericCategoryMode.TrackBar) == FilterViewNumericCategoryMode.TrackBar)
            {
                this.trackBarElement.Visibility = ElementVisibility.Visible;
            }
            else
            {
                this.trackBarElement.Visibility = ElementVisibility.Collapsed;
            }
        }

        private void Editor_ValueChanged(object sender, EventArgs e)
        {
            // A write made by this handler, CreateItems or ClearFilter raises ValueChanged again;
            // returning here stops the loop.
            if (this.suspendEditorsSync)
            {
                return;
            }

            this.suspendEditorsSync = true;
            // The track bar moved, so its thumb positions are turned back into values. With steps,
            // position 10 in the range 100 to 1100 (step 20) gives 100 + 10 * 20 = 300. Without
            // steps, the positions are the values.
            if (sender == this.trackBarElement)
            {
                decimal minRangeValue = (decimal)this.trackBarElement.Ranges[0].Start;
                decimal maxRangeValue = (decimal)this.trackBarElement.Ranges[0].End;

                if (this.OneStepValue > 1)
                {
                    minRangeValue = this.minValue + minRangeValue * this.OneStepValue;
                    maxRangeValue = this.minValue + maxRangeValue * this.OneStepValue;
                }
                this.SetMinEditorValue(minRangeValue);
                this.SetMaxEditorValue(maxRangeValue);
            }
            else if (sender == this.minValueSpinEditor)
            {
                // An editor cleared to null falls back to the data minimum. Track positions are
                // offsets from the minimum only when steps are used.
                decimal minValue = (this.GetMinEditorValue() ?? this.minValue) - (this.OneStepValue > 1 ? this.minValue : 0);
                // This is the inverse of the track bar mapping. With the range 100 to 1100 and a
                // step of 20, an editor value of 300 gives (300 - 100) / 20 = position 10.
                this.trackBarElement.Ranges[0].Start = (float)(minValue / this.OneStepValue);

                //correct editors values if needed
                if (this.maxValueSpinEditor.NullableValue < this.minValueSpinEditor.NullableValue)
                {
                    // A lifted comparison of nullable decimals is false when either editor is
                    // null, so a cleared editor never triggers this. The write raises ValueChanged
                    // on the maximum editor, which returns at the guard because sync is still
                    // suspended.
                    this.maxValueSpinEditor.NullableValue = this.minValueSpinEditor.NullableValue;
                }
            }
            else if (sender == this.maxValueSpinEditor)
            {
                decimal maxValue = (this.GetMaxEditorValue() ?? this.maxValue) - (this.OneStepValue > 1 ? this.minValue : 0);
                // Same mapping as for the minimum: with the range 100 to 1100 and a step of 20, an
                // editor value of 1100 gives position 50.
                this.trackBarElement.Ranges[0].End = (float)(maxValue / this.OneStepValue);

                //correct editors values if needed
                if (this.minValueSpinEditor.NullableValue > this.maxValueSpinEditor.NullableValue)
                {
                    // Mirrors the minimum branch: the nulls rule and the suspended re-entry apply
                    // the same way.
                    this.minValueSpinEditor.NullableValue = this.maxValueSpinEditor.NullableValue;
                }
            }
            // Sync is released before the notification so that later edits sync normally.
            this.suspendEditorsSync = false;

            // Reports the change with no item, since this category holds no IFilterViewItem
            // entries.
            this.ItemFilterChanged(null);
        }

        public override void CreateItems(ICollection<object> values)
        {
            // With no data, both editors are cleared and the previous minValue and maxValue are
            // kept.
            if (values == null || values.Count == 0)
            {
                this.minValueSpinEditor.NullableValue = null;
                this.maxValueSpinEditor.NullableValue = null;
                return;
            }

            // Starting at the opposite extremes makes the first converted value both the minimum
            // and the maximum.
            this.minValue = decimal.MaxValue;
            this.maxValue = decimal.MinValue;

            bool isValueFetched = false;
            foreach (var value in values)
            {
                // Nulls and database nulls add nothing to the range.
                if (value == null || value == DBNull.Value)
                {
                    continue;
                }

                decimal decimalValue = 0;
                bool isConverted = false;
                Type valueType = value.GetType();
                if (TelerikHelper.IsNumericType(valueType))
                {
                    // Convert.ToDecimal throws OverflowException for a float or double outside the
                    // decimal range, including NaN and infinity. Nothing here catches it.
                    decimalValue = Convert.ToDecimal(value);
                    isConverted = true;
                }
                else if (value is string)
                {
                    string strValue = value.ToString();
                    // Strings count only if decimal.TryParse accepts them in the current culture;
                    // other types, such as dates, are skipped. Example: 5, "12", null and "abc"
                    // give a range of 5 to 12.
                    isConverted = decimal.TryParse(strValue, out decimalValue);
                }

                if (isConverted == false)
                {
                    continue;
                }
                
                isValueFetched = true;

                if (this.minValue > decimalValue)
                {
                    this.minValue = decimalValue;
                }

                if (this.maxValue < decimalValue)
                {
                    this.maxValue = decimalValue;
                }
            }

            if (isValueFetched == false)
            {
                // Nothing numeric was found, so the editors are cleared. minValue and maxValue are
                // left at decimal.MaxValue and decimal.MinValue.
                this.minValueSpinEditor.NullableValue = null;
                this.maxValueSpinEditor.NullableValue = null;
                return;
            }
            // Forces OneStepValue to recompute from the new range.
            this.OneStepValue = -1;

            // Suspended so that setting the editors to the range ends does not move the track bar
            // or report a filter change.
            this.suspendEditorsSync = true;
            // The spin editors hold the filter values, so they are set up in every mode.
            this.AdjustSpinEditorProperties();
            // In spin-editor-only mode, the track bar keeps its previous limits.
            if ((this.mode & FilterViewNumericCategoryMode.TrackBar) == FilterViewNumericCategoryMode.TrackBar)
            {
                this.AdjustTrackBarProperties();
            }
            this.suspendEditorsSync = false;
        }

        public override void ClearItems()
        {
            // Only the stored range is reset. The editors, the track bar and the cached step keep
            // their values.
            this.minValue = default(decimal);
            this.maxValue = default(decimal);
        }

        protected virtual void AdjustSpinEditorProperties()
        {
            var delta = this.maxValue - this.minValue;
            var step = delta / this.StepsCount;

            // The spin step is the range divided by StepsCount, and at least 0.01.
            if (step < 0.01m)
            {
                step = 0.01m;
            }

            int decimalPlaces = 0;
            if (TelerikHelper.IsInteger(this.PropertyType))
            {
                // Integer properties truncate the step, use at least 1 and show no decimals.
                // Example: a range of 0 to 3 gives 0.06, truncated to 0 and raised to 1; a range
                // of 0 to 1000 gives 20.
                step = (int)step;
                step = Math.Max(1, step);
            }
            else
            {
                decimalPlaces = 2;
            }

            this.minValueSpinEditor.MinValue = this.minValue;
            this.minValueSpinEditor.MaxValue = this.maxValue;
            this.minValueSpinEditor.Step = step;
            this.minValueSpinEditor.DecimalPlaces = decimalPlaces;
            // The editors start at the range ends, so IsFilterChanged and GetFilter see no change
            // until the user moves one.
            this.SetMinEditorValue(this.minValue);

            this.maxValueSpinEditor.MinValue = this.minValue;
            this.maxValueSpinEditor.MaxValue = this.maxValue;
            this.maxValueSpinEditor.Step = step;
            this.maxValueSpinEditor.DecimalPlaces = decimalPlaces;
            this.SetMaxEditorValue(this.maxValue);
        }

        protected virtual void AdjustTrackBarProperties()
        {
            if (this.trackBarElement.Ranges.Count > 0)
            {
                // Any previous range is removed before the new limits are set.
                this.trackBarElement.Ranges.Clear();
            }
            float minRangeValue = (float)this.minValue;
            float maxRangeValue = (float)this.maxValue;

            // Wide ranges use step positions 0 to StepsCount. Narrow ones use the values directly,
            // converted to float, which can round large or finely divided decimals.
            if (this.OneStepValue > 1)
            {
                minRangeValue = 0;
                maxRangeValue = this.StepsCount;
            }
            this.TrackBarElement.SuspendCreateTicksAndLabels();
            this.trackBarElement.Minimum = minRangeValue;
            this.trackBarElement.Maximum = maxRangeValue;
            this.TrackBarElement.ResumeCreateTicksAndLabels(true);
        }

        public override RadElement CreateItemsHolder()
        {
            // Builds the vertical main stack that CreateChildElements fills with the editors row
            // and the track bar.
            this.mainStack = this.CreateMainStack();
            this.mainStack.Orientation = Orientation.Vertical;
            this.mainStack.Margin = new Padding(3);
            return this.mainStack;
        }

        public override FilterDescriptor GetFilter()
        {
            // Same change tests as IsFilterChanged. Example: for the range 0 to 1000, editors at
            // 200 and 1000 yield one IsGreaterThanOrEqualTo 200 descriptor, and editors at 200 and
            // 800 yield an And composite of both bounds.
            bool isMinValueChanged = this.GetMinEditorValue().HasValue && this.minValue != this.GetMinEditorValue();
            bool isMaxValueChanged = this.GetMaxEditorValue().HasValue && this.maxValue != this.GetMaxEditorValue();

            if (isMinValueChanged && isMaxValueChanged)
            {
                CompositeFilterDescriptor filter = new CompositeFilterDescriptor();
                filter.LogicalOperator = FilterLogicalOperator.And;
                var minFilter = this.CreateMinFilter();
                var maxFilter = this.CreateMaxFilter();

                filter.FilterDescriptors.Add(minFilter);
                filter.FilterDescriptors.Add(maxFilter);

                return filter;
            }
            else if (isMinValueChanged)
            {
                return this.CreateMinFilter();
            }
            else if (isMaxValueChanged)
            {
                return this.CreateMaxFilter();
            }
            // If both editors are at the range ends or cleared, there is no filter.
            return null;
        }

        public override bool ApplyFilter(FilterDescriptor filterDescriptor)
        {
            bool isApplied = false;

            FilterDescriptor minDescriptor = null;
            FilterDescriptor maxDescriptor = null;

            CompositeFilterDescriptor compositeDescriptor = filterDescriptor as CompositeFilterDescriptor;
            if (compositeDescriptor != null)
            {
                // The composite's LogicalOperator is not examined. The first descriptor that
                // applies fills minDescriptor and the second fills maxDescriptor, whatever their
                // operators. Once both are set, the conditions short-circuit, so later descriptors
                // are not applied at all.
                foreach (var descriptor in compositeDescriptor.FilterDescriptors)
                {
                    if (minDescriptor == null && this.ApplyFilterDescriptor(descriptor))
                    {
                        minDescriptor = descriptor;
                    }
                    else if (maxDescriptor == null && this.ApplyFilterDescriptor(descriptor))
                    {
                        maxDescriptor = descriptor;
                    }
                }

                if (maxDescriptor != null || minDescriptor != null)
                {
                    isApplied = true;
                }
            }
            else
            {
                isApplied = this.ApplyFilterDescriptor(filterDescriptor);
            }

            return isApplied;
        }

        private bool ApplyFilterDescriptor(FilterDescriptor filterDescriptor)
        {
            if (!this.ValidateDescrptor(filterDescriptor))
            {
                return false;
            }
            decimal value;
            try
            {
                // Any value that Convert.ToDecimal cannot handle, whether by cast, format or
                // overflow, makes the descriptor not apply.
                value = Convert.ToDecimal(filterDescriptor.Value);
            }
            catch (Exception)
            {
                return false;
            }

            if (filterDescriptor.Operator == FilterOperator.IsEqualTo)
            {
                // IsEqualTo pins both editors to the value.
                this.MinValueSpinEditor.Value = value;
                this.MaxValueSpinEditor.Value = value;
                return true;
            }
            else if (filterDescriptor.Operator == FilterOperator.IsGreaterThan || filterDescriptor.Operator == FilterOperator.IsGreaterThanOrEqualTo)
            {
                // Strict and inclusive bounds load the same way, and GetFilter later rebuilds them
                // as IsGreaterThanOrEqualTo or IsLessThanOrEqualTo.
                this.MinValueSpinEditor.Value = value;
                return true;
            }
            else if (filterDescriptor.Operator == FilterOperator.IsLessThan || filterDescriptor.Operator == FilterOperator.IsLessThanOrEqualTo)
            {
                this.MaxValueSpinEditor.Value = value;
                return true;
            }
            // Other operators, such as IsNotEqualTo, do not apply.
            return false;
        }

        private bool ValidateDescrptor(FilterDescriptor filterDescriptor)
        {
            // Descriptors for another property, or with a null value, are rejected.
            if (filterDescriptor.PropertyName != this.PropertyName || filterDescriptor.Value == null)
            {
                return false;
            }

            return true;
        }

        public override void ClearFilter()
        {
            // Suspended so the editor and track bar writes below do not sync each other or report
            // changes one at a time.
            this.suspendEditorsSync = true;
            this.SetMinEditorValue(this.minValue);
            this.SetMaxEditorValue(this.maxValue);

            var minValue = (float)this.minValue;
            var maxValue = (float)this.maxValue;
            // Uses the same position mapping as AdjustTrackBarProperties, so the thumbs go to the
            // track bar ends.
            if (this.OneStepValue > 1)
            {
                minValue = 0;
                maxValue = this.StepsCount;
            }

            // Assumes the track bar has a range at index 0.
            this.trackBarElement.Ranges[0].Start = minValue;
            this.trackBarElement.Ranges[0].End = maxValue;
            this.suspendEditorsSync = false;
            // The indicator is refreshed and the owner is told once about the cleared category.
            this.UpdateFilterIndicator();
            this.Owner.CategoryFilterChanged(this);
        }

        protected virtual FilterDescriptor CreateMinFilter()
        {
            // GetFilter calls this only when the editor has a value, so the descriptor value is
            // not null there.
            FilterDescriptor minDescriptor = new FilterDescriptor(this.PropertyName, FilterOperator.IsGreaterThanOrEqualTo, this.GetMinEditorValue());
            return minDescriptor;
        }

        protected virtual FilterDescriptor CreateMaxFilter()
        {
            FilterDescriptor maxDescriptor = new FilterDescriptor(this.PropertyName, FilterOperator.IsLessThanOrEqualTo, this.GetMaxEditorValue());
            return maxDescriptor;
        }

        /// <summary>
        /// Hooks for reading and writing editor values. The change tests, descriptor builders, sync
        /// handler and ClearFilter go through them.
        /// </summary>
        protected virtual decimal? GetMinEditorValue()
        {
            return this.minValueSpinEditor.NullableValue;
        }

        protected virtual decimal? GetMaxEditorValue()
        {
            return this.maxValueSpinEditor.NullableValue;
        }

        protected virtual void SetMinEditorValue(decimal? newValue)
        {
            this.minValueSpinEditor.NullableValue = newValue;
        }

        protected virtual void SetMaxEditorValue(decimal? newValue)
        {
            this.maxValueSpinEditor.NullableValue = newValue;
        }
    }
}
