/*
 * Line cap styles: flat, round or square.
 */
namespace Telerik.Windows.Documents.Core.Shapes
{
    internal enum PenLineCap
    {
        Flat,
        Round,
        Square
    }
}
