/*
 * Implements the PDF "s" operator by closing the current subpath and then running the StrokePath
 * painting unchanged.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    internal class CloseAndStrokePath : StrokePath, IPathPaintingOperator
    {
        public override string Name
        {
            get
            {
                return "s";
            }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            // Closing must come before painting, so the stroked outline includes the closing
            // segment.
            ClosePath.Execute(interpreter);
            base.Execute(interpreter, context);
        }
    }
}
