// Stands in for the page view of Telerik UI for WinForms: RadPageView is a RadControl hosting a view element that
// CreateUI builds for its view mode (strip, navigation view, office navigation bar). The view element keeps one item
// per page in its item container's layout and gives the selected page its content area. In strip mode the pages show
// under a strip of buttons, one page at a time.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI.OfficeNavigationBar;

namespace Telerik.WinControls.UI
{
    public enum StripViewAlignment { Top, Bottom, Left, Right }

    public partial class RadPageViewEventArgs : EventArgs
    {
        public RadPageViewEventArgs(RadPageViewPage page) { this.Page = page; }
        public RadPageViewPage Page { get; private set; }
    }

    public partial class RadPageViewCancelEventArgs : CancelEventArgs
    {
        public RadPageViewCancelEventArgs(RadPageViewPage page) { this.Page = page; }
        public RadPageViewPage Page { get; private set; }
    }

    public partial class RadPageViewModeEventArgs : EventArgs
    {
        public RadPageViewModeEventArgs(PageViewMode mode) { this.Mode = mode; }
        public PageViewMode Mode { get; private set; }
    }

    public partial class RadPageViewModeChangingEventArgs : CancelEventArgs
    {
        public RadPageViewModeChangingEventArgs(PageViewMode newMode) { this.NewMode = newMode; }
        public PageViewMode NewMode { get; private set; }
    }

    public partial class RadPageViewItemDroppingEventArgs : CancelEventArgs
    {
        public RadPageViewItemDroppingEventArgs(RadPageViewItem dragItem, RadPageViewItem hitItem) { this.DragItem = dragItem; this.HitItem = hitItem; }
        public RadPageViewItem DragItem { get; private set; }
        public RadPageViewItem HitItem { get; private set; }
    }

    public partial class RadPageViewItemDroppedEventArgs : EventArgs
    {
        public RadPageViewItemDroppedEventArgs(RadPageViewItem dragItem, RadPageViewItem hitItem) { this.DragItem = dragItem; this.HitItem = hitItem; }
        public RadPageViewItem DragItem { get; private set; }
        public RadPageViewItem HitItem { get; private set; }
    }

    public partial class RadPageViewElementBase : LightVisualElement { }

    /// <summary>The item that stands for a page in its view element.</summary>
    public partial class RadPageViewItem : RadPageViewElementBase
    {
        public static readonly RadProperty IsSelectedProperty = RadProperty.Register("IsSelected", typeof(bool), typeof(RadPageViewItem),
            new RadElementPropertyMetadata(false, ElementPropertyOptions.AffectsDisplay));

        private RadPageViewPage page;

        public RadPageViewPage Page { get { return this.page; } }
        public RadPageViewElement Owner { get; internal set; }
        public bool IsSelected { get { return (bool)this.GetValue(IsSelectedProperty); } internal set { this.SetValue(IsSelectedProperty, value); } }
        public bool Selectable { get; set; } = true;
        public virtual bool IsPinned { get; set; }
        public virtual bool IsPreview { get; set; }

        /// <summary>The size the strip layout gave the item when it measured it.</summary>
        public SizeF ForcedLayoutSize { get; set; }

        public virtual void Attach(RadPageViewPage page)
        {
            this.page = page;
            page.Item = this;
            this.Text = page.Text;
        }

        public virtual void Detach() { this.page = null; }
    }

    public partial class RadPageViewStripItem : RadPageViewItem { }

    public partial class RadPageViewPage : Panel
    {
        private RadPageViewSubPageCollection subPages;

        public RadPageViewPage() { new RadPageViewItem().Attach(this); Dock = DockStyle.Fill; }
        public RadPageViewPage(string text) : this() { Text = text; }
        public RadPageViewItem Item { get; internal set; }
        public override string Text { get { return base.Text; } set { base.Text = value; Item.Text = value; } }

        /// <summary>The control shown when the page is peeked at.</summary>
        public Control PeekPopupContent { get; set; }

        /// <summary>The page this one is a sub page of (hierarchical view modes).</summary>
        public RadPageViewPage OwnerPage { get; internal set; }
        public RadPageViewSubPageCollection SubPages { get { return this.subPages ?? (this.subPages = new RadPageViewSubPageCollection(this)); } }
    }

    /// <summary>The sub pages of a page; each also keeps its place in the page view's Pages.</summary>
    public partial class RadPageViewSubPageCollection : Collection<RadPageViewPage>
    {
        private readonly RadPageViewPage owner;

        public RadPageViewSubPageCollection(RadPageViewPage owner) { this.owner = owner; }

        public event Data.NotifyCollectionChangedEventHandler CollectionChanged;

        protected override void InsertItem(int index, RadPageViewPage item)
        {
            if (item.OwnerPage != null && item.OwnerPage != this.owner) { item.OwnerPage.SubPages.Remove(item); }
            item.OwnerPage = this.owner;
            base.InsertItem(index, item);
            this.OnCollectionChanged(new Data.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Add));
        }

        protected override void RemoveItem(int index)
        {
            this[index].OwnerPage = null;
            base.RemoveItem(index);
            this.OnCollectionChanged(new Data.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Remove));
        }

        public void Move(int oldIndex, int newIndex)
        {
            RadPageViewPage page = this[oldIndex];
            base.RemoveItem(oldIndex);
            base.InsertItem(Math.Min(newIndex, this.Count), page);
            this.OnCollectionChanged(new Data.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Move));
        }

        protected virtual void OnCollectionChanged(Data.NotifyCollectionChangedEventArgs e) { if (this.CollectionChanged != null) { this.CollectionChanged(this, e); } }
    }

    public partial class RadPageViewPageCollection : Collection<RadPageViewPage>
    {
        internal Action Changed;
        public RadPageViewPage this[string name] { get { return this.FirstOrDefault(p => p.Name == name); } }
        protected override void InsertItem(int index, RadPageViewPage item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }

        public void ChangeIndex(RadPageViewPage page, int newIndex)
        {
            int index = this.IndexOf(page);
            if (index < 0 || index == newIndex) { return; }
            base.RemoveItem(index);
            base.InsertItem(Math.Max(0, Math.Min(newIndex, this.Count)), page);
            Changed?.Invoke();
        }
    }

    /// <summary>What a strip layout measured: the strip side, the spacing, each item's size and the lengths along the strip.</summary>
    public partial class StripViewLayoutInfo
    {
        public StripViewAlignment align;
        public int itemSpacing;
        public List<StripViewLayoutInfoItem> items = new List<StripViewLayoutInfoItem>();
        public SizeF availableSize;
        public float availableLength;
        public float borderLength;
        public float paddingLength;
        public float layoutLength;
        internal bool Vertical { get { return this.align == StripViewAlignment.Left || this.align == StripViewAlignment.Right; } }
    }

    public partial class StripViewLayoutInfoItem
    {
        public RadPageViewItem item;
        public SizeF layoutSize;
    }

    /// <summary>Lays the items of a strip one after another: across for a top or bottom strip, down for a left or right one.</summary>
    public partial class StripViewItemLayout : RadPageViewElementBase
    {
        private readonly AnimatedPropertySetting scrollAnimation = new AnimatedPropertySetting();
        private bool scrollingEnabled = true;
        private int scrollOffset;

        public StripViewLayoutInfo LayoutInfo { get; private set; }
        public virtual int ScrollOffset { get { return this.scrollOffset; } }
        public virtual AnimatedPropertySetting ScrollAnimation { get { return this.scrollAnimation; } }
        public virtual MultiLineItemFitMode MultiLineItemFitMode { get; set; }

        public void EnableScrolling(bool value)
        {
            this.scrollingEnabled = value;
            if (!value) { this.scrollOffset = 0; }
        }

        /// <summary>Scrolls the items by an offset along the strip, kept within the items' length.</summary>
        public void Scroll(int offset)
        {
            if (!this.scrollingEnabled) { return; }
            this.scrollOffset = this.CoerceScrollOffset(this.scrollOffset + offset);
            this.InvalidateArrange();
        }

        private StripViewAlignment GetAlignment()
        {
            RadPageViewStripElement strip = this.FindAncestor<RadPageViewStripElement>();
            return strip != null ? strip.StripAlignment : StripViewAlignment.Left;
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            StripViewLayoutInfo info = new StripViewLayoutInfo { align = this.GetAlignment(), availableSize = availableSize };
            bool vertical = info.Vertical;
            float length = 0, thickness = 0;
            foreach (RadElement child in this.Children)
            {
                child.Measure(availableSize);
                RadPageViewItem item = child as RadPageViewItem;
                if (item == null || item.Visibility == ElementVisibility.Collapsed) { continue; }
                SizeF size = item.DesiredSize;
                item.ForcedLayoutSize = new SizeF(size.Width - item.Margin.Horizontal, size.Height - item.Margin.Vertical);
                info.items.Add(new StripViewLayoutInfoItem { item = item, layoutSize = size });
                length += (vertical ? size.Height : size.Width) + info.itemSpacing;
                thickness = Math.Max(thickness, vertical ? size.Width : size.Height);
            }
            info.layoutLength = length;
            info.availableLength = vertical ? availableSize.Height : availableSize.Width;
            info.paddingLength = vertical ? this.Padding.Vertical : this.Padding.Horizontal;
            this.LayoutInfo = info;
            return vertical ? new SizeF(thickness, length) : new SizeF(length, thickness);
        }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            if (this.LayoutInfo == null) { return finalSize; }
            RectangleF clientNoOffset = this.GetClientRectangle(finalSize);
            RectangleF client = clientNoOffset;
            if (this.LayoutInfo.Vertical) { client.Y -= this.ScrollOffset; } else { client.X -= this.ScrollOffset; }
            this.ArrangeItems(client, clientNoOffset);
            return finalSize;
        }

        protected virtual void ArrangeItems(RectangleF client, RectangleF clientNoOffset)
        {
            PointF location = client.Location;
            foreach (RadElement child in this.Children)
            {
                RadPageViewItem item = child as RadPageViewItem;
                if (item == null || item.Visibility == ElementVisibility.Collapsed) { continue; }
                SizeF size = this.ArrangeItem(item, client, clientNoOffset, location);
                location.X += size.Width;
                location.Y += size.Height;
            }
        }

        /// <summary>Arranges an item at a place along the strip across its whole breadth; gives back how far it moved the place.</summary>
        protected SizeF ArrangeItem(RadPageViewItem item, RectangleF client, RectangleF clientNoOffset, PointF location)
        {
            SizeF size = new SizeF(item.ForcedLayoutSize.Width + item.Margin.Horizontal, item.ForcedLayoutSize.Height + item.Margin.Vertical);
            if (this.LayoutInfo.Vertical)
            {
                item.Arrange(new RectangleF(client.X, location.Y, client.Width, size.Height));
                return new SizeF(0, size.Height + this.LayoutInfo.itemSpacing);
            }
            item.Arrange(new RectangleF(location.X, client.Y, size.Width, client.Height));
            return new SizeF(size.Width + this.LayoutInfo.itemSpacing, 0);
        }

        /// <summary>Scrolls so that the item is within the layout.</summary>
        protected virtual void ScrollToItem(RadPageViewItem item)
        {
            if (this.LayoutInfo == null) { return; }
            Rectangle bounds = item.Bounds;
            float start = this.LayoutInfo.Vertical ? bounds.Top : bounds.Left;
            float end = this.LayoutInfo.Vertical ? bounds.Bottom : bounds.Right;
            float visible = this.LayoutInfo.Vertical ? this.Size.Height : this.Size.Width;
            if (start < 0) { this.Scroll((int)start); }
            else if (end > visible) { this.Scroll((int)(end - visible)); }
        }

        internal void CallScrollToItem(RadPageViewItem item) { this.ScrollToItem(item); }

        protected virtual int CoerceScrollOffset(int offset)
        {
            if (this.LayoutInfo == null) { return 0; }
            float visible = (this.LayoutInfo.Vertical ? this.Size.Height : this.Size.Width) - this.LayoutInfo.paddingLength;
            return Math.Max(0, Math.Min(offset, (int)(this.LayoutInfo.layoutLength - visible)));
        }
    }

    /// <summary>Holds a strip's item layout.</summary>
    public partial class StripViewItemContainer : RadPageViewElementBase
    {
        internal Action Changed;
        private StripViewItemLayout itemLayout;

        public SizeF PositionOffset { get; set; }
        public StripViewItemLayout ItemLayout { get { return this.itemLayout; } }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.itemLayout = this.CrateItemsLayout();
            this.Children.Add(this.itemLayout);
        }

        protected virtual StripViewItemLayout CrateItemsLayout() { return new StripViewItemLayout(); }

        /// <summary>The wheel scrolls the items by the system's wheel lines, 16 pixels a line.</summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            this.itemLayout.Scroll(-e.Delta / 120 * SystemInformation.MouseWheelScrollLines * 16);
        }

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e) { base.OnPropertyChanged(e); Changed?.Invoke(); }
    }

    /// <summary>The visual states of a strip view element; a mode's manager adds its own.</summary>
    public partial class StripViewElementStateManager : Styles.ItemStateManagerFactory
    {
        protected override Styles.StateNodeBase CreateSpecificStates() { return this.CreateEnabledStates(); }
        protected virtual Styles.StateNodeBase CreateEnabledStates() { return new Styles.CompositeStateNode("enabled states"); }
    }

    /// <summary>The area the selected page is shown in.</summary>
    public partial class RadPageViewContentAreaElement : RadPageViewElementBase { }

    /// <summary>The root element of a page view mode: one item per page and the content area of the selected page.</summary>
    public partial class RadPageViewElement : RadPageViewElementBase
    {
        private readonly List<RadPageViewItem> items = new List<RadPageViewItem>();
        private RadPageViewContentAreaElement contentArea;
        private RadPageViewItem selectedItem;

        public event EventHandler<RadPageViewItemDroppingEventArgs> ItemDropping;
        public event EventHandler<RadPageViewItemDroppedEventArgs> ItemDropped;

        public RadPageView Owner { get; internal set; }
        public ReadOnlyCollection<RadPageViewItem> Items { get { return this.items.AsReadOnly(); } }
        public RadPageViewContentAreaElement ContentArea { get { return this.contentArea; } }
        public RadPageViewItem SelectedItem { get { return this.selectedItem; } }
        public PageViewItemDragMode ItemDragMode { get; set; }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.contentArea = new RadPageViewContentAreaElement();
            this.Children.Add(this.contentArea);
        }

        protected virtual RadPageViewItem CreateItem() { return new RadPageViewStripItem(); }

        /// <summary>Puts an item where the mode lays its items out.</summary>
        protected virtual void AddItemCore(RadPageViewItem item) { this.Children.Add(item); }

        /// <summary>Gives every page of the owner an item of this element (in page order) and drops the items of removed pages.</summary>
        internal void SyncItems(IList<RadPageViewPage> pages)
        {
            foreach (RadPageViewItem item in this.items.ToArray())
            {
                if (item.Page == null || !pages.Contains(item.Page) || item.Page.Item != item)
                {
                    this.items.Remove(item);
                    if (item.Parent != null) { item.Parent.Children.Remove(item); }
                    item.Detach();
                }
            }
            foreach (RadPageViewPage page in pages)
            {
                RadPageViewItem item = page.Item;
                if (item.Owner != this)
                {
                    item = this.CreateItem();
                    item.Owner = this;
                    item.Attach(page);
                    item.Click += this.Item_Click;
                    this.items.Add(item);
                }
                if (item.Parent != null) { item.Parent.Children.Remove(item); }
                this.AddItemCore(item);
            }
            this.items.Sort((a, b) => pages.IndexOf(a.Page).CompareTo(pages.IndexOf(b.Page)));
            this.InvalidateMeasure();
        }

        private void Item_Click(object sender, EventArgs e) { this.SelectItem((RadPageViewItem)sender); }

        public void SelectItem(RadPageViewItem item)
        {
            if (item == this.selectedItem || (item != null && (item.Owner != this || item.Page == null || !item.Selectable))) { return; }
            if (this.selectedItem != null) { this.selectedItem.IsSelected = false; }
            this.selectedItem = item;
            if (item == null) { return; }
            item.IsSelected = true;
            StripViewItemLayout layout = item.Parent as StripViewItemLayout;
            if (layout != null) { layout.CallScrollToItem(item); }
            this.OnSelectedItemChanged(item);
            if (this.Owner != null) { this.Owner.SelectedPage = item.Page; }
        }

        protected virtual void OnSelectedItemChanged(RadPageViewItem item) { }

        public void CallOnItemDropping(object sender, RadPageViewItemDroppingEventArgs e) { if (this.ItemDropping != null) { this.ItemDropping(sender, e); } }
        public void CallOnItemDropped(object sender, RadPageViewItemDroppedEventArgs e) { if (this.ItemDropped != null) { this.ItemDropped(sender, e); } }
    }

    /// <summary>A view element whose items sit in a strip along one side, the content area taking the rest.</summary>
    public partial class RadPageViewStripElement : RadPageViewElement
    {
        private StripViewItemContainer itemContainer;
        private StripViewAlignment stripAlignment = StripViewAlignment.Top;

        public StripViewItemContainer ItemContainer { get { return this.itemContainer; } }
        public StripViewAlignment StripAlignment { get { return this.stripAlignment; } set { this.stripAlignment = value; this.InvalidateMeasure(); } }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.itemContainer = this.CreateItemContainer();
            this.Children.Add(this.itemContainer);
        }

        protected virtual StripViewItemContainer CreateItemContainer() { return new StripViewItemContainer(); }

        protected override void AddItemCore(RadPageViewItem item) { this.ItemContainer.ItemLayout.Children.Add(item); }

        /// <summary>The width of a left or right strip (0: as wide as its items).</summary>
        protected virtual float GetStripWidth() { return 0; }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            RectangleF client = this.GetClientRectangle(finalSize);
            bool vertical = this.stripAlignment == StripViewAlignment.Left || this.stripAlignment == StripViewAlignment.Right;
            SizeF strip = this.itemContainer.Visibility == ElementVisibility.Collapsed ? SizeF.Empty : this.itemContainer.DesiredSize;
            float thickness = vertical ? (this.GetStripWidth() > 0 ? this.GetStripWidth() : strip.Width) : strip.Height;
            RectangleF stripRect, content;
            switch (this.stripAlignment)
            {
                case StripViewAlignment.Bottom:
                    stripRect = new RectangleF(client.X, client.Bottom - thickness, client.Width, thickness);
                    content = new RectangleF(client.X, client.Y, client.Width, client.Height - thickness);
                    break;
                case StripViewAlignment.Left:
                    stripRect = new RectangleF(client.X, client.Y, thickness, client.Height);
                    content = new RectangleF(client.X + thickness, client.Y, client.Width - thickness, client.Height);
                    break;
                case StripViewAlignment.Right:
                    stripRect = new RectangleF(client.Right - thickness, client.Y, thickness, client.Height);
                    content = new RectangleF(client.X, client.Y, client.Width - thickness, client.Height);
                    break;
                default:
                    stripRect = new RectangleF(client.X, client.Y, client.Width, thickness);
                    content = new RectangleF(client.X, client.Y + thickness, client.Width, client.Height - thickness);
                    break;
            }
            this.itemContainer.Arrange(stripRect);
            this.ArrangeContentArea(content);
            return finalSize;
        }

        protected virtual void ArrangeContentArea(RectangleF content) { this.ContentArea.Arrange(content); }
    }

    /// <summary>
    /// A page view: a RadControl hosting the view element that CreateUI builds for the view mode. In strip mode the pages
    /// show under a strip of buttons, one at a time; in the other modes the view element lays out one item per page and
    /// the selected page fills its content area.
    /// </summary>
    public partial class RadPageView : RadControl
    {
        private readonly FlowLayoutPanel strip = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
        private readonly Panel content = new Panel { Dock = DockStyle.Fill };
        private RadPageViewPage selected;
        private PageViewMode viewMode;
        private RadPageViewElement viewElement;

        public RadPageView()
        {
            Pages = new RadPageViewPageCollection(); Pages.Changed = Rebuild;
            this.SetViewElement(this.CreateUI());
            Controls.Add(content); Controls.Add(strip);
        }

        public RadPageViewPageCollection Pages { get; }
        public virtual RadPageViewElement ViewElement { get { return this.viewElement; } }

        public virtual PageViewMode ViewMode
        {
            get { return this.viewMode; }
            set
            {
                if (this.viewMode == value) { return; }
                RadPageViewModeChangingEventArgs changing = new RadPageViewModeChangingEventArgs(value);
                this.OnViewModeChanging(changing);
                if (changing.Cancel) { return; }
                this.viewMode = value;
                this.SetViewElement(this.CreateUI());
                this.Rebuild();
                this.OnViewModeChanged(new RadPageViewModeEventArgs(value));
            }
        }

        public RadPageViewPage SelectedPage
        {
            get { return selected; }
            set
            {
                selected = value;
                foreach (var p in Pages) p.Visible = p == value;
                if (value != null && value.Item.Owner == this.viewElement) { this.viewElement.SelectItem(value.Item); }
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler SelectedPageChanged;
        public virtual event EventHandler<RadPageViewCancelEventArgs> PageExpanding;
        public virtual event EventHandler<RadPageViewEventArgs> PageExpanded;
        public virtual event EventHandler<RadPageViewCancelEventArgs> PageCollapsing;
        public virtual event EventHandler<RadPageViewEventArgs> PageCollapsed;
        public virtual event EventHandler<RadPageViewModeChangingEventArgs> ViewModeChanging;
        public virtual event EventHandler<RadPageViewModeEventArgs> ViewModeChanged;

        /// <summary>Builds the view element of the current mode.</summary>
        protected virtual RadPageViewElement CreateUI()
        {
            switch (this.viewMode)
            {
                case PageViewMode.NavigationView: return new RadPageViewNavigationViewElement();
                case PageViewMode.OfficeNavigationBar: return new RadOfficeNavigationBarElement();
                default: return new RadPageViewStripElement();
            }
        }

        protected internal virtual void OnPageExpanding(RadPageViewCancelEventArgs e) { PageExpanding?.Invoke(this, e); }
        protected internal virtual void OnPageExpanded(RadPageViewEventArgs e) { PageExpanded?.Invoke(this, e); }
        protected internal virtual void OnPageCollapsing(RadPageViewCancelEventArgs e) { PageCollapsing?.Invoke(this, e); }
        protected internal virtual void OnPageCollapsed(RadPageViewEventArgs e) { PageCollapsed?.Invoke(this, e); }
        protected virtual void OnViewModeChanging(RadPageViewModeChangingEventArgs e) { ViewModeChanging?.Invoke(this, e); }
        protected virtual void OnViewModeChanged(RadPageViewModeEventArgs e) { ViewModeChanged?.Invoke(this, e); }

        private void SetViewElement(RadPageViewElement element)
        {
            if (this.viewElement != null) { this.RootElement.Children.Remove(this.viewElement); }
            this.viewElement = element;
            element.Owner = this;
            this.RootElement.Children.Add(element);
            RadPageViewStripElement view = element as RadPageViewStripElement;
            if (view != null && this.viewMode == PageViewMode.Strip) { view.ItemContainer.Changed = () => strip.Visible = view.ItemContainer.Visibility == ElementVisibility.Visible; }
            strip.Visible = this.viewMode == PageViewMode.Strip;
        }

        private void Rebuild()
        {
            strip.Controls.Clear();
            if (this.viewMode != PageViewMode.Strip) { this.viewElement.SyncItems(Pages); }
            foreach (var p in Pages)
            {
                var page = p;
                if (!content.Controls.Contains(page)) content.Controls.Add(page);
                var b = new Button { Text = Markup.Strip(page.Text), AutoSize = true, Visible = page.Item.Visibility == ElementVisibility.Visible };
                b.Click += (s, e) => SelectedPage = page;
                page.Item.Changed = () => b.Visible = page.Item.Visibility == ElementVisibility.Visible;
                strip.Controls.Add(b);
                page.Visible = page == selected;
            }
            if (selected == null && Pages.Count > 0) SelectedPage = Pages[0];
            this.PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (this.viewMode != PageViewMode.Strip && this.viewElement != null)
            {
                content.Dock = DockStyle.None;
                content.Bounds = this.viewElement.ContentArea.ControlBoundingRectangle;
            }
            else { content.Dock = DockStyle.Fill; }
        }
    }
}

namespace Telerik.WinControls.UI.Data
{
    /// <summary>Tells what changed in a page's sub pages.</summary>
    public partial class NotifyCollectionChangedEventArgs : EventArgs
    {
        public NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction action) { this.Action = action; }
        public System.Collections.Specialized.NotifyCollectionChangedAction Action { get; private set; }
    }

    public delegate void NotifyCollectionChangedEventHandler(object sender, NotifyCollectionChangedEventArgs e);
}
