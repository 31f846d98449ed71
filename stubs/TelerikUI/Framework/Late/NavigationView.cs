// Stands in for the navigation view mode of the page view of Telerik UI for WinForms: its view element (a pane of
// items on the left under a hamburger button, which collapses the pane to icons; a header over the content area) and
// the RadNavigationView control. The items and their layout are the fragments' own (RadPageViewNavigationViewItem,
// NavigationViewItemLayout).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>Where a click expands or collapses an item that has sub pages: anywhere on it, or on its expander only.</summary>
    public enum ItemExpandCollapseMode { EntireHeader, Expander }

    public partial class NavigationViewHeaderElement : LightVisualElement { }

    /// <summary>The item pane of the navigation view: its item layout and a vertical scroll bar.</summary>
    public partial class NavigationViewItemContainer : StripViewItemContainer
    {
        private RadScrollBarElement scrollBar;

        public RadScrollBarElement ScrollBar { get { return this.scrollBar; } }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.scrollBar = new RadScrollBarElement { ScrollType = ScrollType.Vertical, Visibility = ElementVisibility.Collapsed };
            this.Children.Add(this.scrollBar);
        }

        protected override StripViewItemLayout CrateItemsLayout() { return new NavigationViewItemLayout(); }
    }

    /// <summary>The layout of the sub items an item shows in its popup while the pane is collapsed.</summary>
    public partial class NavigationViewPopupItemLayout : NavigationViewItemLayout
    {
        public NavigationViewPopupItemLayout(RadPageViewNavigationViewItem owner) { this.Owner = owner; }

        public RadPageViewNavigationViewItem Owner { get; private set; }
    }

    /// <summary>The view element of the navigation view mode.</summary>
    public partial class RadPageViewNavigationViewElement : RadPageViewStripElement
    {
        private const float ExpandedPaneWidth = 240f;
        private const float CollapsedPaneWidth = 48f;

        private RadButtonElement hamburgerButton;
        private NavigationViewHeaderElement headerElement;
        private bool isCollapsed;

        public event CancelEventHandler Expanding;
        public event EventHandler Expanded;
        public event CancelEventHandler Collapsing;
        public event EventHandler Collapsed;
        public event CancelEventHandler ItemExpanding;
        public event EventHandler ItemExpanded;
        public event CancelEventHandler ItemCollapsing;
        public event EventHandler ItemCollapsed;
        public event CancelEventHandler ItemPopupOpening;
        public event EventHandler ItemPopupOpened;
        public event EventHandler<RadPopupClosingEventArgs> ItemPopupClosing;
        public event EventHandler<RadPopupClosedEventArgs> ItemPopupClosed;

        public RadPageViewNavigationViewElement() { this.StripAlignment = StripViewAlignment.Left; }

        public RadButtonElement HamburgerButton { get { return this.hamburgerButton; } }
        public NavigationViewHeaderElement HeaderElement { get { return this.headerElement; } }
        public bool IsCollapsed { get { return this.isCollapsed; } }
        public NavigationViewDisplayModes DisplayMode { get; set; }
        public ItemExpandCollapseMode ItemExpandCollapseMode { get; set; }
        public NavigationViewHierarchyPopupExpandMode HierarchyPopupExpandMode { get; set; }
        public Size MinumumHierarchicalPopupSize { get; set; } = new Size(200, 0);

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.hamburgerButton = new RadButtonElement { Text = "\u2261", MinSize = new Size((int)CollapsedPaneWidth, (int)CollapsedPaneWidth) };
            this.hamburgerButton.Click += (s, e) => { if (this.isCollapsed) { this.Expand(); } else { this.Collapse(); } };
            this.headerElement = new NavigationViewHeaderElement { MinSize = new Size(0, (int)CollapsedPaneWidth) };
            this.Children.Add(this.hamburgerButton);
            this.Children.Add(this.headerElement);
        }

        protected override RadPageViewItem CreateItem() { return new RadPageViewNavigationViewItem(); }
        protected override StripViewItemContainer CreateItemContainer() { return new NavigationViewItemContainer(); }

        /// <summary>The display mode in use: the set one, or for Auto expanded while the pane is open and compact while it is collapsed.</summary>
        public NavigationViewDisplayModes GetEffectiveDisplayMode()
        {
            if (this.DisplayMode != NavigationViewDisplayModes.Auto) { return this.DisplayMode; }
            return this.isCollapsed ? NavigationViewDisplayModes.Compact : NavigationViewDisplayModes.Expanded;
        }

        public void Expand() { this.SetCollapsed(false); }
        public void Collapse() { this.SetCollapsed(true); }

        private void SetCollapsed(bool collapse)
        {
            if (this.isCollapsed == collapse) { return; }
            CancelEventArgs e = new CancelEventArgs();
            CancelEventHandler changing = collapse ? this.Collapsing : this.Expanding;
            if (changing != null) { changing(this, e); }
            if (e.Cancel) { return; }
            this.isCollapsed = collapse;
            this.InvalidateMeasure();
            EventHandler changed = collapse ? this.Collapsed : this.Expanded;
            if (changed != null) { changed(this, EventArgs.Empty); }
            if (this.ElementTree != null) { this.ElementTree.Control.PerformLayout(); }
        }

        protected internal virtual void OnItemExpanding(RadPageViewNavigationViewItem item, CancelEventArgs e) { if (this.ItemExpanding != null) { this.ItemExpanding(item, e); } }
        protected internal virtual void OnItemExpanded(RadPageViewNavigationViewItem item, EventArgs e) { if (this.ItemExpanded != null) { this.ItemExpanded(item, e); } }
        protected internal virtual void OnItemCollapsing(RadPageViewNavigationViewItem item, CancelEventArgs e) { if (this.ItemCollapsing != null) { this.ItemCollapsing(item, e); } }
        protected internal virtual void OnItemCollapsed(RadPageViewNavigationViewItem item, EventArgs e) { if (this.ItemCollapsed != null) { this.ItemCollapsed(item, e); } }
        protected internal virtual void OnItemPopupOpening(RadPageViewNavigationViewItem item, CancelEventArgs e) { if (this.ItemPopupOpening != null) { this.ItemPopupOpening(item, e); } }
        protected internal virtual void OnItemPopupOpened(RadPageViewNavigationViewItem item, EventArgs e) { if (this.ItemPopupOpened != null) { this.ItemPopupOpened(item, e); } }
        protected internal virtual void OnItemPopupClosing(RadPageViewNavigationViewItem item, RadPopupClosingEventArgs e) { if (this.ItemPopupClosing != null) { this.ItemPopupClosing(item, e); } }
        protected internal virtual void OnItemPopupClosed(RadPageViewNavigationViewItem item, RadPopupClosedEventArgs e) { if (this.ItemPopupClosed != null) { this.ItemPopupClosed(item, e); } }

        /// <summary>The header shows the text of the selected item.</summary>
        protected internal virtual void UpdateHeaderText(RadPageViewNavigationViewItem item) { this.headerElement.Text = item.Text; }

        protected override void OnSelectedItemChanged(RadPageViewItem item)
        {
            base.OnSelectedItemChanged(item);
            RadPageViewNavigationViewItem navigationItem = item as RadPageViewNavigationViewItem;
            if (navigationItem != null) { this.UpdateHeaderText(navigationItem); }
        }

        /// <summary>Up and Down select the previous or next visible item.</summary>
        protected internal virtual void ProcessKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down) { return; }
            int step = e.KeyCode == Keys.Up ? -1 : 1;
            int index = this.Items.IndexOf(this.SelectedItem);
            for (int i = index + step; i >= 0 && i < this.Items.Count; i += step)
            {
                if (this.Items[i].Visibility == ElementVisibility.Visible && this.Items[i].Enabled) { this.SelectItem(this.Items[i]); return; }
            }
        }

        /// <summary>A popup of the navigation view takes the theme of the view's control.</summary>
        public static void ApplyThemeToPopup(ComponentThemableElementTree elementTree, RadPopupControlBase popup)
        {
            if (elementTree != null) { popup.ThemeName = elementTree.ThemeName; }
        }

        protected override float GetStripWidth() { return this.isCollapsed ? CollapsedPaneWidth : ExpandedPaneWidth; }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            RectangleF client = this.GetClientRectangle(finalSize);
            float pane = this.GetStripWidth();
            float top = this.hamburgerButton.DesiredSize.Height;
            this.hamburgerButton.Arrange(new RectangleF(client.X, client.Y, pane, top));
            this.headerElement.Arrange(new RectangleF(client.X + pane, client.Y, client.Width - pane, top));
            this.ItemContainer.Arrange(new RectangleF(client.X, client.Y + top, pane, client.Height - top));
            this.ContentArea.Arrange(new RectangleF(client.X + pane, client.Y + top, client.Width - pane, client.Height - top));
            return finalSize;
        }
    }

    /// <summary>A page view in navigation view mode.</summary>
    public partial class RadNavigationView : RadPageView
    {
        private object uiAutomationProvider;

        /// <summary>The control's root UI Automation provider (made on first request; typed loosely so the control loads where there is no UI Automation).</summary>
        internal UIAutomation.NavigationView.RadNavigationViewUIAutomationProvider UIAutomationProvider
        {
            get { return (UIAutomation.NavigationView.RadNavigationViewUIAutomationProvider)(this.uiAutomationProvider ?? (this.uiAutomationProvider = new UIAutomation.NavigationView.RadNavigationViewUIAutomationProvider(this))); }
        }

        public RadNavigationView() { this.ViewMode = PageViewMode.NavigationView; }

        public RadPageViewNavigationViewElement NavigationViewElement { get { return this.ViewElement as RadPageViewNavigationViewElement; } }

        public void Expand() { this.NavigationViewElement.Expand(); }
        public void Collapse() { this.NavigationViewElement.Collapse(); }
    }
}
