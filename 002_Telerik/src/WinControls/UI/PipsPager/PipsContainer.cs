/*
 * Hosts the pip items of a pips pager and lays them out in one row or column, using the owning
 * pager's orientation, item size and visible pip count. Measuring sizes the container to fit only
 * the visible pips plus the spacing between them. Arranging places every child in sequence,
 * shifted by an animation offset. That offset is copied into a field whenever the registered
 * property changes. Since drawing is clipped, changing the offset shifts which pips show through
 * the measured area. Children that are not PipsPagerItem instances are rejected.
 */
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Layouts;

namespace Telerik.WinControls.UI.PipsPager
{
    public class PipsContainer : LightVisualElement
    {
        /// <summary>
        /// The pager that supplies orientation, item size and visible pip count for both measuring
        /// and arranging.
        /// </summary>
        private RadPipsPagerElement owner;
        private int elementSpacing;
        /// <summary>
        /// Copy of AnimationOffset, kept in sync by OnAnimationOffsetChanged and read by
        /// ArrangeOverride.
        /// </summary>
        private SizeF cachedAnimationOffset = SizeF.Empty;

        public PipsContainer(RadPipsPagerElement owner)
        {
            this.owner = owner;
        }

        protected override void InitializeFields()
        {
            base.InitializeFields();

            this.CheckDrawBorderOnMeasure = true;
            this.ClipDrawing = true;
            this.CanFocus = false;
            // The container is centered and not stretched, so it keeps its measured size within
            // the pager.
            this.Alignment = ContentAlignment.MiddleCenter;
            this.StretchHorizontally = false;
            this.StretchVertically = false;
        }

        public PipsPagerItem this[int index]
        {
            get
            {
                // The cast yields null if the slot holds no PipsPagerItem.
                return this.Children[index] as PipsPagerItem;
            }
        }

        public int ElementSpacing
        {
            get
            {
                return this.elementSpacing;
            }
            set
            {
                // An equal value returns early, so no notification or relayout happens.
                if (this.elementSpacing == value)
                {
                    return;
                }

                this.elementSpacing = value;
                this.OnNotifyPropertyChanged("ElementSpacing");
                // Measure is invalidated and the layout updated right away, because the spacing
                // changes the measured size.
                this.InvalidateMeasure(true);
                this.UpdateLayout();
            }
        }

        public SizeF AnimationOffset
        {
            get
            {
                return (SizeF)this.GetValue(AnimationOffsetProperty);
            }
            set
            {
                this.SetValue(AnimationOffsetProperty, value);
            }
        }

        protected override void OnChildrenChanged(RadElement child, ItemsChangeOperation changeOperation)
        {
            // Any non-null child that is not a PipsPagerItem or a subclass of it throws, so the
            // arrange loop can cast every child.
            if (!this.IsChildTypeValid(child))
            {
                throw new System.ArgumentException("Only items of type PipsPagerItem are allowed.");
            }

            base.OnChildrenChanged(child, changeOperation);
        }

        private bool IsChildTypeValid(RadElement child)
        {
            if (child == null || child.GetType() == typeof(PipsPagerItem) || child.GetType().IsSubclassOf(typeof(PipsPagerItem)))
            {
                return true;
            }

            return false;
        }

        private static void OnAnimationOffsetChanged(RadObject d, RadPropertyChangedEventArgs e)
        {
            PipsContainer container = (PipsContainer)d;
            // Mirrors the new value into the field that ArrangeOverride reads.
            container.cachedAnimationOffset = container.AnimationOffset;
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            // The base result is discarded; the size depends only on the owner's settings, not on
            // the children's desired sizes.
            base.MeasureOverride(availableSize);

            // Spacing counts only the gaps between visible pips. For example, horizontal with 5
            // visible pips of 10x10 and spacing 4 gives 5*10 + 4*4 = 66 wide and 10 high.
            int spacingLength = this.ElementSpacing * (this.owner.VisiblePipsCount - 1);
            SizeF measureSize;

            if (this.owner.Orientation == Orientation.Horizontal)
            {
                measureSize = new SizeF(this.owner.VisiblePipsCount * this.owner.ItemSize.Width + spacingLength, this.owner.ItemSize.Height);
            }
            else
            {
                measureSize = new SizeF(this.owner.ItemSize.Width, this.owner.VisiblePipsCount * this.owner.ItemSize.Height + spacingLength);
            }

            return measureSize;
        }

        protected override bool ShouldArrangeChild(RadElement child)
        {
            // Pip items are left out of the base arrange pass because ArrangeOverride positions
            // them itself.
            if (child is PipsPagerItem)
            {
                return false;
            }

            return base.ShouldArrangeChild(child);
        }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            RectangleF clientArea = GetClientRectangle(this.DrawBorder, finalSize);
            PointF startingPosition = clientArea.Location;
            SizeF itemSize = this.owner.ItemSize;

            // The offset shifts the whole strip, so items can land outside the client area, where
            // clipping hides them.
            startingPosition.X += this.cachedAnimationOffset.Width;
            startingPosition.Y += this.cachedAnimationOffset.Height;

            // All children are placed, not only the visible count, each with the owner's item
            // size.
            foreach (PipsPagerItem child in this.Children)
            {
                RectangleF childRect = new RectangleF(startingPosition, itemSize);

                if (this.owner.Orientation == Orientation.Horizontal)
                {
                    // Across the flow, the slot spans the client area so the child's Alignment can
                    // position the item inside it.
                    childRect.Height = clientArea.Height;
                    childRect = LayoutUtils.VAlign(itemSize, childRect, child.Alignment);
                }
                else
                {
                    childRect.Width = clientArea.Width;
                    childRect = LayoutUtils.HAlign(itemSize, childRect, child.Alignment);
                }

                child.Arrange(childRect);

                if (this.owner.Orientation == Orientation.Horizontal)
                {
                    // Advance by one item plus spacing: width 10 and spacing 4 put items at 0, 14,
                    // 28 past the shifted start.
                    startingPosition.X += (itemSize.Width + this.ElementSpacing);
                }
                else
                {
                    startingPosition.Y += (itemSize.Height + this.ElementSpacing);
                }
            }

            return finalSize;
        }

        /// <summary>
        /// A change triggers rearrange and repaint, and the callback refreshes the cached field.
        /// </summary>
        public static RadProperty AnimationOffsetProperty = RadProperty.Register(
            "AnimationOffset", typeof(SizeF), typeof(PipsContainer), new RadElementPropertyMetadata(
                SizeF.Empty, ElementPropertyOptions.AffectsArrange | ElementPropertyOptions.AffectsDisplay, OnAnimationOffsetChanged));
    }
}
