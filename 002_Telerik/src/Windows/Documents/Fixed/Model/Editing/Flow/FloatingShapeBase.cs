/*
 * Holds a floating shape's anchor properties and keeps its computed page position in step with
 * them. Setting AnchorPoint, AnchorElementHeight or IsInHeaderOrFooter recomputes the position
 * through FloatingShapePositionCalculator. A PageNumber change recomputes it only when either axis
 * is measured from an inside or outside margin. For wrapped shapes anchored to a paragraph or line
 * outside headers and footers, the result is then clamped into the page. Subclasses supply
 * measuring, drawing and splitting, and they call RecalculatePosition once their own state is
 * ready.
 */
using System;
using System.Threading;
using System.Windows;
using Telerik.Windows.Documents.Fixed.Model.Resources;
using Telerik.Windows.Documents.Primitives;
namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    internal abstract class FloatingShapeBase : IBlockElement
    {
        /// <summary>
        /// This is the caller's instance, not a copy: the anchor setters write straight into it, so
        /// every other holder of the same object sees those changes.
        /// </summary>
        private readonly ShapeAnchorProperties shapeProperties;

        private Point positionOnPage;
        private Size desiredSize;
        /// <summary>
        /// Size is a struct, so this is a snapshot taken at construction; later edits to
        /// properties.ShapeSize do not change Width, Height or the clamping bounds.
        /// </summary>
        private Size shapeSize;
        private bool isInHeaderOrFooter;

        protected FloatingShapeBase(ShapeAnchorProperties properties)
        {
            this.shapeProperties = properties;
            shapeSize = properties.ShapeSize;
        }

        public ShapeAnchorProperties ShapeProperties
        {
            get { return this.shapeProperties; }
        }

        public Size DesiredSize
        {
            get
            {
                return this.desiredSize;
            }
            protected set
            {
                this.desiredSize = value;
            }
        }

        public Point AnchorPoint
        {
            get
            {
                return this.shapeProperties.AnchorPosition;
            }
            set
            {
                // The equality check avoids a recalculation when the same point is assigned again.
                if (this.shapeProperties.AnchorPosition != value)
                {
                    this.shapeProperties.AnchorPosition = value;
                    this.RecalculatePosition();
                }
            }
        }

        public double AnchorElementHeight
        {
            get
            {
                return this.shapeProperties.AnchorElementHeight;
            }
            set
            {
                if (this.shapeProperties.AnchorElementHeight != value)
                {
                    this.shapeProperties.AnchorElementHeight = value;
                    this.RecalculatePosition();
                }
            }
        }

        public int PageNumber
        {
            get
            {
                return this.shapeProperties.PageNumber;
            }
            set
            {
                if (this.shapeProperties.PageNumber != value)
                {
                    this.shapeProperties.PageNumber = value;

                    // Positions measured from anything other than an inside or outside margin keep
                    // their previous value when only the page number changes.
                    if (this.ShouldRecalculatePositionOnPageNumberChange())
                    {
                        this.RecalculatePosition();
                    }
                }
            }
        }

        public Point PagePosition
        {
            get
            {
                return this.positionOnPage;
            }
            protected set
            {
                this.positionOnPage = value;
            }
        }

        public double Width
        {
            get
            {
                return this.shapeSize.Width;
            }
        }

        public double Height
        {
            get
            {
                return this.shapeSize.Height;
            }
        }

        public abstract bool HasPendingContent { get; }

        public bool HasOpenMarkedContent
        {
            get
            {
                return false;
            }
        }

        internal bool IsInHeaderOrFooter
        {
            get
            {
                return this.isInHeaderOrFooter;
            }
            set
            {
                // Unlike the other setters, this one recalculates even when the value is
                // unchanged, because the flag decides whether clamping applies.
                this.isInHeaderOrFooter = value;
                this.RecalculatePosition();
            }
        }

        public abstract void Draw(FixedContentEditor editor, Rect boundingRect);

        [Obsolete("The method is obsolete. Please use Measure(Size availableSize, CancellationToken cancellationToken) instead.")]
        public abstract Size Measure(Size availableSize);

        public abstract Size Measure(Size availableSize, CancellationToken cancellationToken);

        public abstract IBlockElement Split();

        /// <summary>
        /// The raw offsets are stored first and are replaced by the clamped point only when
        /// ShouldSetBoundsToFloatingShape allows it; otherwise a shape may sit partly off the page.
        /// </summary>
        protected void RecalculatePosition()
        {
            double horizontalOffset = FloatingShapePositionCalculator.CalculateHorizontalOffset(this);
            double verticalOffset = FloatingShapePositionCalculator.CalculateVerticalOffset(this);

            Point position = new Point(horizontalOffset, verticalOffset);
            this.positionOnPage = position;

            if (this.ShouldSetBoundsToFloatingShape())
            {
                this.positionOnPage = this.LimitShapePosition(position, this.Width, this.Height);
            }
        }

        private bool ShouldRecalculatePositionOnPageNumberChange()
        {
            HorizontalPosition horizontalPosition = this.ShapeProperties.HorizontalPosition;
            VerticalPosition verticalPosition = this.ShapeProperties.VerticalPosition;
            bool relativeToMargins = horizontalPosition.RelativeFrom == FlowHorizontalRelativeFrom.InsideMargin ||
                                     horizontalPosition.RelativeFrom == FlowHorizontalRelativeFrom.OutsideMargin ||
                                     verticalPosition.RelativeFrom == FlowVerticalRelativeFrom.InsideMargin ||
                                     verticalPosition.RelativeFrom == FlowVerticalRelativeFrom.OutsideMargin;
            return relativeToMargins;
        }

        /// <summary>
        /// The horizontal range is the full page width, [0, pageWidth - width], with side margins
        /// ignored, while the vertical range stays inside the top and bottom margins. For example,
        /// with page height 800, margins 72, height 100 and Y 750, the upper bound is 628, so Y
        /// becomes 628.
        /// </summary>
        private Point LimitShapePosition(Point position, double width, double height)
        {
            SectionProperties sectionProperties = this.shapeProperties.SectionProperties;
            Size pageSize = sectionProperties.PageSize;
            double xBound = LimitOffset(position.X, 0, pageSize.Width - width);

            Padding pageMargins = sectionProperties.PageMargins;
            double yBound = LimitOffset(position.Y, pageMargins.Top, pageSize.Height - pageMargins.Bottom - height);

            return new Point(xBound, yBound);
        }

        /// <summary>
        /// The upper bound is applied first and the lower bound second, so when the shape is larger
        /// than the space (upper &lt; lower) the lower bound wins. For example, lower 72, upper 50
        /// and offset 60 give min 50, then max 72.
        /// </summary>
        private static double LimitOffset(double offset, double lowerBound, double upperBound)
        {
            double result = Math.Min(upperBound, offset);
            result = Math.Max(lowerBound, result);
            return result;
        }

        /// <summary>
        /// Clamping needs all three conditions: not in a header or footer, some text wrapping, and
        /// a vertical position relative to a paragraph or line.
        /// </summary>
        private bool ShouldSetBoundsToFloatingShape()
        {
            FlowVerticalRelativeFrom relativeToY = this.shapeProperties.VerticalPosition.RelativeFrom;
            bool isRelativeToY = relativeToY == FlowVerticalRelativeFrom.Paragraph ||
                                 relativeToY == FlowVerticalRelativeFrom.Line;
            bool hasTextWrapping = this.shapeProperties.ShapeWrappingType != FlowShapeWrappingType.None;
            bool shouldSetBoundsToShape = !this.IsInHeaderOrFooter &&
                                          hasTextWrapping &&
                                          isRelativeToY;
            return shouldSetBoundsToShape;
        }
    }
}
