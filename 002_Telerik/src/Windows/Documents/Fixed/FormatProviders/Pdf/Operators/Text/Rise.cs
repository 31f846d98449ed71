/*
 * Handles the Ts operator. Import takes one real and stores it as the text rise, which is the
 * vertical offset of text from its baseline. Export checks writer and context for null, then
 * writes a given rise as that single operand.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Utilities;
using System.Runtime.CompilerServices;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text
{
    internal class Rise : ContentStreamOperator
    {
        public override string Name
        {
            get
            {
                return "Ts";
            }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            double rise = interpreter.Operands.GetLast<Model.Types.PdfReal>(interpreter.Reader, context.Owner).Value;
            interpreter.TextState.TextRise = rise;
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context, double rise)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            Guard.ThrowExceptionIfNull(context, "context");

            this.WriteInternal(writer, context.Owner, new IPdfPrimitive[] { rise.ToPdfReal() });
        }
    }
}
