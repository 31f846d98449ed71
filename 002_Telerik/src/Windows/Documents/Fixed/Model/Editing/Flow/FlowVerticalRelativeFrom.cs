/*
 * What a vertical position is measured relative to: the line, the paragraph, the page or one of
 * the margins.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    enum FlowVerticalRelativeFrom
    {
        Line,
        Paragraph,
        Page,
        Margin,
        TopMargin,
        BottomMargin,
        OutsideMargin,
        InsideMargin
    }
}
