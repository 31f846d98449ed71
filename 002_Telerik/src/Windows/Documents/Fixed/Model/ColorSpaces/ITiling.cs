/*
 * A tiling pattern that exposes the bounding box of its pattern cell.
 */
using System.Windows;

namespace Telerik.Windows.Documents.Fixed.Model.ColorSpaces
{
    interface ITiling : IPatternColor
    {
        Rect BoundingBox { get; }
    }
}
