/*
 * Path fill rules: even-odd or nonzero.
 */
namespace Telerik.Windows.Documents.Core.Shapes
{
    internal enum FillRule
    {
        EvenOdd,
        Nonzero
    }
}
