/*
 * Implements the PDF "w" operator: import stores the last operand as the graphic state's
 * StrokeLineWidth, and export writes a width back as a PDF real.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.State
{
    internal class SetLineWidth : ContentStreamOperator
    {
        public override string Name
        {
            get
            {
                return "w";
            }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Guard.ThrowExceptionIfNull(interpreter, "interpreter");
            Guard.ThrowExceptionIfNull(context, "context");

            // Only the last operand is used, so if several precede the operator, the final one
            // sets the width; the value is taken as it is, and zero or negative widths pass
            // through unchanged.
            PdfReal param = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            interpreter.GraphicState.StrokeLineWidth = param.Value;
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context, double width)
        {
            this.WriteInternal(writer, context.Owner, width.ToPdfReal());
        }
    }
}
