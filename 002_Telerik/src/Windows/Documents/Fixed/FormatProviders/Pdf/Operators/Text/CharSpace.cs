/*
 * Handles the Tc operator. Import takes one real and stores it as the text state's character
 * spacing. Export writes a given spacing as that one operand. The static Execute takes a TextState
 * directly, so character spacing can be set without any operands on the stack.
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
    internal class CharSpace : ContentStreamOperator
    {
        public override string Name
        {
            get
            {
                return "Tc";
            }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            double charSpacing = interpreter.Operands.GetLast<Model.Types.PdfReal>(interpreter.Reader, context.Owner).Value;

            // Delegates to the static overload, so the operand path and direct calls both set the
            // same property.
            Execute(interpreter.TextState, charSpacing);
        }

        public static void Execute(TextState textState, double charSpacing)
        {
            textState.CharacterSpacing = charSpacing;
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context, double charSpace)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            Guard.ThrowExceptionIfNull(context, "context");

            this.WriteInternal(writer, context.Owner, new IPdfPrimitive[] { charSpace.ToPdfReal() });
        }
    }
}
