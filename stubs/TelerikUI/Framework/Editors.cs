// Stands in for the editor elements of Telerik UI for WinForms that the fragments host: spin editor, date-time
// picker, range track bar, drop-down lists (plain and checked), check box and radio button elements, scroll bar.
// Each keeps its value, enforces its limits and raises its change events.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public partial class RadSpinEditorElement : LightVisualElement
    {
        private decimal? value = 0m;
        private readonly RadTextBoxItem textBoxItem = new RadTextBoxItem();
        private readonly RadButtonItem buttonUp = new RadButtonItem();
        private readonly RadButtonItem buttonDown = new RadButtonItem();

        public RadSpinEditorElement()
        {
            this.Children.Add(this.textBoxItem);
            this.Children.Add(this.buttonUp);
            this.Children.Add(this.buttonDown);
            this.buttonUp.Click += (s, e) => this.Value += this.Step;
            this.buttonDown.Click += (s, e) => this.Value -= this.Step;
        }

        public RadTextBoxItem TextBoxItem { get { return this.textBoxItem; } }
        public RadButtonItem ButtonUp { get { return this.buttonUp; } }
        public RadButtonItem ButtonDown { get { return this.buttonDown; } }

        public event EventHandler ValueChanged;

        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; } = 100m;
        public decimal Step { get; set; } = 1m;
        public int DecimalPlaces { get; set; }
        public bool EnableNullValueInput { get; set; }

        /// <summary>The value kept within MinValue..MaxValue; null only when null input is enabled.</summary>
        public decimal? NullableValue
        {
            get { return this.value; }
            set
            {
                decimal? newValue = value.HasValue ? Math.Max(this.MinValue, Math.Min(this.MaxValue, value.Value)) : (this.EnableNullValueInput ? (decimal?)null : this.MinValue);
                if (newValue == this.value) { return; }
                this.value = newValue;
                this.Text = newValue.HasValue ? newValue.Value.ToString("F" + this.DecimalPlaces) : string.Empty;
                this.textBoxItem.Text = this.Text;
                if (this.ValueChanged != null) { this.ValueChanged(this, EventArgs.Empty); }
            }
        }

        public decimal Value
        {
            get { return this.value ?? this.MinValue; }
            set { this.NullableValue = value; }
        }
    }

    public partial class RadDateTimePickerElement : LightVisualElement
    {
        private DateTime? value;

        public event EventHandler ValueChanged;

        public DateTime MinDate { get; set; } = DateTimePicker.MinimumDateTime;
        public DateTime MaxDate { get; set; } = DateTimePicker.MaximumDateTime;

        /// <summary>The date kept within MinDate..MaxDate, or null.</summary>
        public DateTime? Value
        {
            get { return this.value; }
            set
            {
                DateTime? newValue = value.HasValue ? (DateTime?)new DateTime(Math.Max(this.MinDate.Ticks, Math.Min(this.MaxDate.Ticks, value.Value.Ticks))) : null;
                if (newValue == this.value) { return; }
                this.value = newValue;
                this.Text = newValue.HasValue ? newValue.Value.ToShortDateString() : string.Empty;
                if (this.ValueChanged != null) { this.ValueChanged(this, EventArgs.Empty); }
            }
        }
    }

    public enum TrackBarRangeMode { SingleThumb, StartFromTheBeginning, Range }

    /// <summary>One range of a track bar; moving its ends is reported by the owner.</summary>
    public partial class TrackBarRange
    {
        private float start;
        private float end;

        internal RadTrackBarElement Owner { get; set; }

        public float Start { get { return this.start; } set { this.start = value; if (this.Owner != null) { this.Owner.OnRangeValueChanged(); } } }
        public float End { get { return this.end; } set { this.end = value; if (this.Owner != null) { this.Owner.OnRangeValueChanged(); } } }

        internal void SetValues(float start, float end) { this.start = start; this.end = end; }
    }

    public partial class TrackBarRangeCollection : Collection<TrackBarRange>
    {
        private readonly RadTrackBarElement owner;
        internal TrackBarRangeCollection(RadTrackBarElement owner) { this.owner = owner; }
        protected override void InsertItem(int index, TrackBarRange item) { item.Owner = this.owner; base.InsertItem(index, item); }
    }

    public partial class RadTrackBarElement : LightVisualElement
    {
        private readonly TrackBarRangeCollection ranges;
        private int suspendCount;

        public RadTrackBarElement() { this.ranges = new TrackBarRangeCollection(this); }

        public event EventHandler ValueChanged;
        public event EventHandler RangeValueChanged;

        public TrackBarRangeCollection Ranges { get { return this.ranges; } }
        public TrackBarRangeMode TrackBarMode { get; set; }
        public bool ShowButtons { get; set; }
        public float Minimum { get; set; }
        public float Maximum { get; set; } = 100f;

        public void SuspendCreateTicksAndLabels() { this.suspendCount++; }

        /// <summary>Rebuilds the scale; a range track bar without ranges gets one spanning Minimum..Maximum.</summary>
        public void ResumeCreateTicksAndLabels(bool update)
        {
            if (this.suspendCount > 0) { this.suspendCount--; }
            if (this.suspendCount > 0) { return; }
            if (this.TrackBarMode == TrackBarRangeMode.Range && this.ranges.Count == 0)
            {
                TrackBarRange range = new TrackBarRange();
                range.SetValues(this.Minimum, this.Maximum);
                this.ranges.Add(range);
            }
            if (update) { this.InvalidateMeasure(); }
        }

        internal void OnRangeValueChanged()
        {
            if (this.RangeValueChanged != null) { this.RangeValueChanged(this, EventArgs.Empty); }
            if (this.ValueChanged != null) { this.ValueChanged(this, EventArgs.Empty); }
        }
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>The text part of a drop-down list.</summary>
    public partial class RadDropDownListEditableAreaElement : LightVisualElement { }
}
