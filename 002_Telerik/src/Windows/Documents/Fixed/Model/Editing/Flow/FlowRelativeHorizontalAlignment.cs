/*
 * Horizontal alignment against a reference, including its inside and outside edges.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    enum FlowRelativeHorizontalAlignment
    {
        Left,
        Center,
        Right,
        Inside,
        Outside
    }
}
