// Stands in for RadListView / RadCheckedListBox (on a ListView, one full-width column) and RadDropDownList's
// items (kept in its hosted ComboBox) of Telerik UI for WinForms: items, checked items, visual-item creating/formatting events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
    public enum CheckOnClickMode { Off, FirstClick, SecondClick }
    public enum RadDropDownStyle { DropDown, DropDownList }
    public enum SuggestMode { Append, Suggest, StartWiths, Contains }

    public partial class ListViewDataItem
    {
        internal readonly ListViewItem Item = new ListViewItem();
        internal BaseListViewVisualItem Visual;
        private object value; private ToggleState checkState;
        public ListViewDataItem() { Item.Tag = this; }
        public ListViewDataItem(string text) : this() { Text = text; }
        public ListViewDataItem(object value) : this() { Value = value; Text = Convert.ToString(value); }
        public string Text { get { return Item.Text; } set { Item.Text = value; } }
        public object Value { get { return value ?? Text; } set { this.value = value; } }
        public object Tag { get; set; }
        public Color BackColor { get { return Item.BackColor; } set { Item.BackColor = value; } }
        public Font Font { get { return Item.Font; } set { Item.Font = value; } }
        public bool Selected { get { return Item.Selected; } set { Item.Selected = value; } }
        public ToggleState CheckState
        {
            get { return Item.ListView != null && Item.ListView.CheckBoxes ? (Item.Checked ? ToggleState.On : ToggleState.Off) : checkState; }
            set { checkState = value; Item.Checked = value == ToggleState.On; }
        }
        public bool Checked { get { return CheckState == ToggleState.On; } set { CheckState = value ? ToggleState.On : ToggleState.Off; } }
        public override string ToString() { return Text; }
    }

    /// <summary>The element shown for one data item; values set on it are pushed to the list item.</summary>
    public partial class BaseListViewVisualItem : LightVisualElement
    {
        internal ListViewDataItem data;
        public ListViewDataItem Data { get { return data; } }
        public new string Text { get { return data?.Text; } set { if (data != null) data.Text = value; } }
        internal void Apply(ListView owner)
        {
            var item = data.Item;
            item.BackColor = IsLocalValue(BackColorProperty) && (DrawFill || !IsLocalValue(DrawFillProperty)) ? BackColor : owner.BackColor;
            item.ForeColor = IsLocalValue(ForeColorProperty) ? ForeColor : owner.ForeColor;
            item.Font = IsLocalValue(FontProperty) && Font != null ? Font : owner.Font;
        }
    }
    public partial class SimpleListViewVisualItem : BaseListViewVisualItem { }

    public partial class ListViewVisualItemEventArgs : EventArgs
    {
        public ListViewVisualItemEventArgs(BaseListViewVisualItem item) { VisualItem = item; }
        public BaseListViewVisualItem VisualItem { get; }
    }
    public delegate void ListViewVisualItemEventHandler(object sender, ListViewVisualItemEventArgs e);
    public partial class ListViewVisualItemCreatingEventArgs : EventArgs
    {
        public ListViewVisualItemCreatingEventArgs(BaseListViewVisualItem item) { VisualItem = item; }
        public BaseListViewVisualItem VisualItem { get; set; }
    }
    public delegate void ListViewVisualItemCreatingEventHandler(object sender, ListViewVisualItemCreatingEventArgs e);
    public partial class ListViewItemEventArgs : EventArgs
    {
        public ListViewItemEventArgs(ListViewDataItem item) { Item = item; }
        public ListViewDataItem Item { get; }
    }
    public delegate void ListViewItemEventHandler(object sender, ListViewItemEventArgs e);

    public partial class ListViewDataItemCollection : IEnumerable<ListViewDataItem>
    {
        private readonly RadListView owner;
        internal ListViewDataItemCollection(RadListView owner) { this.owner = owner; }
        public int Count { get { return owner.BaseItems.Count; } }
        public ListViewDataItem this[int index] { get { return (ListViewDataItem)owner.BaseItems[index].Tag; } }
        public ListViewDataItem Add(string text) { return Add(new ListViewDataItem(text)); }
        public ListViewDataItem Add(object value) { return Add(value as ListViewDataItem ?? new ListViewDataItem(value)); }
        public ListViewDataItem Add(ListViewDataItem item) { owner.AddItem(item); return item; }
        public void AddRange(params ListViewDataItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(ListViewDataItem item) { owner.BaseItems.Remove(item.Item); }
        public void RemoveAt(int index) { owner.BaseItems.RemoveAt(index); }
        public void Clear() { owner.BaseItems.Clear(); }
        public IEnumerator<ListViewDataItem> GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class ItemScroller { internal RadListView owner; public void ScrollToItem(ListViewDataItem item) { item.Item.EnsureVisible(); } }
    public partial class BaseListViewElement : RadElement { public ItemScroller Scroller { get; } = new ItemScroller(); }
    public partial class RadListViewElement : RadElement { public BaseListViewElement ViewElement { get; } = new BaseListViewElement(); }

    public partial class RadListView : ListView, ISupportInitialize
    {
        private readonly ColumnHeader column = new ColumnHeader();
        private object dataSource;
        public RadListView()
        {
            View = View.Details; HeaderStyle = ColumnHeaderStyle.None; FullRowSelect = true; MultiSelect = false; HideSelection = false;
            base.Columns.Add(column);
            Items = new ListViewDataItemCollection(this);
            ListViewElement = new RadListViewElement();
        }
        internal ListViewItemCollection BaseItems { get { return base.Items; } }
        public new ListViewDataItemCollection Items { get; }
        public RadListViewElement ListViewElement { get; }
        public RootRadElement RootElement { get; } = new RootRadElement();
        public string ThemeName { get; set; }
        public bool EnableAnalytics { get; set; }
        public bool AllowEdit { get; set; }
        public bool AllowRemove { get; set; }
        public bool EnableSorting { get; set; }
        public bool EnableColumnSort { get; set; }
        public bool EnableLassoSelection { get; set; }
        public bool SelectLastAddedItem { get; set; }
        public bool ShowGridLines { get { return GridLines; } set { GridLines = value; } }
        public bool ShowCheckBoxes { get { return CheckBoxes; } set { CheckBoxes = value; } }
        public CheckOnClickMode CheckOnClickMode { get; set; }
        public Size ItemSize { get; set; }
        public Size GroupItemSize { get; set; }
        public ScrollState HorizontalScrollState { get; set; }
        public new List<ListViewDataItem> CheckedItems { get { return Items.Where(i => i.CheckState == ToggleState.On).ToList(); } }
        public int SelectedIndex
        {
            get { return SelectedIndices.Count > 0 ? SelectedIndices[0] : -1; }
            set { SelectedIndices.Clear(); if (value >= 0 && value < base.Items.Count) base.Items[value].Selected = true; }
        }
        public ListViewDataItem SelectedItem { get { return SelectedIndex >= 0 ? Items[SelectedIndex] : null; } }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        /// <summary>A DataTable/DataView source fills the items (text from DisplayMember, value from ValueMember).</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value; Items.Clear();
                var view = value is DataTable ? ((DataTable)value).DefaultView : value as DataView;
                if (view == null) return;
                foreach (DataRowView r in view)
                {
                    var text = string.IsNullOrEmpty(DisplayMember) ? Convert.ToString(r[0]) : Convert.ToString(r[DisplayMember]);
                    Items.Add(new ListViewDataItem(text) { Value = string.IsNullOrEmpty(ValueMember) ? (object)text : r[ValueMember] });
                }
            }
        }
        public event ListViewVisualItemEventHandler VisualItemFormatting;
        public event ListViewVisualItemCreatingEventHandler VisualItemCreating;
        public event ListViewItemEventHandler ItemCheckedChanged;
        public void CheckAllItems() { foreach (var i in Items) i.CheckState = ToggleState.On; }
        public void UncheckAllItems() { foreach (var i in Items) i.CheckState = ToggleState.Off; }

        internal void AddItem(ListViewDataItem item)
        {
            var visual = new SimpleListViewVisualItem { data = item };
            var creating = new ListViewVisualItemCreatingEventArgs(visual);
            VisualItemCreating?.Invoke(this, creating);
            item.Visual = creating.VisualItem ?? visual; item.Visual.data = item;
            item.Item.Checked = item.CheckState == ToggleState.On;
            base.Items.Add(item.Item);
            if (SelectLastAddedItem) item.Item.Selected = true;
            Format(item);
        }
        private void Format(ListViewDataItem item)
        {
            if (VisualItemFormatting == null) return;
            VisualItemFormatting(this, new ListViewVisualItemEventArgs(item.Visual));
            item.Visual.Apply(this);
        }
        /// <summary>Formats every item again (after checks or selection change, as the real control repaints).</summary>
        public void Refresh(bool formatItems) { foreach (var i in Items) Format(i); }
        protected override void OnItemChecked(ItemCheckedEventArgs e)
        {
            base.OnItemChecked(e);
            var data = e.Item.Tag as ListViewDataItem;
            if (data != null) { Format(data); ItemCheckedChanged?.Invoke(this, new ListViewItemEventArgs(data)); }
        }
        protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); Refresh(true); }
        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); column.Width = Math.Max(50, ClientSize.Width - 4); }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public partial class RadCheckedListBox : RadListView
    {
        public RadCheckedListBox() { CheckBoxes = true; }
    }

    public partial class RadListDataItem
    {
        public RadListDataItem() { }
        public RadListDataItem(string text) { Text = text; }
        public RadListDataItem(string text, object value) { Text = text; Value = value; }
        public string Text { get; set; }
        public object Value { get; set; }
        public object Tag { get; set; }
        public Font Font { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public override string ToString() { return Text; }
    }

    /// <summary>Items of a drop-down list, kept in the combo box's own items.</summary>
    public partial class RadListDataItemCollection : IList<RadListDataItem>
    {
        private readonly ComboBox owner;
        internal RadListDataItemCollection(ComboBox owner) { this.owner = owner; }
        public RadListDataItem this[int index] { get { return owner.Items[index] as RadListDataItem; } set { owner.Items[index] = value; } }
        public int Count { get { return owner.Items.Count; } }
        public bool IsReadOnly { get { return false; } }
        public void Add(RadListDataItem item) { owner.Items.Add(item); }
        public RadListDataItem Add(string text) { var i = new RadListDataItem(text); owner.Items.Add(i); return i; }
        public void Clear() { owner.Items.Clear(); }
        public bool Contains(RadListDataItem item) { return owner.Items.Contains(item); }
        public void CopyTo(RadListDataItem[] array, int index) { foreach (var i in this) array[index++] = i; }
        public IEnumerator<RadListDataItem> GetEnumerator() { foreach (var o in owner.Items.Cast<object>().ToList()) yield return o as RadListDataItem ?? new RadListDataItem(owner.GetItemText(o), o); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        public int IndexOf(RadListDataItem item) { return owner.Items.IndexOf(item); }
        public void Insert(int index, RadListDataItem item) { owner.Items.Insert(index, item); }
        public bool Remove(RadListDataItem item) { bool had = owner.Items.Contains(item); owner.Items.Remove(item); return had; }
        public void RemoveAt(int index) { owner.Items.RemoveAt(index); }
    }

    public partial class RadListVisualItem : LightVisualElement { }
    public partial class VisualItemFormattingEventArgs : EventArgs
    {
        public VisualItemFormattingEventArgs(RadListVisualItem item) { VisualItem = item; }
        public RadListVisualItem VisualItem { get; }
    }
    public delegate void VisualListItemFormattingEventHandler(object sender, VisualItemFormattingEventArgs args);

    public partial class RadTextBoxElement : RadItem { internal ComboBox owner; public new Font Font { get { return owner.Font; } set { owner.Font = value; } } }
}

namespace Telerik.WinControls.UI.Data
{
    public partial class PositionChangedEventArgs : EventArgs
    {
        public PositionChangedEventArgs(int position) { Position = position; }
        public int Position { get; }
    }
    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);
}
