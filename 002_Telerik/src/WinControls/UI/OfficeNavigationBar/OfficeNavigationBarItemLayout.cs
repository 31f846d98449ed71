/*
 * Arranges office navigation bar items in one row or column without scrolling, and places an
 * overflow item at the front or the end. Items beyond a visible-item limit, or that do not fit,
 * are hidden. ArrangeItems reserves the overflow item's size first, then walks the children in
 * order, giving hidden items empty bounds and recording them. NonVisibleItems and
 * NonVisibleItemsCount report that record from the latest pass.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace Telerik.WinControls.UI.OfficeNavigationBar
{
    public class OfficeNavigationBarItemLayout : StripViewItemLayout
    {
        private List<RadPageViewItem> nonVisibleItems;
        /// <summary>
        /// Null means no limit other than available space.
        /// </summary>
        private int? visibleItemsCount;
        private OfficeNavigationBarOverflowItemPosition overflowItemPosition;

        protected override void InitializeFields()
        {
            base.InitializeFields();
            this.nonVisibleItems = new List<RadPageViewItem>();
            this.visibleItemsCount = null;
            this.overflowItemPosition = OfficeNavigationBarOverflowItemPosition.End;
            this.EnableScrolling(false);
            this.MultiLineItemFitMode = Telerik.WinControls.UI.MultiLineItemFitMode.None;
        }

        [DefaultValue(OfficeNavigationBarOverflowItemPosition.End)]
        internal OfficeNavigationBarOverflowItemPosition OverflowItemPosition
        {
            get
            {
                return this.overflowItemPosition;
            }
            set
            {
                this.overflowItemPosition = value;
            }
        }

        public int? VisibleItemsCount
        {
            get
            {
                return this.visibleItemsCount;
            }
            set
            {
                // A nullable compared with < is false for null, so null is stored as is; -1
                // becomes null, while 0 is kept and hides every regular item.
                if (value < 0)
                {
                    this.visibleItemsCount = null;
                    return;
                }

                this.visibleItemsCount = value;
            }
        }

        public ReadOnlyCollection<RadPageViewItem> NonVisibleItems
        {
            get
            {
                // Each call returns a new read-only wrapper over the live list, whose contents
                // change on the next arrange.
                return new ReadOnlyCollection<RadPageViewItem>(nonVisibleItems);
            }
        }

        public int NonVisibleItemsCount
        {
            get
            {
                return this.nonVisibleItems.Count;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int ScrollOffset
        {
            get
            {
                return base.ScrollOffset;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override AnimatedPropertySetting ScrollAnimation
        {
            get
            {
                return base.ScrollAnimation;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        protected override void ArrangeItems(RectangleF client, RectangleF clientNoOffset)
        {
            // Cleared first, so only items hidden in this pass are reported.
            this.nonVisibleItems.Clear();
            float startX = client.X;
            float startY = client.Y;
            float endWithItems = client.Width;
            bool settingsChanged = false;

            // With Left or Right alignment the strip runs vertically, so the space budget is the
            // client height and item heights are used below.
            if (this.LayoutInfo.align == StripViewAlignment.Left || this.LayoutInfo.align == StripViewAlignment.Right)
            {
                endWithItems = client.Height;
                settingsChanged = true;
            }

            // count is a cutoff on child indices, not on shown items. With VisibleItemsCount 3 and
            // the overflow item at End, indices 0 to 2 may show; at Front the overflow item takes
            // index 0, so the cutoff becomes 4 and indices 1 to 3 may show.
            int count = this.Children.Count - 1;
            if (this.VisibleItemsCount != null)
            {
                count = (int)this.VisibleItemsCount;
            }

            RadOfficeNavigationBarOverflowItem overflowItem;
            if (this.OverflowItemPosition == OfficeNavigationBarOverflowItemPosition.Front)
            {
                // The overflow child must be first at Front or last at End. Otherwise the cast
                // gives null and ForcedLayoutSize throws.
                overflowItem = this.Children[0] as RadOfficeNavigationBarOverflowItem;
                count += 1;
            }
            else
            {
                overflowItem = this.Children[this.Children.Count - 1] as RadOfficeNavigationBarOverflowItem;
            }

            if (!settingsChanged)
            {
                // The overflow item's forced size is taken from the budget before any regular item
                // is counted.
                endWithItems -= overflowItem.ForcedLayoutSize.Width;
            }
            else
            {
                endWithItems -= overflowItem.ForcedLayoutSize.Height;
            }

            if (this.OverflowItemPosition == OfficeNavigationBarOverflowItemPosition.Front)
            {
                // At Front the overflow item is placed first, and both start coordinates advance
                // by its returned size, as they do for each shown item below.
                SizeF itemSize = this.ArrangeItem(overflowItem, client, clientNoOffset, new PointF(startX, startY));

                startX += itemSize.Width;
                startY += itemSize.Height;
            }

            for (int i = 0; i < this.Children.Count; i++)
            {
                RadPageViewItem item = this.Children[i] as RadPageViewItem;
                // These children use no budget and are never listed as hidden: non-page items,
                // collapsed, pinned or preview items, and the overflow item itself.
                if (item == null ||
                    item.Visibility == ElementVisibility.Collapsed ||
                    item.IsPinned ||
                    item.IsPreview ||
                    item is RadOfficeNavigationBarOverflowItem)
                {
                    continue;
                }

                float spacing = this.LayoutInfo.itemSpacing;
                if (!settingsChanged)
                {
                    spacing += item.ForcedLayoutSize.Width;
                    spacing += item.Margin.Horizontal;
                }
                else
                {
                    spacing += item.ForcedLayoutSize.Height;
                    spacing += item.Margin.Vertical;
                }

                // Spacing, forced size and margin are subtracted before the fit test, so an item
                // shows only if it fits entirely. Example: budget 100, spacing 2, items 40 wide
                // without margin give 58, 16, then -26. The budget only decreases, so the third
                // item and every later one are hidden.
                endWithItems -= spacing;

                if (i >= count || endWithItems < 0)
                {
                    // Hidden items get empty bounds rather than a collapsed visibility, and are
                    // recorded for NonVisibleItems.
                    item.Arrange(RectangleF.Empty);
                    this.nonVisibleItems.Add(item);
                    continue;
                }

                SizeF size = this.ArrangeItem(item, client, clientNoOffset, new PointF(startX, startY));
                startX += size.Width;
                startY += size.Height;
            }

            if (this.OverflowItemPosition == OfficeNavigationBarOverflowItemPosition.End)
            {
                // At End the overflow item is placed right after the last shown item.
                this.ArrangeItem(overflowItem, client, clientNoOffset, new PointF(startX, startY));
            }
        }
    }
}
