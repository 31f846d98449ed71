/*
 * Layout attributes of a structure element: an optional bounding box, placement, space after,
 * owner and text alignment, all settable after construction.
 */
using System.Windows;

namespace Telerik.Windows.Documents.Fixed.Model
{
    internal class StructureElementAttributes
    {
        internal StructureElementAttributes()
        {
        }

        public Rect? BoundingBox { get; set; }

        public string Placement { get; set; }

        public double SpaceAfter { get; set; }

        public string Owner { get; set; }

        public string TextAlign { get; set; }
    }
}
