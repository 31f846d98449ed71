/*
 * Implements the PDF "f*" operator: it fills the current path with the even-odd rule and does not
 * stroke it, building on PaintPathBase.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    internal class FillPathEvenOdd : PaintPathBase, IPathPaintingOperator
    {
        public override string Name
        {
            get
            {
                return "f*";
            }
        }

        protected override void ExecuteOverride(IContentStreamInterpreter interpreter, IPdfContentImportContext context,
            Path path)
        {
            Guard.ThrowExceptionIfNull(interpreter, "interpreter");
            Guard.ThrowExceptionIfNull(context, "context");
            Guard.ThrowExceptionIfNull(path, "path");

            path.IsFilled = true;
            // Set to false explicitly so that this fill-only operator does not outline the path.
            path.IsStroked = false;

            // Geometries other than PathGeometry get no fill rule here and keep whatever rule they
            // had.
            PathGeometry geometry = path.Geometry as PathGeometry;
            if (geometry != null)
            {
                geometry.FillRule = FillRule.EvenOdd;
            }
        }
    }
}
