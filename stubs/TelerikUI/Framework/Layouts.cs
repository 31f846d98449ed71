// Stands in for the layout panels of Telerik UI for WinForms (Telerik.WinControls.Layouts and the stack layout elements):
// children placed one after another horizontally or vertically, or wrapped into rows.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.Layouts
{
    /// <summary>Stacks its children along Orientation with ElementSpacing between them.</summary>
    public partial class StackLayoutPanel : RadElement
    {
        public Orientation Orientation { get; set; } = Orientation.Horizontal;
        public int ElementSpacing { get; set; }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            return StackLayout.Measure(this, availableSize, this.Orientation, this.ElementSpacing);
        }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            StackLayout.Arrange(this, finalSize, this.Orientation, this.ElementSpacing);
            return finalSize;
        }
    }

    internal static class StackLayout
    {
        internal static SizeF Measure(RadElement panel, SizeF available, Orientation orientation, int spacing)
        {
            float along = 0, across = 0;
            int count = 0;
            foreach (RadElement child in panel.Children)
            {
                if (child.Visibility == ElementVisibility.Collapsed) { continue; }
                child.Measure(available);
                SizeF s = child.DesiredSize;
                along += orientation == Orientation.Horizontal ? s.Width : s.Height;
                across = Math.Max(across, orientation == Orientation.Horizontal ? s.Height : s.Width);
                count++;
            }
            along += Math.Max(0, count - 1) * spacing;
            return orientation == Orientation.Horizontal ? new SizeF(along, across) : new SizeF(across, along);
        }

        internal static void Arrange(RadElement panel, SizeF finalSize, Orientation orientation, int spacing)
        {
            float offset = 0;
            foreach (RadElement child in panel.Children)
            {
                if (child.Visibility == ElementVisibility.Collapsed) { continue; }
                SizeF s = child.DesiredSize;
                RectangleF r = orientation == Orientation.Horizontal
                    ? new RectangleF(offset, 0, s.Width, child.StretchVertically ? finalSize.Height : s.Height)
                    : new RectangleF(0, offset, child.StretchHorizontally ? finalSize.Width : s.Width, s.Height);
                child.Arrange(r);
                offset += (orientation == Orientation.Horizontal ? s.Width : s.Height) + spacing;
            }
        }
    }
}

namespace Telerik.WinControls.Layout
{
    /// <summary>Places its children left to right and starts a new row when one does not fit.</summary>
    public partial class WrapLayoutPanel : RadElement
    {
        public Orientation Orientation { get; set; } = Orientation.Horizontal;

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            float x = 0, y = 0, rowHeight = 0, width = 0;
            foreach (RadElement child in this.Children)
            {
                if (!this.ShouldMeasureChild(child)) { continue; }
                child.Measure(availableSize);
                if (x > 0 && x + child.DesiredSize.Width > availableSize.Width) { x = 0; y += rowHeight; rowHeight = 0; }
                x += child.DesiredSize.Width;
                width = Math.Max(width, x);
                rowHeight = Math.Max(rowHeight, child.DesiredSize.Height);
            }
            return new SizeF(width, y + rowHeight);
        }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            float x = 0, y = 0, rowHeight = 0;
            foreach (RadElement child in this.Children)
            {
                if (!this.ShouldArrangeChild(child)) { continue; }
                if (x > 0 && x + child.DesiredSize.Width > finalSize.Width) { x = 0; y += rowHeight; rowHeight = 0; }
                child.Arrange(new RectangleF(x, y, child.DesiredSize.Width, child.DesiredSize.Height));
                x += child.DesiredSize.Width;
                rowHeight = Math.Max(rowHeight, child.DesiredSize.Height);
            }
            return finalSize;
        }
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>A visual element that stacks its children.</summary>
    public partial class StackLayoutElement : LightVisualElement
    {
        public Orientation Orientation { get; set; } = Orientation.Horizontal;
        public int ElementSpacing { get; set; }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            return Layouts.StackLayout.Measure(this, availableSize, this.Orientation, this.ElementSpacing);
        }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            Layouts.StackLayout.Arrange(this, finalSize, this.Orientation, this.ElementSpacing);
            return finalSize;
        }
    }

    public partial class StackLayoutElementLite : StackLayoutElement { }
}


