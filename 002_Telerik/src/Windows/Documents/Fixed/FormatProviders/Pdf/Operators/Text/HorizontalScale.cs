/*
 * Handles the Tz operator. It converts between the percentage written in PDF and the fraction kept
 * on the text state.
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
    internal class HorizontalScale : ContentStreamOperator
    {
        public override string Name
        {
            get
            {
                return "Tz";
            }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            // The operand is a percentage, so 100 becomes 1.0 and 50 becomes 0.5 on the text
            // state.
            double scale = interpreter.Operands.GetLast<Model.Types.PdfReal>(interpreter.Reader, context.Owner).Value / 100;
            interpreter.TextState.HorizontalScaling = scale;
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context, double scale)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            Guard.ThrowExceptionIfNull(context, "context");

            // Reverses the import conversion, so a scale of 0.8 is written as 80.
            this.WriteInternal(writer, context.Owner, new IPdfPrimitive[] { (scale * 100).ToPdfReal() });
        }
    }
}
