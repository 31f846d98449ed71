/*
 * Handles the Tf operator, whose operands are a font resource name followed by a size. Import
 * takes the size first, then the name. It resolves the name through the content context to a font
 * object stored on the text state. Export writes the name and then the size.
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
    internal class Font : ContentStreamOperator
    {
        public override string Name
        {
            get
            {
                return "Tf";
            }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            // The size is the last operand, so it has to be read before the name.
            interpreter.TextState.FontSize = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner).Value;
            PdfName fontName = interpreter.Operands.GetLast<PdfName>(interpreter.Reader, context.Owner);
            interpreter.TextState.Font = context.GetFont(interpreter.Reader, fontName);
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context, string fontName, double fontSize)
        {
            this.WriteInternal(writer, context.Owner, new IPdfPrimitive[] { fontName.ToPdfName(), fontSize.ToPdfReal() });
        }
    }
}
