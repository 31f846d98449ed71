/*
 * Lays out navigation items as a vertical stack in three bands: items pinned to the header,
 * unpinned items in the middle, and items pinned to the footer. Each pinned band has its own
 * background element. The header band sits at the top and the footer band is anchored to the
 * bottom edge. MeasureOverride recomputes the cached band heights on every measure, and
 * ArrangeItems, ScrollToItem and CoerceScrollOffset read them afterwards. An item counts as pinned
 * through its own PinPosition or through the nearest pinned ancestor page. Children of a pinned
 * item are placed under that item through sub-page recursion, not as separate entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
namespace Telerik.WinControls.UI
{
    public class NavigationViewItemLayout : StripViewItemLayout
    {
		/// <summary>
		/// Cached total heights of the header and footer bands, including their background heights.
		/// A value of -1 means the heights have not been computed yet, and both area properties
		/// recalculate while either one is negative.
		/// </summary>
		private float headerItemsHeight = -1;
        private float footerItemsHeight = -1;

		/// <summary>
		/// Background elements behind the pinned bands. CalculateHeaderFooterHeights shows a
		/// background only while its band has a height above zero.
		/// </summary>
		private NavigationViewBackgroundItem headerItemsBackground;
        private NavigationViewBackgroundItem footerItemsBackground;

		protected override void InitializeFields()
		{
			base.InitializeFields();

			this.NotifyParentOnMouseInput = true;
			this.CaptureOnMouseDown = false;
			this.IsFocusable = false;
		}

		protected override void CreateChildElements()
		{
            base.CreateChildElements();
            
            this.headerItemsBackground = new NavigationViewBackgroundItem();
            this.headerItemsBackground.Class = "HeaderItemsBackground";
            this.Children.Add(this.headerItemsBackground);
            this.footerItemsBackground = new NavigationViewBackgroundItem();
            this.footerItemsBackground.Class = "FooterItemsBackground";
            this.footerItemsBackground.IsBottomPinned = true;
            this.Children.Add(this.footerItemsBackground);
        }

        internal protected float HeaderAreaHeight
        {
            get
            {
                if (this.headerItemsHeight < 0 || this.footerItemsHeight <0)
                {
                    this.CalculateHeaderFooterHeights();
                }
                return headerItemsHeight;
            }
        }

        internal protected float FooterAreaHeight
        {
            get
            {
                if (this.headerItemsHeight < 0 || this.footerItemsHeight < 0)
                {
                    this.CalculateHeaderFooterHeights();
                }

                return footerItemsHeight;
            }
        }

        /// <summary>
        /// Any element that is not a navigation item is never treated as pinned.
        /// </summary>
        private bool IsHeaderOrFooterItem(RadPageViewElementBase item, bool checkParents = true)
        {
            RadPageViewNavigationViewItem navigationItem = item as RadPageViewNavigationViewItem;
            if (navigationItem != null)
            {
                return this.IsHeaderOrFooterItem(navigationItem, checkParents);
            }
            return false;
        }

        /// <summary>
        /// Returns true when the item itself is pinned. When checkParents is true, it also returns
        /// true when any ancestor page's item is pinned.
        /// </summary>
        private bool IsHeaderOrFooterItem(RadPageViewNavigationViewItem item, bool checkParents = true)
        {
            if (item.PinPosition != NavigationViewItemPinPosition.None)
            {
                return true;
            }
            if (checkParents == false)
            {
                return false;
            }
            NavigationViewItemPinPosition position = this.GetParentItemPinPosition(item);
            return position != NavigationViewItemPinPosition.None;
        }

        private bool IsHeaderItem(RadPageViewElementBase item, bool checkParents = true)
        {
            return this.CheckItemPinnedPosition(item, NavigationViewItemPinPosition.Header, checkParents);
        }

        private bool IsFooterItem(RadPageViewElementBase item, bool checkParents = true)
        {
            return this.CheckItemPinnedPosition(item, NavigationViewItemPinPosition.Footer, checkParents);
        }

        /// <summary>
        /// With checkParents, the test passes when the item's own pin matches or the nearest pinned
        /// ancestor's pin matches. So an item pinned to Footer under a Header-pinned parent matches
        /// both positions.
        /// </summary>
        private bool CheckItemPinnedPosition(RadPageViewElementBase item, NavigationViewItemPinPosition pinPosition, bool checkParents)
        {
            RadPageViewNavigationViewItem navigationViewItem = item as RadPageViewNavigationViewItem;
            if (navigationViewItem == null)
            {
                return false;
            }
            if (checkParents == false)
            {
                return navigationViewItem.PinPosition == pinPosition;
            }
            if (navigationViewItem.PinPosition == pinPosition)
            {
                return true;
            }

            NavigationViewItemPinPosition parentPosition = this.GetParentItemPinPosition(navigationViewItem);

            return pinPosition == parentPosition;
        }

        /// <summary>
        /// Walks up the OwnerPage chain and returns the first non-None pin found. The walk stops
        /// with None at the root or at an owner page whose item is not a navigation item.
        /// </summary>
        private NavigationViewItemPinPosition GetParentItemPinPosition(RadPageViewNavigationViewItem item)
        {
            RadPageViewPage parentPage = item.Page.OwnerPage;
            while (parentPage != null)
            {
                item = parentPage.Item as RadPageViewNavigationViewItem;
                if (item == null)
                {
                    break;
                }
                if (item.PinPosition != NavigationViewItemPinPosition.None)
                {
                    return item.PinPosition;
                }
                parentPage = parentPage.OwnerPage;
            }
            return NavigationViewItemPinPosition.None;
        }

        /// <summary>
        /// Sums height, vertical margin and item spacing for each visible pinned child. A child
        /// matching both positions counts toward the header only. For example, two header items of
        /// height 30 with margins 2+2 and spacing 4 give 2*(30+4+4)=76.
        /// </summary>
        private void CalculateHeaderFooterHeights()
        {
            float newHeaderHeight = 0;
            float newFooterHeight = 0;

            foreach (RadElement element in this.Children)
            {
                RadPageViewElementBase child = element as RadPageViewElementBase;
                if (child == null || child.Visibility == ElementVisibility.Collapsed)
                {
                    continue;
                }
                bool isHeader = this.IsHeaderItem(child);
                bool isFooter = this.IsFooterItem(child);
                if (isHeader || isFooter)
                {
                    SizeF size = child.DesiredSize;
                    RadPageViewItem pageViewItem = child as RadPageViewItem;
                    if (pageViewItem != null)
                    {
                        // Page view items contribute their ForcedLayoutSize instead of their
                        // DesiredSize.
                        size = pageViewItem.ForcedLayoutSize;
                    }
                    int itemSpacing = this.LayoutInfo == null ? 0 : this.LayoutInfo.itemSpacing;
                    float itemHeight = size.Height + child.Margin.Vertical + itemSpacing;
                    if (isHeader)
                    {
                        newHeaderHeight += itemHeight;
                    }
                    else if (isFooter)
                    {
                        newFooterHeight += itemHeight;
                    }
                }
            }

            // A non-empty band adds its background's height, so 76 plus a background of 10 gives
            // 86. An empty band stays at 0 and its background is collapsed.
            if (newHeaderHeight > 0)
            {
                this.headerItemsBackground.Visibility = ElementVisibility.Visible;
                newHeaderHeight += this.headerItemsBackground.DesiredSize.Height;
            }
            else
            {
                this.headerItemsBackground.Visibility = ElementVisibility.Collapsed;
            }
            if (newFooterHeight > 0)
            {
                this.footerItemsBackground.Visibility = ElementVisibility.Visible;
                newFooterHeight += this.footerItemsBackground.DesiredSize.Height;
            }
            else
            {
                this.footerItemsBackground.Visibility = ElementVisibility.Collapsed;
            }

            this.headerItemsHeight = newHeaderHeight;
            this.footerItemsHeight = newFooterHeight;
        }

		/// <summary>
		/// Hides the inherited property from the property grid, designer serialization and the
		/// editor list; reads and writes still go to the base.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)] 
		public override MultiLineItemFitMode MultiLineItemFitMode
		{
			get
			{
				return base.MultiLineItemFitMode;
			}
			set
			{
				base.MultiLineItemFitMode = value;
			}
		}


        /// <summary>
        /// The backgrounds are measured first so that their DesiredSize is ready for
        /// CalculateHeaderFooterHeights and for the two height additions below.
        /// </summary>
        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            this.headerItemsBackground.Measure(availableSize);
            this.footerItemsBackground.Measure(availableSize);
            SizeF measuredSize = base.MeasureOverride(availableSize);
            this.CalculateHeaderFooterHeights();
            measuredSize.Height += this.headerItemsBackground.DesiredSize.Height;
            measuredSize.Height += this.footerItemsBackground.DesiredSize.Height;
            return measuredSize;
        }

        /// <summary>
        /// Sorts visible children into three lists, then places them top to bottom while threading
        /// left and top through every call as running positions.
        /// </summary>
        protected override void ArrangeItems(RectangleF client, RectangleF clientNoOffset)
        {
            List<RadPageViewElementBase> headerItems = new List<RadPageViewElementBase>();
            List<RadPageViewElementBase> items = new List<RadPageViewElementBase>();
            List<RadPageViewElementBase> footerItems = new List<RadPageViewElementBase>();
            foreach (RadElement element in this.Children)
            {
                RadPageViewElementBase child = element as RadPageViewElementBase;
                if (child == null || child.Visibility == ElementVisibility.Collapsed)
                {
                    continue;
                }
                // Items pinned only through an ancestor match here but are not listed; they are
                // placed later as sub-items of their pinned parent.
                if (this.IsHeaderItem(child))
                {
                    if (this.IsHeaderItem(child, false))
                    {
                        headerItems.Add(child);
                    }
                }
                else if (this.IsFooterItem(child))
                {
                    if (this.IsFooterItem(child, false))
                    {
                        footerItems.Add(child);
                    }
                }
                else
                {
                    items.Add(child);
                }
            }

            float left = clientNoOffset.X;
            float top = clientNoOffset.Y;

            // The header background spans the full unshifted width, and its height is the header
            // band height from the last calculation.
            if (this.headerItemsHeight > 0)
            {
                RectangleF headerBackgroundClient = new RectangleF(clientNoOffset.X, clientNoOffset.Y, clientNoOffset.Width, this.headerItemsHeight);
                this.headerItemsBackground.ZIndex = 1;
                this.headerItemsBackground.Arrange(headerBackgroundClient);
            }

            // Passing each item's own level makes the level check in ArrangeNavigationViewItem
            // pass for pinned items at any depth. Pinned items get z-index 2, above the
            // backgrounds at 1.
            foreach (RadPageViewElementBase header in headerItems)
            {
                int level = 0;

                RadPageViewNavigationViewItem navigationViewItem = header as RadPageViewNavigationViewItem;
                if (navigationViewItem != null)
                {
                    level = navigationViewItem.Level;
                }
                this.ArrangeNavigationViewItem(header, client, clientNoOffset, 2, level, ref left, ref top);
            }
            // After the header band, the running position moves by the client offset, and top also
            // moves past the header background's height.
            left = left + client.X;
            top = top + client.Y + this.headerItemsBackground.DesiredSize.Height;

            RectangleF itemsClient = client;
            RectangleF itemsClientNoOffset = clientNoOffset;

            NavigationViewItemContainer itemContainer = this.FindAncestor<NavigationViewItemContainer>();
            // When the container's scrollbar is shown, its width is removed from the middle band
            // only; header and footer items keep the full width.
            if (itemContainer != null && itemContainer.ScrollBar.Visibility != ElementVisibility.Collapsed)
            {
                itemsClient.Width -= itemContainer.ScrollBar.BoundingRectangle.Width;
                itemsClientNoOffset.Width -= itemContainer.ScrollBar.BoundingRectangle.Width;
            }

            // Starting at level 0 places only root items directly; deeper items are reached
            // through ArrangeSubPageItems.
            this.ArrangeItems(itemsClient, itemsClientNoOffset, items, 0, 0, ref left, ref top);

            // The footer band is anchored to the bottom edge. With Bottom 600, a footer height of
            // 90 and a background of 10, the background covers 510 to 600 and the first footer
            // item starts at 520.
            float actualTop = clientNoOffset.Bottom - this.footerItemsHeight;

            top = actualTop + this.footerItemsBackground.DesiredSize.Height;

            if (this.footerItemsHeight > 0)
            {
                RectangleF footerBackgroundClient = new RectangleF(clientNoOffset.X, clientNoOffset.Bottom - this.footerItemsHeight, clientNoOffset.Width, this.footerItemsHeight);
                this.footerItemsBackground.ZIndex = 1;
                this.footerItemsBackground.Arrange(footerBackgroundClient);
            }
            foreach (RadPageViewElementBase footer in footerItems)
            {
                int level = 0;

                RadPageViewNavigationViewItem navigationViewItem = footer as RadPageViewNavigationViewItem;
                if (navigationViewItem != null)
                {
                    level = navigationViewItem.Level;
                }
                this.ArrangeNavigationViewItem(footer, client, clientNoOffset, 2, level, ref left, ref top);
            }

		}

        /// <summary>
        /// The base routine for placing a list of items at one level. Each item is placed with its
        /// expanded sub-items directly below it.
        /// </summary>
        protected virtual void ArrangeItems(RectangleF client, RectangleF clientNoOffset, IEnumerable<RadElement> items, int zIndex, int level, ref float left, ref float top)
        {
            foreach (RadElement child in items)
            {
                this.ArrangeNavigationViewItem(child, client, clientNoOffset, zIndex, level, ref left, ref top);
            }
        }


        /// <summary>
        /// Skips anything that is not a visible navigation item at the expected level. After
        /// placing the item, both running coordinates advance by its arranged size, and its
        /// sub-items follow directly.
        /// </summary>
        private void ArrangeNavigationViewItem(RadElement child, RectangleF client, RectangleF clientNoOffset, int zIndex, int level, ref float left, ref float top)
        {
            RadPageViewNavigationViewItem navigationItem = child as RadPageViewNavigationViewItem;
            if (navigationItem == null || navigationItem.Visibility == ElementVisibility.Collapsed || navigationItem.Level != level)
            {
                return;
            }

            navigationItem.ZIndex = zIndex;
            SizeF size = this.ArrangeItem(navigationItem, client, clientNoOffset, new PointF(left, top));

            left = left + size.Width;
            top = top + size.Height;

            this.ArrangeSubPageItems(navigationItem, client, clientNoOffset, zIndex, level, ref left, ref top);

        }

        /// <summary>
        /// Sub-items are gathered only when the owning navigation element is not collapsed, or when
        /// the item is in a popup. Pages whose item belongs to another parent are skipped, and so
        /// are directly pinned sub-items, since the pinned bands place those. Each gathered
        /// sub-item is arranged at level+1, which recurses through the page tree.
        /// </summary>
        private void ArrangeSubPageItems(RadPageViewNavigationViewItem item, RectangleF client, RectangleF clientNoOffset, int zIndex, int level, ref float left, ref float top)
        {
            IList<RadElement> subItems = new List<RadElement>();
            if (!item.NavigationViewElement.IsCollapsed || item.IsInPopup)
            {
                foreach (RadPageViewPage page in item.Page.SubPages)
                {
                    if (page.Item == null || page.Item.Parent == this)
                    {
                        if (!this.IsHeaderOrFooterItem(page.Item, false))
                        {
                            subItems.Add(page.Item);
                        }
                    }
                }
            }
            if (subItems.Count > 0)
            {
                this.ArrangeItems(client, clientNoOffset, subItems, zIndex, level + 1, ref left, ref top);
            }

        }
		/// <summary>
		/// Items in a popup and pinned items are skipped, because the pinned bands stay fixed while
		/// the middle band scrolls.
		/// </summary>
		protected override void ScrollToItem(RadPageViewItem item)
		{
			RadPageViewNavigationViewItem navigationViewItem = item as RadPageViewNavigationViewItem;
			if(navigationViewItem == null || navigationViewItem.IsInPopup || navigationViewItem.NavigationViewElement == null)
			{
				return;
			}

            if (this.IsHeaderOrFooterItem(navigationViewItem, true))
            {
                return;
            }

            NavigationViewItemContainer container = navigationViewItem.NavigationViewElement.ItemContainer as NavigationViewItemContainer;
			if(container == null)
			{
				return;
			}

			RectangleF scrollProviderRectangle = this.GetClientRectangle(this.LayoutInfo.availableSize);
            RectangleF scrollBoundingRectangle = item.BoundingRectangle;
            float headerItemsHeight = this.HeaderAreaHeight;
            float footerItemsHeight = this.FooterAreaHeight;

            // The visible band is the client area minus both pinned bands, moved into content
            // coordinates by the scrollbar value. The item's bounds are moved by ScrollOffset into
            // the same coordinates.
            scrollProviderRectangle.Y = scrollProviderRectangle.Y + headerItemsHeight;
            scrollProviderRectangle.Height = scrollProviderRectangle.Height - (headerItemsHeight + footerItemsHeight);
            scrollProviderRectangle.Y = scrollProviderRectangle.Y + container.ScrollBar.Value;
			scrollBoundingRectangle.Y = scrollBoundingRectangle.Y + this.ScrollOffset;

            if (!scrollProviderRectangle.Contains(scrollBoundingRectangle))
			{
				// The delta is negative when the item lies above the band and positive when it
				// lies below. For a band from 100 to 400 and an item from 420 to 450, the delta is
				// 50, which scrolls the item's bottom onto the band's bottom.
				float delta = 0;
				if(scrollBoundingRectangle.Top < scrollProviderRectangle.Top)
				{
					delta = scrollBoundingRectangle.Top - scrollProviderRectangle.Top;
				}
				else if(scrollBoundingRectangle.Bottom > scrollProviderRectangle.Bottom)
				{
					delta = scrollBoundingRectangle.Bottom - scrollProviderRectangle.Bottom;
				}

                RadScrollBarElement scrollBar = container.ScrollBar;
				scrollBar.Value = scrollBar.Value + (int)delta;
			}
		}

		/// <summary>
		/// The offset is clamped to at most layoutLength plus both background heights minus the
		/// visible length once it would pass that total, and it is never below 0. For example,
		/// with available 300, border 2 and padding 8 the visible length is 290. With layout 800
		/// and extra 20, an offset of 600 gives 890, which is over 820, so the offset becomes 530.
		/// </summary>
		protected override int CoerceScrollOffset(int offset)
		{
            if (this.LayoutInfo != null)
            {
                float boundsValue = this.LayoutInfo.availableLength - this.LayoutInfo.borderLength - this.LayoutInfo.paddingLength;
                float extraHeight = this.headerItemsBackground.DesiredSize.Height + this.footerItemsBackground.DesiredSize.Height;
                if (offset + boundsValue > this.LayoutInfo.layoutLength + extraHeight)
                {
                    offset = (int)(this.LayoutInfo.layoutLength + extraHeight - boundsValue);
                }
                // When the content is shorter than the visible length, the upper clamp goes
                // negative. For example, layout 200, extra 20 and visible 290 give -70, which this
                // step raises to 0.
                offset = Math.Max(0, offset);
            }
			return offset;
		}

        

    }
}
