/*
 * Handles the Tw operator. Import takes one real and stores it as the text state's word spacing.
 * Export checks writer and context for null, then writes a given spacing as that single operand.
 * The instance Execute routes the operand through the static Execute, which can also be called
 * with a TextState directly.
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
    internal class WordSpace : ContentStreamOperator
    {
        public override string Name
        {
            get
            {
                return "Tw";
            }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            double wordSpacing = interpreter.Operands.GetLast<Model.Types.PdfReal>(interpreter.Reader, context.Owner).Value;
            // Delegates to the static overload, so operand-driven and direct calls set the same
            // property.
            Execute(interpreter.TextState, wordSpacing);
        }

        public static void Execute(TextState textState, double wordSpacing)
        {
            textState.WordSpacing = wordSpacing;
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context, double wordSpace)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            Guard.ThrowExceptionIfNull(context, "context");

            this.WriteInternal(writer, context.Owner, new IPdfPrimitive[] { wordSpace.ToPdfReal() });
        }
    }
}
