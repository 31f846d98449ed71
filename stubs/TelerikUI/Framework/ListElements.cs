// Stands in for the list and scroll bar elements of Telerik UI for WinForms: items with a selection, scroll bars
// with a clamped value (the drop-down list is in Framework/Late).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// The values are single bits starting at 1, without [Flags]. An unset value (0) matches no
    /// member.
    /// </summary>
    public enum ScrollButtonDirection { Left = 1, Up = 2, Right = 4, Down = 8 }

    public enum ScrollType { Horizontal = 0, Vertical = 1 }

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
    /// <summary>A list of data items with a single or multiple selection.</summary>
    public partial class RadListElement : LightVisualElement
    {
        private IList<RadListDataItem> items = new System.Collections.ObjectModel.ObservableCollection<RadListDataItem>();
        private readonly List<RadListDataItem> selectedItems = new List<RadListDataItem>();

        private readonly RadScrollBarElement vScrollBar = new RadScrollBarElement { ScrollType = ScrollType.Vertical };

        /// <summary>The items; a drop-down list control shares its own item collection.</summary>
        public IList<RadListDataItem> Items { get { return this.items; } internal set { this.items = value; } }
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
        /// <summary>Deselects every item, also those selected through their own Selected value.</summary>
        public void ClearSelected() { foreach (RadListDataItem item in this.items) { item.Selected = false; } this.SelectedItem = null; }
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

}
