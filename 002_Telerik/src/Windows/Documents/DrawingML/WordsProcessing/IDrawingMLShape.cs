/*
 * Shape contract with a deep copy, and a container holding one settable shape.
 */
namespace Telerik.Windows.Documents.DrawingML.WordsProcessing
{
    internal interface IDrawingMLShape
    {
        IDrawingMLShape CreateDeepCopy();
    }

    internal interface IDrawingMLShapeContainer
    {
        IDrawingMLShape Shape { get; set; }
    }
}
