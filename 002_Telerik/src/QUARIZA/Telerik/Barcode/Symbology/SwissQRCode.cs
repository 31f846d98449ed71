/*
 * Builds the element rectangles for a QR code with a mark in its centre. The code's own rectangles
 * are handed to CalculateVisibleBars together with a centred area. Eight rectangles for the mark
 * are then appended, and the combined list goes to the base QR code. GetSwissCrossFlagElements
 * works only from the area it is given, so it can also be called on its own.
 */
using System.Collections.Generic;
using QUARIZA.Telerik.Barcode.Primitives;
using QUARIZA.Telerik.Barcode.Symbology;

namespace QUARIZA.Telerik.Barcode.Symbology {
    internal class SwissQRCode : QRCode {
        /// <summary>
        /// These are fixed proportions. The first scales the whole barcode bounds down to the mark
        /// area. The other three scale the mark's width to its inset, its bar thickness and its
        /// corner square side.
        /// </summary>
        private static readonly double SwissCrossAreaRatio = 0.15217391304347827;
        private static readonly double SwissCrossQuietAreaRatio = 0.07228915662650602;
        private static readonly double SwissCrossPaddingRatio = 0.15060240963855423;
        private static readonly double SwissCrossCornerSquareRatio = 0.3373493975903614;

        /// <summary>
        /// Returns eight rectangles: the four corner squares, then the top, left, bottom and right
        /// bars. The inset and every size come from the width only. For a square area of side 100,
        /// the inset is about 7.23 per side, the squares are about 33.7 and the bars about 15.1
        /// thick, which leaves an uncovered cross about 18.1 wide in the middle.
        /// </summary>
        internal static IEnumerable<RadRect> GetSwissCrossFlagElements(RadRect swissFlagBounds) {
            var offset = SwissCrossQuietAreaRatio * swissFlagBounds.Width;
            var swissFlagWithQuietArea = new RadRect(swissFlagBounds.X + offset, swissFlagBounds.Y + offset, swissFlagBounds.Width - 2 * offset, swissFlagBounds.Height - 2 * offset);

            var padding = SwissCrossPaddingRatio * swissFlagBounds.Width;
            var cornerSquareSide = SwissCrossCornerSquareRatio * swissFlagBounds.Width;

            var results = new List<RadRect>();
            results.Add(new RadRect(swissFlagWithQuietArea.X, swissFlagWithQuietArea.Y, cornerSquareSide, cornerSquareSide));
            results.Add(new RadRect(swissFlagWithQuietArea.X, swissFlagWithQuietArea.Bottom - cornerSquareSide, cornerSquareSide, cornerSquareSide));
            results.Add(new RadRect(swissFlagWithQuietArea.Right - cornerSquareSide, swissFlagWithQuietArea.Bottom - cornerSquareSide, cornerSquareSide, cornerSquareSide));
            results.Add(new RadRect(swissFlagWithQuietArea.Right - cornerSquareSide, swissFlagWithQuietArea.Y, cornerSquareSide, cornerSquareSide));

            results.Add(new RadRect(swissFlagWithQuietArea.X, swissFlagWithQuietArea.Y, swissFlagWithQuietArea.Width, padding)); // top bar
            results.Add(new RadRect(swissFlagWithQuietArea.X, swissFlagWithQuietArea.Y, padding, swissFlagWithQuietArea.Height)); // left bar
            results.Add(new RadRect(swissFlagWithQuietArea.X, swissFlagWithQuietArea.Bottom - padding, swissFlagWithQuietArea.Width, padding)); // bottom bar
            results.Add(new RadRect(swissFlagWithQuietArea.Right - padding, swissFlagWithQuietArea.Y, padding, swissFlagWithQuietArea.Height)); // right bar
            return results;
        }

        internal override void CreateElements(IElementFactory factory, RadRect bounds, List<RadRect> elements) {
            double width = bounds.Width * SwissCrossAreaRatio;
            double height = bounds.Height * SwissCrossAreaRatio;
            // Centres the mark area in the bounds. With bounds 0,0,100,100 it is about 15.2
            // square, placed at about 42.4, 42.4.
            RadRect swissFlagBounds = new RadRect(bounds.X + (bounds.Width - width) / 2, bounds.Y + (bounds.Height - height) / 2, width, height);
            List<RadRect> result = new List<RadRect>();
            // The code's own rectangles pass through CalculateVisibleBars with the mark area, and
            // only what it returns is kept. The mark rectangles follow them in the list.
            result.AddRange(Primitives.DirtyRectsCalculator.CalculateVisibleBars(elements, swissFlagBounds));
            result.AddRange(GetSwissCrossFlagElements(swissFlagBounds));
            // The base call receives the combined list in place of the original elements.
            base.CreateElements(factory, bounds, result);
        }
    }
}
