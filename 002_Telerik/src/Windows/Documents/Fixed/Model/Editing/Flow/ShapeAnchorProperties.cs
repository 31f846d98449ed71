/*
 * A mutable set of public fields describing a floating shape's size, page, section, wrapping,
 * position, appearance and stacking order. FloatingShapeBase reads and writes it in place. The
 * constructor supplies non-null position objects, zero margin and effect extent, and a new
 * SectionProperties so these can be read without null checks. Fill and Outline start null.
 */
using System.Windows;
using Telerik.Windows.Documents.Model.Drawing.Theming;
using Telerik.Windows.Documents.Primitives;
namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    internal class ShapeAnchorProperties
    {
        public double AnchorElementHeight;

        /// <summary>
        /// Width and Height below read this field directly, whereas FloatingShapeBase copies it
        /// once when a shape is constructed.
        /// </summary>
        public Size ShapeSize;
        public int PageNumber;
        public SectionProperties SectionProperties;
        public bool AllowOverlap;
        public bool IsBehindDocument;
        public bool IsHidden;
        public bool IsLayedOutInCell;
        public bool IsUsingSimplePositioning;
        public double SimpleHorizontalPosition;
        public double SimpleVerticalPosition;

        public Padding Margin;
        public Padding EffectExtent;
        public FlowTextWrap TextWrap;
        public FlowShapeWrappingType ShapeWrappingType;
        public HorizontalPosition HorizontalPosition;
        public VerticalPosition VerticalPosition;

        public double Width
        {
            get
            {
                return this.ShapeSize.Width;
            }
        }

        public double Height
        {
            get
            {
                return this.ShapeSize.Height;
            }
        }

        public bool IsHorizontallyFlipped;
        public bool IsVerticallyFlipped;
        public bool IsAspectRatioLocked;
        public double RotationAngle;
        public Fill Fill;
        public Outline Outline;
        /// <summary>
        /// FloatingShapeZIndexComparer sorts shapes by this value in ascending order.
        /// </summary>
        public int ZIndex;
        public Point AnchorPosition;
        public int AnchorLineIndex;

        public ShapeAnchorProperties()
        {
            this.HorizontalPosition = new HorizontalPosition();
            this.VerticalPosition = new VerticalPosition();

            this.Margin = new Padding(0);
            this.EffectExtent = new Padding(0);
            this.SectionProperties = new SectionProperties();
        }
    }
}
