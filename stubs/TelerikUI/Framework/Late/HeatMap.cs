// Stands in for the heat map data items, colorizers, cell index, legend/title elements, categorical projection
// and event arguments of Telerik UI for WinForms (they work with the fragments' HeatMap definitions and element,
// so they are compiled with the fragments library).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI.HeatMap;

namespace Telerik.WinControls.UI.HeatMap
{
    /// <summary>A cell of the heat map by row and column; -1 stands for a header row or column.</summary>
    public struct CellIndex : IEquatable<CellIndex>
    {
        public const int HeaderCellIndex = -1;
        public static readonly CellIndex Empty = new CellIndex(int.MinValue, int.MinValue);

        public CellIndex(int rowIndex, int columnIndex)
        {
            this.RowIndex = rowIndex;
            this.ColumnIndex = columnIndex;
        }

        public int RowIndex { get; private set; }
        public int ColumnIndex { get; private set; }
        public bool IsEmpty { get { return this.Equals(Empty); } }
        public bool IsHeaderCell { get { return !this.IsEmpty && (this.RowIndex == HeaderCellIndex || this.ColumnIndex == HeaderCellIndex); } }
        public bool IsDataCell { get { return this.RowIndex >= 0 && this.ColumnIndex >= 0; } }

        public bool Equals(CellIndex other) { return this.RowIndex == other.RowIndex && this.ColumnIndex == other.ColumnIndex; }
        public override bool Equals(object obj) { return obj is CellIndex && this.Equals((CellIndex)obj); }
        public override int GetHashCode() { return (this.RowIndex * 397) ^ this.ColumnIndex; }
        public static bool operator ==(CellIndex a, CellIndex b) { return a.Equals(b); }
        public static bool operator !=(CellIndex a, CellIndex b) { return !a.Equals(b); }
        public override string ToString() { return this.RowIndex + ", " + this.ColumnIndex; }
    }

    /// <summary>An item of a categorical heat map: its row category, column category and value.</summary>
    public partial class CategoricalHeatMapItem : HeatMapDataItem
    {
        private object rowCategory;
        private object columnCategory;
        private double value = double.NaN;

        public CategoricalHeatMapItem() { }

        public CategoricalHeatMapItem(object rowCategory, object columnCategory, double value)
        {
            this.rowCategory = rowCategory;
            this.columnCategory = columnCategory;
            this.value = value;
        }

        internal string RowGroupMember { get; set; }
        internal string ColumnGroupMember { get; set; }
        internal string ValueMember { get; set; }

        public object RowCategory
        {
            get { return this.IsDataBound ? this.GetValue(this.RowGroupMember) : this.rowCategory; }
            set { if (this.IsDataBound) { this[this.RowGroupMember] = value; } else { this.rowCategory = value; this.OnNotifyPropertyChanged("RowCategory"); } }
        }

        public object ColumnCategory
        {
            get { return this.IsDataBound ? this.GetValue(this.ColumnGroupMember) : this.columnCategory; }
            set { if (this.IsDataBound) { this[this.ColumnGroupMember] = value; } else { this.columnCategory = value; this.OnNotifyPropertyChanged("ColumnCategory"); } }
        }

        /// <summary>The numeric value, or NaN when the bound value is missing or not a number.</summary>
        public double Value
        {
            get
            {
                if (!this.IsDataBound) { return this.value; }
                object v = this.GetValue(this.ValueMember);
                return v != null && TelerikHelper.IsNumericType(v.GetType()) ? Convert.ToDouble(v) : double.NaN;
            }
            set { if (this.IsDataBound) { this[this.ValueMember] = value; } else { this.value = value; this.OnNotifyPropertyChanged("Value"); } }
        }

        protected override void OnNotifyPropertyChanged(string propertyName)
        {
            if (this.IsDataBound)
            {
                if (propertyName == this.RowGroupMember) { base.OnNotifyPropertyChanged("RowCategory"); }
                if (propertyName == this.ColumnGroupMember) { base.OnNotifyPropertyChanged("ColumnCategory"); }
                if (propertyName == this.ValueMember) { base.OnNotifyPropertyChanged("Value"); }
            }
            base.OnNotifyPropertyChanged(propertyName);
        }
    }

    /// <summary>Gives the categorical items the members they read and reports changes of category or value.</summary>
    internal class CategoricalHeatMapProjectedView : BaseProjectedView
    {
        private string rowGroupMember;
        private string columnGroupMember;
        private string valueMember;

        public CategoricalHeatMapProjectedView(HeatMapDataItemCollection items) : base(items)
        {
            foreach (HeatMapDataItem item in items) { this.OnAddedNew(item); }
        }

        public event EventHandler<CategoricalHeatMapItemChangedEventArgs> RowCategoryChanged;
        public event EventHandler<CategoricalHeatMapItemChangedEventArgs> ColumnCategoryChanged;
        public event EventHandler<CategoricalHeatMapItemChangedEventArgs> ValueChanged;

        public string RowGroupMember { get { return this.rowGroupMember; } set { this.rowGroupMember = value; this.UpdateMembers(); } }
        public string ColumnGroupMember { get { return this.columnGroupMember; } set { this.columnGroupMember = value; this.UpdateMembers(); } }
        public string ValueMember { get { return this.valueMember; } set { this.valueMember = value; this.UpdateMembers(); } }

        private void UpdateMembers()
        {
            foreach (CategoricalHeatMapItem item in this.Items.OfType<CategoricalHeatMapItem>()) { this.Apply(item); }
        }

        private void Apply(CategoricalHeatMapItem item)
        {
            item.RowGroupMember = this.rowGroupMember;
            item.ColumnGroupMember = this.columnGroupMember;
            item.ValueMember = this.valueMember;
        }

        protected override void OnAddedNew(HeatMapDataItem addedItem)
        {
            base.OnAddedNew(addedItem);
            CategoricalHeatMapItem item = addedItem as CategoricalHeatMapItem;
            if (item == null) { return; }
            this.Apply(item);
            item.PropertyChanged -= this.Item_PropertyChanged;
            item.PropertyChanged += this.Item_PropertyChanged;
        }

        protected override void OnCollectionChanged(object sender, Telerik.WinControls.Data.NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(sender, e);
            if (e.Action == Telerik.WinControls.Data.NotifyCollectionChangedAction.Reset)
            {
                foreach (HeatMapDataItem item in this.Items) { this.OnAddedNew(item); }
            }
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            CategoricalHeatMapItem item = (CategoricalHeatMapItem)sender;
            EventHandler<CategoricalHeatMapItemChangedEventArgs> handler =
                e.PropertyName == "RowCategory" ? this.RowCategoryChanged :
                e.PropertyName == "ColumnCategory" ? this.ColumnCategoryChanged :
                e.PropertyName == "Value" ? this.ValueChanged : null;
            if (handler != null) { handler(this, new CategoricalHeatMapItemChangedEventArgs(item)); }
        }

        public override void Dispose()
        {
            foreach (HeatMapDataItem item in this.Items) { item.PropertyChanged -= this.Item_PropertyChanged; }
            base.Dispose();
        }
    }

    /// <summary>The title shown above the heat map.</summary>
    public partial class HeatMapTitleElement : LightVisualElement
    {
        public HeatMapTitleElement()
        {
            this.TextAlignment = ContentAlignment.MiddleCenter;
        }
    }

    /// <summary>The legend: one item per colour step of the definition's colorizer, with a title.</summary>
    public partial class HeatMapLegendElement : LightVisualElement
    {
        private readonly RadHeatMapElement owner;
        private readonly StackLayoutElement panelElement = new StackLayoutElement();

        public HeatMapLegendElement(RadHeatMapElement owner)
        {
            this.owner = owner;
            this.Children.Add(this.panelElement);
        }

        public StackLayoutElement PanelElement { get { return this.panelElement; } }
        public string LegendTitle { get; set; }
        public string ValueFormat { get; set; }
        public bool AutoGenerateItems { get; set; } = true;

        /// <summary>Drops the legend items so they are made again from the current colorizer.</summary>
        public void ResetVisualItems()
        {
            this.panelElement.Children.Clear();
            this.InvalidateMeasure();
        }
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// A heat map item; unbound items hold their own values, bound ones read the fields of their record
    /// (DataBoundItem) and report the record's property changes.
    /// </summary>
    public abstract partial class HeatMapDataItem : IDataItem, INotifyPropertyChanged
    {
        private object dataBoundItem;

        public event PropertyChangedEventHandler PropertyChanged;

        public HeatMapDefinition Owner { get; internal set; }
        public bool IsDataBound { get { return this.dataBoundItem != null; } }

        public object DataBoundItem
        {
            get { return this.dataBoundItem; }
            set
            {
                INotifyPropertyChanged old = this.dataBoundItem as INotifyPropertyChanged;
                if (old != null) { old.PropertyChanged -= this.BoundItem_PropertyChanged; }
                this.dataBoundItem = value;
                INotifyPropertyChanged notifying = value as INotifyPropertyChanged;
                if (notifying != null) { notifying.PropertyChanged += this.BoundItem_PropertyChanged; }
            }
        }

        private PropertyDescriptorCollection Fields
        {
            get { return this.dataBoundItem != null ? TypeDescriptor.GetProperties(this.dataBoundItem) : PropertyDescriptorCollection.Empty; }
        }

        public int FieldCount { get { return this.Fields.Count; } }

        public object this[string name]
        {
            get { return this.GetValue(name); }
            set
            {
                PropertyDescriptor property = string.IsNullOrEmpty(name) ? null : this.Fields.Find(name, true);
                if (property != null) { property.SetValue(this.dataBoundItem, value); this.OnNotifyPropertyChanged(name); }
            }
        }

        public object this[int index]
        {
            get { return this.Fields[index].GetValue(this.dataBoundItem); }
            set { this.Fields[index].SetValue(this.dataBoundItem, value); }
        }

        public int IndexOf(string name) { return this.Fields.IndexOf(this.Fields.Find(name, true)); }

        /// <summary>The bound record's field of that name, or null when there is no such field.</summary>
        public object GetValue(string name)
        {
            PropertyDescriptor property = string.IsNullOrEmpty(name) ? null : this.Fields.Find(name, true);
            object value = property != null ? property.GetValue(this.dataBoundItem) : null;
            return value is DBNull ? null : value;
        }

        private void BoundItem_PropertyChanged(object sender, PropertyChangedEventArgs e) { this.OnNotifyPropertyChanged(e.PropertyName); }

        protected virtual void OnNotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null) { this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
        }
    }

    /// <summary>The items of a heat map definition, kept in its list source.</summary>
    public partial class HeatMapDataItemCollection : IList<HeatMapDataItem>, INotifyCollectionChanged
    {
        private readonly HeatMapDefinition owner;

        public HeatMapDataItemCollection(HeatMapDefinition owner)
        {
            this.owner = owner;
            owner.ListSource.CollectionView.CollectionChanged += (s, e) => { if (this.CollectionChanged != null) { this.CollectionChanged(this, e); } };
        }

        public event Telerik.WinControls.Data.NotifyCollectionChangedEventHandler CollectionChanged;

        private IList<HeatMapDataItem> Source { get { return this.owner.ListSource; } }

        public int Count { get { return this.Source.Count; } }
        public bool IsReadOnly { get { return this.owner.ListSource.IsDataBound; } }

        public HeatMapDataItem this[int index]
        {
            get { return this.Source[index]; }
            set { value.Owner = this.owner; this.Source[index] = value; }
        }

        public void Add(HeatMapDataItem item) { item.Owner = this.owner; this.Source.Add(item); }
        public void Insert(int index, HeatMapDataItem item) { item.Owner = this.owner; this.Source.Insert(index, item); }
        public bool Remove(HeatMapDataItem item) { return this.Source.Remove(item); }
        public void RemoveAt(int index) { this.Source.RemoveAt(index); }
        public void Clear() { this.Source.Clear(); }
        public bool Contains(HeatMapDataItem item) { return this.Source.Contains(item); }
        public int IndexOf(HeatMapDataItem item) { return this.Source.IndexOf(item); }
        public void CopyTo(HeatMapDataItem[] array, int index) { this.Source.CopyTo(array, index); }
        public IEnumerator<HeatMapDataItem> GetEnumerator() { return this.Source.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
    }

    /// <summary>Turns a value into a colour, either from absolute values or relative to the current minimum and maximum.</summary>
    public abstract partial class HeatMapColorizer
    {
        private bool isAbsolute;

        public event EventHandler ColorizerChanged;

        public bool IsAbsolute
        {
            get { return this.isAbsolute; }
            set { if (this.isAbsolute != value) { this.isAbsolute = value; this.OnColorizerChanged(); } }
        }

        /// <summary>The ARGB colour for a value placed between the minimum and maximum.</summary>
        public int GetColorInRelativeValues(double value, double minimum, double maximum)
        {
            double offset = maximum > minimum ? (value - minimum) / (maximum - minimum) : 0d;
            return this.GetColor(offset);
        }

        /// <summary>The ARGB colour for a value compared with the colorizer's own absolute stops.</summary>
        public int GetColorInAbsoluteValues(double value) { return this.GetColor(value); }

        protected abstract int GetColor(double offset);

        protected void OnColorizerChanged() { if (this.ColorizerChanged != null) { this.ColorizerChanged(this, EventArgs.Empty); } }
    }

    public partial class GradientStop
    {
        public GradientStop(Color color, float offset)
        {
            this.Color = color;
            this.Offset = offset;
        }
        public Color Color { get; private set; }
        public float Offset { get; private set; }
    }

    /// <summary>Blends the colours of the two stops around a value; values outside the stops take the end colours.</summary>
    public partial class HeatMapGradientColorizer : HeatMapColorizer
    {
        private readonly Telerik.WinControls.Data.ObservableCollection<GradientStop> gradientStops = new Telerik.WinControls.Data.ObservableCollection<GradientStop>();

        public HeatMapGradientColorizer()
        {
            this.gradientStops.CollectionChanged += (s, e) => this.OnColorizerChanged();
        }

        public Telerik.WinControls.Data.ObservableCollection<GradientStop> GradientStops { get { return this.gradientStops; } }

        protected override int GetColor(double offset)
        {
            if (this.gradientStops.Count == 0 || double.IsNaN(offset)) { return 0; }
            List<GradientStop> stops = this.gradientStops.OrderBy(s => s.Offset).ToList();
            if (offset <= stops[0].Offset) { return stops[0].Color.ToArgb(); }
            for (int i = 1; i < stops.Count; i++)
            {
                if (offset <= stops[i].Offset)
                {
                    GradientStop a = stops[i - 1], b = stops[i];
                    double t = (offset - a.Offset) / (b.Offset - a.Offset);
                    Func<int, int, int> mix = (x, y) => (int)Math.Round(x + (y - x) * t);
                    return Color.FromArgb(mix(a.Color.A, b.Color.A), mix(a.Color.R, b.Color.R), mix(a.Color.G, b.Color.G), mix(a.Color.B, b.Color.B)).ToArgb();
                }
            }
            return stops[stops.Count - 1].Color.ToArgb();
        }
    }

    public partial class HeatMapItemEventArgs : EventArgs
    {
        public HeatMapItemEventArgs(HeatMapDataItem item) { this.Item = item; }
        public HeatMapDataItem Item { get; private set; }
    }

    public partial class HeatMapItemCreatingEventArgs : EventArgs
    {
        public HeatMapItemCreatingEventArgs(HeatMapDataItem item) { this.Item = item; }
        public HeatMapDataItem Item { get; set; }
    }

    public partial class HeatMapIndexChangedEventArgs : EventArgs
    {
        public HeatMapIndexChangedEventArgs(CellIndex oldIndex, CellIndex newIndex) { this.OldCellIndex = oldIndex; this.NewCellIndex = newIndex; }
        public CellIndex OldCellIndex { get; private set; }
        public CellIndex NewCellIndex { get; private set; }
    }

    public partial class HeatMapIndexChangingEventArgs : CancelEventArgs
    {
        public HeatMapIndexChangingEventArgs(CellIndex oldIndex, CellIndex newIndex) { this.OldCellIndex = oldIndex; this.NewCellIndex = newIndex; }
        public CellIndex OldCellIndex { get; private set; }
        public CellIndex NewCellIndex { get; private set; }
    }

    public partial class HeatMapCellIndexEventArgs : EventArgs
    {
        public HeatMapCellIndexEventArgs(CellIndex cellIndex) { this.CellIndex = cellIndex; }
        public CellIndex CellIndex { get; private set; }
    }

    public partial class HeatMapScreenTipEventArgs : CancelEventArgs
    {
        public HeatMapScreenTipEventArgs(RadOffice2007ScreenTipElement screenTip, Point location, CellIndex cellIndex)
        {
            this.ScreenTip = screenTip;
            this.Location = location;
            this.CellIndex = cellIndex;
        }
        public RadOffice2007ScreenTipElement ScreenTip { get; private set; }
        public Point Location { get; set; }
        public CellIndex CellIndex { get; private set; }
    }

    public partial class HeatMapToolTipEventArgs : CancelEventArgs
    {
        public HeatMapToolTipEventArgs(RadToolTip toolTip, string text, int duration, Point location, CellIndex cellIndex)
        {
            this.ToolTip = toolTip;
            this.Text = text;
            this.Duration = duration;
            this.Location = location;
            this.CellIndex = cellIndex;
        }
        public RadToolTip ToolTip { get; private set; }
        public string Text { get; set; }
        public int Duration { get; set; }
        public Point Location { get; set; }
        public CellIndex CellIndex { get; private set; }
    }

    public partial class HeatMapCellPaintedEventArgs : EventArgs
    {
        public HeatMapCellPaintedEventArgs(CellIndex cellIndex, Graphics graphics, RectangleF bounds)
        {
            this.CellIndex = cellIndex;
            this.Graphics = graphics;
            this.Bounds = bounds;
        }
        public CellIndex CellIndex { get; private set; }
        public Graphics Graphics { get; private set; }
        public RectangleF Bounds { get; set; }
    }

    /// <summary>Lets a handler change how a cell is painted, or paint it and set Handled.</summary>
    public partial class HeatMapCellPaintingEventArgs : HeatMapCellPaintedEventArgs
    {
        public HeatMapCellPaintingEventArgs(CellIndex cellIndex, Graphics graphics, RectangleF bounds, Color backColor, Color foreColor,
            Color borderColor, int borderWidth, Font font, string text, ContentAlignment textAlignment, StringFormatFlags formatFlags, StringTrimming trimming)
            : base(cellIndex, graphics, bounds)
        {
            this.BackColor = backColor;
            this.ForeColor = foreColor;
            this.BorderColor = borderColor;
            this.BorderWidth = borderWidth;
            this.Font = font;
            this.Text = text;
            this.TextAlignment = textAlignment;
            this.FormatFlags = formatFlags;
            this.Trimming = trimming;
        }
        public bool Handled { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public Font Font { get; set; }
        public string Text { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public StringFormatFlags FormatFlags { get; set; }
        public StringTrimming Trimming { get; set; }
    }

    public partial class HeatMapHeaderCellPaintedEventArgs : HeatMapCellPaintedEventArgs
    {
        public HeatMapHeaderCellPaintedEventArgs(CellIndex cellIndex, Graphics graphics, RectangleF bounds) : base(cellIndex, graphics, bounds) { }
    }

    public partial class HeatMapColumnHeaderCellPaintedEventArgs : HeatMapHeaderCellPaintedEventArgs
    {
        public HeatMapColumnHeaderCellPaintedEventArgs(CellIndex cellIndex, Graphics graphics, RectangleF bounds) : base(cellIndex, graphics, bounds) { }
    }

    public partial class HeatMapRowHeaderCellPaintedEventArgs : HeatMapHeaderCellPaintedEventArgs
    {
        public HeatMapRowHeaderCellPaintedEventArgs(CellIndex cellIndex, Graphics graphics, RectangleF bounds) : base(cellIndex, graphics, bounds) { }
    }

    /// <summary>Lets a handler change how a header cell is painted; Header is the row or column header it shows.</summary>
    public abstract partial class HeatMapHeaderCellPaintingEventArgs : HeatMapCellPaintingEventArgs
    {
        protected HeatMapHeaderCellPaintingEventArgs(CellIndex cellIndex, object header, Graphics graphics, RectangleF bounds, Color backColor, Color foreColor,
            Color borderColor, int borderWidth, Font font, string text, ContentAlignment textAlignment, StringFormatFlags formatFlags, StringTrimming trimming)
            : base(cellIndex, graphics, bounds, backColor, foreColor, borderColor, borderWidth, font, text, textAlignment, formatFlags, trimming)
        {
            this.Header = header;
        }
        public object Header { get; private set; }
    }

    public partial class HeatMapColumnHeaderCellPaintingEventArgs : HeatMapHeaderCellPaintingEventArgs
    {
        public HeatMapColumnHeaderCellPaintingEventArgs(CellIndex cellIndex, object header, Graphics graphics, RectangleF bounds, Color backColor, Color foreColor,
            Color borderColor, int borderWidth, Font font, string text, ContentAlignment textAlignment, StringFormatFlags formatFlags, StringTrimming trimming)
            : base(cellIndex, header, graphics, bounds, backColor, foreColor, borderColor, borderWidth, font, text, textAlignment, formatFlags, trimming) { }
    }

    public partial class HeatMapRowHeaderCellPaintingEventArgs : HeatMapHeaderCellPaintingEventArgs
    {
        public HeatMapRowHeaderCellPaintingEventArgs(CellIndex cellIndex, object header, Graphics graphics, RectangleF bounds, Color backColor, Color foreColor,
            Color borderColor, int borderWidth, Font font, string text, ContentAlignment textAlignment, StringFormatFlags formatFlags, StringTrimming trimming)
            : base(cellIndex, header, graphics, bounds, backColor, foreColor, borderColor, borderWidth, font, text, textAlignment, formatFlags, trimming) { }
    }
}
