// Stands in for the drop-down list elements and the scroll bar element of Telerik UI for WinForms (their event and
// enum types are declared in the fragments' UI/SELVETIA.cs, so they are compiled with the fragments library).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public partial class RadCheckedListDataItem : RadListDataItem
    {
        public RadCheckedListDataItem(string text) : base(text) { }

        internal RadCheckedDropDownListElement CheckedOwner { get; set; }

        private bool isChecked;
        public bool Checked
        {
            get { return this.isChecked; }
            set
            {
                if (this.isChecked == value) { return; }
                this.isChecked = value;
                if (this.CheckedOwner != null) { this.CheckedOwner.OnItemCheckedChanged(this); }
            }
        }
    }

    public partial class RadCheckedListDataItemEventArgs : EventArgs
    {
        public RadCheckedListDataItemEventArgs(RadCheckedListDataItem item) { this.Item = item; }
        public RadCheckedListDataItem Item { get; private set; }
    }

    /// <summary>A list of items shown in a drop-down; one may be selected.</summary>
    public partial class RadDropDownListElement : LightVisualElement
    {
        private readonly RadListElement listElement = new RadListElement();
        public RadListElement ListElement { get { return this.listElement; } }

        private readonly ObservableCollection<RadListDataItem> items = new ObservableCollection<RadListDataItem>();
        private int selectedIndex = -1;

        public RadDropDownListElement()
        {
            this.items.CollectionChanged += (s, e) => { if (this.selectedIndex >= this.items.Count) { this.SelectedIndex = -1; } };
        }

        public event Data.PositionChangedEventHandler SelectedIndexChanged;

        public ObservableCollection<RadListDataItem> Items { get { return this.items; } }

        public int SelectedIndex
        {
            get { return this.selectedIndex; }
            set
            {
                if (this.selectedIndex == value) { return; }
                this.selectedIndex = value;
                this.Text = this.SelectedItem != null ? this.SelectedItem.Text : string.Empty;
                if (this.SelectedIndexChanged != null) { this.SelectedIndexChanged(this, new Data.PositionChangedEventArgs(value)); }
            }
        }

        public RadListDataItem SelectedItem
        {
            get { return this.selectedIndex >= 0 && this.selectedIndex < this.items.Count ? this.items[this.selectedIndex] : null; }
            set { this.SelectedIndex = this.items.IndexOf(value); }
        }

        /// <summary>The value of the selected item; setting it selects the first item with that value (or none).</summary>
        public object SelectedValue
        {
            get { return this.SelectedItem != null ? this.SelectedItem.Value : null; }
            set { this.SelectedItem = this.items.FirstOrDefault(i => object.Equals(i.Value, value)); }
        }
    }

    /// <summary>A drop-down list whose items are checked; CheckedItems follows their Checked flags.</summary>
    public partial class RadCheckedDropDownListElement : LightVisualElement
    {
        private readonly ObservableCollection<RadListDataItem> items = new ObservableCollection<RadListDataItem>();
        private readonly CheckedItemCollection checkedItems;

        public RadCheckedDropDownListElement()
        {
            this.checkedItems = new CheckedItemCollection(this);
            this.items.CollectionChanged += (s, e) =>
            {
                foreach (RadCheckedListDataItem item in this.items.OfType<RadCheckedListDataItem>()) { item.CheckedOwner = this; }
            };
        }

        public event RadCheckedListDataItemEventHandler ItemCheckedChanged;

        public ObservableCollection<RadListDataItem> Items { get { return this.items; } }
        public CheckedItemCollection CheckedItems { get { return this.checkedItems; } }

        internal void OnItemCheckedChanged(RadCheckedListDataItem item)
        {
            if (this.ItemCheckedChanged != null) { this.ItemCheckedChanged(this, new RadCheckedListDataItemEventArgs(item)); }
        }

        public partial class CheckedItemCollection : IEnumerable<RadCheckedListDataItem>
        {
            private readonly RadCheckedDropDownListElement owner;
            internal CheckedItemCollection(RadCheckedDropDownListElement owner) { this.owner = owner; }

            private IEnumerable<RadCheckedListDataItem> Checked { get { return this.owner.items.OfType<RadCheckedListDataItem>().Where(i => i.Checked); } }

            public int Count { get { return this.Checked.Count(); } }
            public void Clear() { foreach (RadCheckedListDataItem item in this.Checked.ToList()) { item.Checked = false; } }
            public IEnumerator<RadCheckedListDataItem> GetEnumerator() { return this.Checked.ToList().GetEnumerator(); }
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
        }
    }

    /// <summary>A scroll bar with a value between Minimum and Maximum.</summary>
    public partial class RadScrollBarElement : LightVisualElement
    {
        public static int VerticalScrollBarWidth { get { return SystemInformation.VerticalScrollBarWidth; } }
        public static int HorizontalScrollBarHeight { get { return SystemInformation.HorizontalScrollBarHeight; } }

        private int value;

        public event EventHandler ValueChanged;

        public ScrollType ScrollType { get; set; }
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public int SmallChange { get; set; } = 1;
        public int LargeChange { get; set; } = 10;
        public bool ClampValue { get; set; }

        /// <summary>The value; with ClampValue it is kept within Minimum..Maximum - LargeChange + 1.</summary>
        public int Value
        {
            get { return this.value; }
            set
            {
                int newValue = this.ClampValue ? Math.Max(this.Minimum, Math.Min(value, Math.Max(this.Minimum, this.Maximum - this.LargeChange + 1))) : value;
                if (newValue == this.value) { return; }
                this.value = newValue;
                if (this.ValueChanged != null) { this.ValueChanged(this, EventArgs.Empty); }
            }
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            return this.ScrollType == ScrollType.Vertical ? new SizeF(VerticalScrollBarWidth, 0) : new SizeF(0, HorizontalScrollBarHeight);
        }
    }
}

namespace Telerik.WinControls.UI
{

    /// <summary>One of the two arrow buttons of a scroll bar.</summary>
    public partial class ScrollBarButton : RadButtonItem
    {
        public ScrollButtonDirection Direction { get; set; }
    }

    /// <summary>The draggable thumb of a scroll bar.</summary>
    public partial class ScrollBarThumb : RadItem { }

    public partial class RadScrollBarElement
    {
        private ScrollBarButton firstButton;
        private ScrollBarButton secondButton;
        private ScrollBarThumb thumbElement;

        public ScrollBarButton FirstButton { get { return this.firstButton ?? (this.firstButton = new ScrollBarButton { Direction = this.ScrollType == ScrollType.Vertical ? ScrollButtonDirection.Up : ScrollButtonDirection.Left }); } }
        public ScrollBarButton SecondButton { get { return this.secondButton ?? (this.secondButton = new ScrollBarButton { Direction = this.ScrollType == ScrollType.Vertical ? ScrollButtonDirection.Down : ScrollButtonDirection.Right }); } }
        public ScrollBarThumb ThumbElement { get { return this.thumbElement ?? (this.thumbElement = new ScrollBarThumb()); } }

        /// <summary>Moves the thumb to a point in the scroll bar and sets the value it stands for.</summary>
        public void SetThumbPosition(Point position, bool raiseScroll)
        {
            Rectangle track = this.ControlBoundingRectangle;
            float length = this.ScrollType == ScrollType.Vertical ? track.Height : track.Width;
            float offset = this.ScrollType == ScrollType.Vertical ? position.Y - track.Y : position.X - track.X;
            if (length > 0) { this.Value = this.Minimum + (int)((this.GetScrollMax() - this.Minimum) * Math.Max(0f, Math.Min(1f, offset / length))); }
        }

        /// <summary>Whether the scroll bar is shown.</summary>
        public bool IsElementVisible { get { return this.Visibility == ElementVisibility.Visible; } }

        /// <summary>The bounds of the scroll bar within its control.</summary>
        public Rectangle BoundingRectangle { get { return this.ControlBoundingRectangle; } }

        /// <summary>The largest value a scroll can reach: Maximum - LargeChange + 1.</summary>
        public int GetScrollMax() { return Math.Max(this.Minimum, this.Maximum - this.LargeChange + 1); }

        public void PerformSmallIncrement(int count) { this.ScrollBy(this.SmallChange * count); }
        public void PerformSmallDecrement(int count) { this.ScrollBy(-this.SmallChange * count); }
        public void PerformLargeIncrement(int count) { this.ScrollBy(this.LargeChange * count); }
        public void PerformLargeDecrement(int count) { this.ScrollBy(-this.LargeChange * count); }

        private void ScrollBy(int delta) { this.Value = Math.Max(this.Minimum, Math.Min(this.GetScrollMax(), this.Value + delta)); }
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>The popup that shows a drop-down list's items.</summary>
    public partial class DropDownPopupForm : RadControl
    {
        private readonly RadDropDownListElement ownerDropDownListElement;

        public DropDownPopupForm(RadDropDownListElement ownerDropDownListElement) { this.ownerDropDownListElement = ownerDropDownListElement; }

        public RadDropDownListElement OwnerDropDownListElement { get { return this.ownerDropDownListElement; } }
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>A list of data items with a single or multiple selection.</summary>
    public partial class RadListElement : LightVisualElement
    {
        private readonly System.Collections.ObjectModel.ObservableCollection<RadListDataItem> items = new System.Collections.ObjectModel.ObservableCollection<RadListDataItem>();
        private readonly List<RadListDataItem> selectedItems = new List<RadListDataItem>();

        private readonly RadScrollBarElement vScrollBar = new RadScrollBarElement { ScrollType = ScrollType.Vertical };

        public System.Collections.ObjectModel.ObservableCollection<RadListDataItem> Items { get { return this.items; } }
        private readonly RadScrollBarElement hScrollBar = new RadScrollBarElement { ScrollType = ScrollType.Horizontal };

        public RadScrollBarElement VScrollBar { get { return this.vScrollBar; } }
        public RadScrollBarElement HScrollBar { get { return this.hScrollBar; } }
        public bool ContainsFocus { get { return this.IsFocused; } }

        /// <summary>Scrolls so the item's row is the first shown.</summary>
        public void ScrollToItem(RadListDataItem item)
        {
            int index = this.items.IndexOf(item);
            if (index >= 0) { this.vScrollBar.Value = index; }
        }
        public SelectionMode SelectionMode { get; set; } = SelectionMode.One;
        public IList<RadListDataItem> SelectedItems { get { return this.selectedItems; } }

        public RadListDataItem SelectedItem
        {
            get { return this.selectedItems.Count > 0 ? this.selectedItems[0] : null; }
            set
            {
                foreach (RadListDataItem item in this.selectedItems.ToArray()) { item.Selected = false; }
                this.selectedItems.Clear();
                if (value != null) { this.selectedItems.Add(value); value.Selected = true; }
            }
        }
    }

    /// <summary>A list box of data items.</summary>
    public partial class RadListControl : RadControl
    {
        private RadListElement listElement;

        protected override void CreateChildItems(RadElement parent)
        {
            base.CreateChildItems(parent);
            this.listElement = new RadListElement();
            parent.Children.Add(this.listElement);
        }

        public RadListElement ListElement { get { return this.listElement; } }
    }
}
