/*
 * Simple layout part owned by a LightVisualElement that stores its margin, padding, desired size
 * and arranged bounds. Measure returns an empty size here, so subclasses must supply real
 * measuring. DesiredSize is a plain settable value that Measure does not compute.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class VisualElementLayoutPart : IVisualLayoutPart
    {
        private RectangleF bounds;
        private SizeF desiredSize;
        private LightVisualElement owner;
        private System.Windows.Forms.Padding padding;
        private System.Windows.Forms.Padding margin;

        public System.Windows.Forms.Padding Margin
        {
            get { return this.margin; }
            set { this.margin = value; }
        }

        public System.Windows.Forms.Padding Padding
        {
            get { return this.padding; }
            set { this.padding = value; }
        }

        public VisualElementLayoutPart(LightVisualElement owner)
        {
            this.owner = owner;
        }

        public LightVisualElement Owner
        {
            get { return this.owner; }
        }

        public RectangleF Bounds
        {
            get { return this.bounds; }
        }

        public SizeF DesiredSize
        {
            get { return this.desiredSize; }
            set
            {
                this.desiredSize = value;
            }
        }


        public virtual SizeF Measure(SizeF availableSize)
        {
            return SizeF.Empty;
        }

        public virtual SizeF Arrange(RectangleF bounds)
        {
            // Bounds is assigned only here, and the returned size matches the rectangle: arranging
            // (0, 0, 40, 20) returns 40 x 20.
            this.bounds = bounds;
            return new SizeF(this.bounds.Size);
        }
    }

}
