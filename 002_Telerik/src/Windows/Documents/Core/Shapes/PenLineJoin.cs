/*
 * Join styles with explicit values; Miter is 0, so it is the default.
 */
namespace Telerik.Windows.Documents.Core.Shapes
{
    internal enum PenLineJoin
    {
        Bevel = 2,
        Miter = 0,
        Round = 1
    }
}
