/*
 * Implements the PDF "b*" operator: it closes the current subpath, then fills with the even-odd
 * rule and strokes, through FillAndStrokePathEvenOdd.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    internal class CloseFillAndStrokePathEvenOdd : FillAndStrokePathEvenOdd, IPathPaintingOperator
    {
        public override string Name
        {
            get
            {
                return "b*";
            }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            // Closing comes before painting so the fill and the stroke both see the closed
            // subpath.
            ClosePath.Execute(interpreter);
            base.Execute(interpreter, context);
        }
    }
}
