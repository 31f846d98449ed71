/*
 * Implements the PDF "B*" operator as a StrokePathBase override that marks the path as filled and
 * stroked and gives its geometry the even-odd fill rule.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    internal class FillAndStrokePathEvenOdd : StrokePathBase, IPathPaintingOperator
    {
        public override string Name
        {
            get
            {
                return "B*";
            }
        }

        protected override void ExecuteStrokeOverride(IContentStreamInterpreter interpreter,
            IPdfContentImportContext context, Path path)
        {
            Guard.ThrowExceptionIfNull(interpreter, "interpreter");
            Guard.ThrowExceptionIfNull(context, "context");
            Guard.ThrowExceptionIfNull(path, "path");

            // Copies the fill color computed from the current graphic state onto the path's
            // geometry properties, because this operator paints a fill as well as a stroke.
            interpreter.GraphicState.ApplyCalculatedFillColorTo(path.GeometryProperties,
                interpreter.Reader, context);
            path.IsFilled = true;
            path.IsStroked = true;

            // Only a PathGeometry gets the fill rule here; any other geometry type keeps its own.
            PathGeometry geometry = path.Geometry as PathGeometry;
            if (geometry != null)
            {
                geometry.FillRule = FillRule.EvenOdd;
            }
        }
    }
}
