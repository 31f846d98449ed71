/*
 * Border positions: the four outer sides, two diagonals and the inside horizontal and vertical
 * lines.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Editing
{
    enum BorderType
    {
        Left,
        Right,
        Top,
        Bottom,
        DiagonalUp,
        DiagonalDown,
        InsideHorizontal,
        InsideVertical
    }
}
