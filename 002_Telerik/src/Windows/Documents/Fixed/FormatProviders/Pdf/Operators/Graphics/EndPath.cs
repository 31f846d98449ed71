/*
 * Handles the "n" operator. On import it discards the geometry built so far without creating any
 * Path, so nothing is painted. On export it writes the bare operator.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    internal class EndPath : ContentStreamOperator, IPathPaintingOperator
    {
        public override string Name
        {
            get { return "n"; }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            interpreter.ClearGeometry();
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context)
        {
            this.WriteInternal(writer, context.Owner);
        }
    }
}
