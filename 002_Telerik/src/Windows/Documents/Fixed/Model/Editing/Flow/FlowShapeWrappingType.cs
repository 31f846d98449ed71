/*
 * How content wraps around a shape: no wrapping, square, or top and bottom.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    enum FlowShapeWrappingType
    {
        None,
        Square,
        TopAndBottom
    }
}
