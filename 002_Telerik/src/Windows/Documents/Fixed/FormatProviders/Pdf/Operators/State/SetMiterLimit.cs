/*
 * Handles the M operator. Import takes a single real operand and stores it as the graphics state's
 * miter limit. Export checks that writer and context are not null, then writes the given limit
 * back as that single operand.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.State
{
    internal class SetMiterLimit : ContentStreamOperator
    {
        public override string Name
        {
            get
            {
                return "M";
            }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            var limit = interpreter.Operands.GetLast<Model.Types.PdfReal>(interpreter.Reader, context.Owner);
            interpreter.GraphicState.MiterLimit = limit.Value;
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context, double miterLimit)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            Guard.ThrowExceptionIfNull(context, "context");

            // The double is converted to a PDF real, so it is written as a numeric operand.
            this.WriteInternal(writer, context.Owner, new Model.Types.IPdfPrimitive[] { miterLimit.ToPdfReal() });
        }
    }
}
