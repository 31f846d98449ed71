// Stands in for the office navigation bar mode of the page view of Telerik UI for WinForms: its view element (a bar of
// page items at the bottom, ending in an overflow item whose menu lists the items that did not fit, and the
// navigation options item). The bar's item container, layout and state manager are the fragments' own
// (Telerik.WinControls.UI.OfficeNavigationBar).
using System;
using System.Drawing;
using Telerik.WinControls.UI.OfficeNavigationBar;

namespace Telerik.WinControls
{
    public enum DisplayStyle { None, Image, Text, ImageAndText }
}

namespace Telerik.WinControls.UI
{
    /// <summary>The item that opens the menu of the bar's items that are not shown.</summary>
    public partial class RadOfficeNavigationBarOverflowItem : RadPageViewStripItem
    {
        public RadOfficeNavigationBarOverflowItem() { this.Text = "..."; }
    }

    /// <summary>The view element of the office navigation bar.</summary>
    public partial class RadOfficeNavigationBarElement : RadPageViewStripElement
    {
        public static readonly RadProperty UseLargeFontProperty = RadProperty.Register("UseLargeFont", typeof(bool), typeof(RadOfficeNavigationBarElement),
            new RadElementPropertyMetadata(false, ElementPropertyOptions.AffectsLayout));

        private readonly RadContextMenuDropDown contextMenu = new RadContextMenuDropDown();
        private RadOfficeNavigationBarOverflowItem overflowItem;
        private DisplayStyle itemsDisplayStyle = DisplayStyle.ImageAndText;

        public event CreateOfficeNavigationBarOptionsDialogEventHandler CreateNavigationOptionsDialog;

        public RadOfficeNavigationBarElement()
        {
            this.StripAlignment = StripViewAlignment.Bottom;
            this.ShowNavigationOptionsMenuItem = true;
            this.NavigationOptionsMenuItem = new RadMenuItem(RadOfficeNavigationBarLocalizationProvider.CurrentProvider.GetLocalizedString(RadOfficeNavigationBarStringId.NavigationOptionsMenuItemText));
            this.NavigationOptionsMenuItem.Click += (s, e) => this.ShowNavigationOptionsDialog();
            this.MenuSeparator = new RadMenuSeparatorItem();
        }

        public RadOfficeNavigationBarOverflowItem OverflowItem { get { return this.overflowItem; } }
        public RadContextMenuDropDown ContextMenu { get { return this.contextMenu; } }
        public bool ShowNavigationOptionsMenuItem { get; set; }
        public RadMenuItem NavigationOptionsMenuItem { get; set; }
        public RadMenuSeparatorItem MenuSeparator { get; set; }
        public bool UseCompactFont { get { return !(bool)this.GetValue(UseLargeFontProperty); } set { this.SetValue(UseLargeFontProperty, !value); } }

        private OfficeNavigationBarItemLayout BarLayout { get { return ((OfficeNavigationBarItemContainer)this.ItemContainer).OfficeNavBarItemLayout; } }

        public OfficeNavigationBarOverflowItemPosition OverflowItemPosition
        {
            get { return this.BarLayout.OverflowItemPosition; }
            set
            {
                this.BarLayout.OverflowItemPosition = value;
                this.BarLayout.Children.Remove(this.overflowItem);
                if (value == OfficeNavigationBarOverflowItemPosition.End) { this.BarLayout.Children.Add(this.overflowItem); } else { this.BarLayout.Children.Insert(0, this.overflowItem); }
                this.InvalidateMeasure();
            }
        }

        /// <summary>How many page items the bar shows at most; a negative value shows as many as fit.</summary>
        public int VisibleItemsCount
        {
            get { return this.BarLayout.VisibleItemsCount ?? this.Items.Count; }
            set { this.BarLayout.VisibleItemsCount = value; this.InvalidateMeasure(); }
        }

        public DisplayStyle ItemsDisplayStyle
        {
            get { return this.itemsDisplayStyle; }
            set
            {
                this.itemsDisplayStyle = value;
                foreach (RadPageViewItem item in this.Items) { this.ApplyDisplayStyle(item); }
            }
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.overflowItem = new RadOfficeNavigationBarOverflowItem();
            this.overflowItem.Click += (s, e) => this.ShowOverflowMenu();
            this.BarLayout.Children.Add(this.overflowItem);
        }

        protected override StripViewItemContainer CreateItemContainer() { return new OfficeNavigationBarItemContainer(); }

        protected override void AddItemCore(RadPageViewItem item)
        {
            this.ApplyDisplayStyle(item);
            int index = this.BarLayout.Children.IndexOf(this.overflowItem);
            if (this.OverflowItemPosition == OfficeNavigationBarOverflowItemPosition.End) { this.BarLayout.Children.Insert(index, item); } else { this.BarLayout.Children.Add(item); }
        }

        private void ApplyDisplayStyle(RadPageViewItem item)
        {
            item.DrawText = this.itemsDisplayStyle == DisplayStyle.Text || this.itemsDisplayStyle == DisplayStyle.ImageAndText;
            item.DrawImage = this.itemsDisplayStyle == DisplayStyle.Image || this.itemsDisplayStyle == DisplayStyle.ImageAndText;
        }

        /// <summary>Drops down the items that did not fit on the bar, then the navigation options item.</summary>
        private void ShowOverflowMenu()
        {
            this.contextMenu.Items.Clear();
            foreach (RadPageViewItem hidden in this.BarLayout.NonVisibleItems)
            {
                RadPageViewItem item = hidden;
                RadMenuItem menuItem = new RadMenuItem(item.Text);
                menuItem.Click += (s, e) => this.SelectItem(item);
                this.contextMenu.Items.Add(menuItem);
            }
            if (this.ShowNavigationOptionsMenuItem)
            {
                if (this.contextMenu.Items.Count > 0) { this.contextMenu.Items.Add(this.MenuSeparator); }
                this.contextMenu.Items.Add(this.NavigationOptionsMenuItem);
            }
            this.contextMenu.Show(this.overflowItem, new Point(0, this.overflowItem.Size.Height));
        }

        private void ShowNavigationOptionsDialog()
        {
            CreateOfficeNavigationBarOptionsDialogEventArgs e = new CreateOfficeNavigationBarOptionsDialogEventArgs(new OfficeNavigationBarOptionsDialog());
            if (this.CreateNavigationOptionsDialog != null) { this.CreateNavigationOptionsDialog(this, e); }
            using (OfficeNavigationBarOptionsDialog dialog = e.Dialog) { dialog.ShowDialog(); }
        }
    }
}
