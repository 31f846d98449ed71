/*
 * Which sides text may wrap on: both sides, left only, right only, or the largest side.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    enum FlowTextWrap
    {
        BothSides,
        LeftOnly,
        RightOnly,
        Largest
    }
}
