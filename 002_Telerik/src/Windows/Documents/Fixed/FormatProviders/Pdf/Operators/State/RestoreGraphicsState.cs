/*
 * Implements the PDF "Q" operator: on import it restores the graphic state last saved by "q", and
 * on export it writes the operator with no operands.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.State
{
    internal class RestoreGraphicsState : ContentStreamOperator
    {
        public override string Name
        {
            get
            {
                return "Q";
            }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Guard.ThrowExceptionIfNull(interpreter, "interpreter");
            Guard.ThrowExceptionIfNull(context, "context");

            // Pairs with SaveGraphicState on the interpreter, so the graphic state returns to what
            // it was at the matching "q".
            interpreter.RestoreGraphicState();
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context)
        {
            this.WriteInternal(writer, context.Owner);
        }
    }
}
