/*
 * Draws an element that has already been arranged into the bounding rectangle, using the editor.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Editing.Flow
{
    interface IDrawArrangedElement
    {
        void DrawArrangedElement(FixedContentEditor editor, System.Windows.Rect boundingRect);
    }
}
