/*
 * Turns wrapped floating shapes into page rectangles that text layout must avoid. Each zone is the
 * shape's rectangle at its page position, enlarged by margin and effect extent. For top-and-bottom
 * wrapping, or square wrapping that lets text use one side only, the zone stretches to the page
 * edge on the side text may not use. Shapes whose wrapping is None fail a Guard check, and a null
 * list gives an empty result.
 */
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Documents.Primitives;
using Telerik.Windows.Documents.Utilities;
namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    internal static class ForbiddenZoneGenerator
    {
        /// <summary>
        /// This is the tolerance within which the left and right free widths count as equal in
        /// IsLeftSideLargest.
        /// </summary>
        private const double Precision = 1E-08;

        public static List<Rect> GenerateForbiddenZones(IList<FloatingShapeBase> shapes)
        {
            List<Rect> forbiddenZones = new List<Rect>();

            // A null list yields an empty result, but a null element inside the list still reaches
            // the Guard check in CreateForbiddenZoneFromShape.
            if (shapes != null)
            {
                int count = shapes.Count;
                for (int i = 0; i < count; i++)
                {
                    Rect zone = CreateForbiddenZoneFromShape(shapes[i]);
                    forbiddenZones.Add(zone);
                }
            }

            return forbiddenZones;
        }

        public static Rect CreateForbiddenZoneFromShape(FloatingShapeBase shape)
        {
            Guard.ThrowExceptionIfNull(shape, "shape");

            ShapeAnchorProperties shapeProperties = shape.ShapeProperties;
            bool isShapeBehindOrInFrontOfText = shapeProperties.ShapeWrappingType == FlowShapeWrappingType.None;
            Guard.ThrowExceptionIfTrue(isShapeBehindOrInFrontOfText, "shapes that are behind or in front of text can not have forbidden zones");
            // The rectangle uses the size captured when the shape was built, not DesiredSize from
            // Measure.
            Rect shapeRect = new Rect(shape.PagePosition, new Size(shape.Width, shape.Height));

            double offsetX = CalculateXOffsetOfZone(shapeProperties, shapeRect);
            double offsetY = CalculateYOffsetOfZone(shapeProperties, shapeRect);
            double width = CalculateWidthOfZone(shapeProperties, shapeRect);
            double height = CalculateHeightOfZone(shapeProperties, shapeRect);

            return new Rect(offsetX, offsetY, width, height);
        }

        /// <summary>
        /// Vertically, the zone never stretches; it only grows by the top margin and top effect
        /// extent. For example, Y 200, margin top 10 and effect top 2 give 188.
        /// </summary>
        private static double CalculateYOffsetOfZone(ShapeAnchorProperties shapeProperties, Rect shapeRect)
        {
            return shapeRect.Y - shapeProperties.Margin.Top - shapeProperties.EffectExtent.Top;
        }

        private static double CalculateHeightOfZone(ShapeAnchorProperties shapeProperties, Rect shapeRect)
        {
            Padding shapeMargin = shapeProperties.Margin;
            Padding shapeEffectExtent = shapeProperties.EffectExtent;

            // For example, height 100 with margins 10/5 and effects 2/3 gives 120, so the zone
            // runs from 188 to 308.
            return shapeRect.Height + shapeMargin.Top + shapeMargin.Bottom + shapeEffectExtent.Top + shapeEffectExtent.Bottom;
        }

        private static double CalculateXOffsetOfZone(ShapeAnchorProperties shapeProperties, Rect shapeRect)
        {
            bool shouldStretchToLeft = ShouldStretchZoneToLeft(shapeProperties, shapeRect);
            if (shouldStretchToLeft)
            {
                // A left-stretched zone starts at the page's left edge, and CalculateWidthOfZone
                // uses the same test so the right edge stays correct.
                return 0;
            }
            return shapeRect.X - shapeProperties.Margin.Left - shapeProperties.EffectExtent.Left;
        }

        private static double CalculateWidthOfZone(ShapeAnchorProperties shapeProperties, Rect shapeRect)
        {
            Padding shapeMargin = shapeProperties.Margin;
            Padding shapeEffectExtent = shapeProperties.EffectExtent;
            double xMargin = shapeMargin.Left + shapeEffectExtent.Left;
            double rightMargin = shapeMargin.Right + shapeEffectExtent.Right;

            bool stretchToLeft = ShouldStretchZoneToLeft(shapeProperties, shapeRect);
            bool stretchToRight = ShouldStretchZoneToRight(shapeProperties, shapeRect);
            double pageWidth = shapeProperties.SectionProperties.PageSize.Width;

            // Take page width 600, a shape at X 100 and width 200, and left and right extras of 10
            // each. With no stretching the zone spans 90 to 310. Stretched left it spans 0 to 310,
            // stretched right 90 to 600, and stretched both ways 0 to 600.
            if (stretchToLeft && stretchToRight)
            {
                return pageWidth;
            }
            else if (stretchToLeft)
            {
                return shapeRect.Width + shapeRect.Left + rightMargin;
            }
            else if (stretchToRight)
            {
                return shapeRect.Width + pageWidth - shapeRect.Right + xMargin;
            }
            return shapeRect.Width + xMargin + rightMargin;
        }

        /// <summary>
        /// Text is kept off the left side in three cases: top-and-bottom wrapping, square wrapping
        /// with RightOnly, or square wrapping with Largest when the right side is strictly larger.
        /// </summary>
        private static bool ShouldStretchZoneToLeft(ShapeAnchorProperties shapeProperties, Rect shapeRect)
        {
            bool isTopAndBottomWrapping = shapeProperties.ShapeWrappingType == FlowShapeWrappingType.TopAndBottom;
            bool isSquareWrapping = shapeProperties.ShapeWrappingType == FlowShapeWrappingType.Square;
            bool isRightOnlyWrapping = isSquareWrapping &&
                                       shapeProperties.TextWrap == FlowTextWrap.RightOnly;
            bool isLargestSideWrapping = isSquareWrapping &&
                                         shapeProperties.TextWrap == FlowTextWrap.Largest;
            bool isLargeSideOnLeft = isLargestSideWrapping &&
                                     !IsLeftSideLargest(shapeRect, shapeProperties.SectionProperties);

            return isTopAndBottomWrapping ||
                isRightOnlyWrapping ||
                isLargeSideOnLeft;
        }

        /// <summary>
        /// This mirrors ShouldStretchZoneToLeft, except that for Largest it stretches right when
        /// the left side is larger or equal, so the two never both hold under Largest.
        /// </summary>
        private static bool ShouldStretchZoneToRight(ShapeAnchorProperties shapeProperties, Rect shapeRect)
        {
            bool isTopAndBottomWrapping = shapeProperties.ShapeWrappingType == FlowShapeWrappingType.TopAndBottom;
            bool isSquareWrapping = shapeProperties.ShapeWrappingType == FlowShapeWrappingType.Square;
            bool isLeftOnlyWrapping = isSquareWrapping &&
                                      shapeProperties.TextWrap == FlowTextWrap.LeftOnly;
            bool isLargestSideWrapping = isSquareWrapping &&
                                         shapeProperties.TextWrap == FlowTextWrap.Largest;
            bool isLargeSideOnRight = isLargestSideWrapping &&
                                      IsLeftSideLargest(shapeRect, shapeProperties.SectionProperties);

            return isTopAndBottomWrapping ||
                isLeftOnlyWrapping ||
                isLargeSideOnRight;
        }

        /// <summary>
        /// Free widths are measured from the shape to the page margins, not to the page edges. Ties
        /// within Precision count as left-largest. For example, page 600, margins 72 and a shape
        /// from 200 to 400 give 128 on each side, so the result is true and text goes left.
        /// </summary>
        private static bool IsLeftSideLargest(Rect shapeRect, SectionProperties sectionProperties)
        {
            double leftSideWidth = shapeRect.Left - sectionProperties.PageMargins.Left;
            double rightSideWidth = sectionProperties.PageSize.Width - sectionProperties.PageMargins.Right - shapeRect.Right;

            if (leftSideWidth.IsEqualTo(rightSideWidth, Precision))
            {
                return true;
            }

            return leftSideWidth > rightSideWidth;
        }
    }
}
