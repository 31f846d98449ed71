/*
 * Handles the "B" operator, which both fills and strokes the Path that PaintPathBase builds.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    internal class FillAndStrokePath : StrokePathBase, IPathPaintingOperator
    {
        public override string Name
        {
            get { return "B"; }
        }

        protected override void ExecuteStrokeOverride(IContentStreamInterpreter interpreter, IPdfContentImportContext context, Path path)
        {
            Guard.ThrowExceptionIfNull(interpreter, nameof(interpreter));
            Guard.ThrowExceptionIfNull(context, nameof(context));
            Guard.ThrowExceptionIfNull(path, nameof(path));

            // StrokePathBase has already set IsStroked. This step adds the fill color, computed
            // from the graphics state, to the path's geometry properties before the fill flag is
            // set.
            interpreter.GraphicState.ApplyCalculatedFillColorTo(path.GeometryProperties, interpreter.Reader, context);

            path.IsFilled = true;
            path.IsStroked = true;
        }
    }
}
