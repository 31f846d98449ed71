/*
 * What a horizontal position is measured relative to: a character, a column, the page or one of
 * the margins.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    enum FlowHorizontalRelativeFrom
    {
        Character,
        Column,
        Page,
        Margin,
        LeftMargin,
        RightMargin,
        InsideMargin,
        OutsideMargin
    }
}
