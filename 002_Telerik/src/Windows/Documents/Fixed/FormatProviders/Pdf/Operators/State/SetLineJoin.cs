/*
 * Implements the PDF "j" operator, which moves the line join style between the operand list and
 * the graphic state's StrokeLineJoin.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.State
{
    internal class SetLineJoin : ContentStreamOperator
    {
        public override string Name
        {
            get
            {
                return "j";
            }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Guard.ThrowExceptionIfNull(interpreter, "interpreter");
            Guard.ThrowExceptionIfNull(context, "context");

            // The last operand is read as a real and cast to LineJoin, which truncates toward
            // zero: 2.0 becomes value 2, and a number outside the enum still casts without error.
            PdfReal param = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            interpreter.GraphicState.StrokeLineJoin = (LineJoin)param.Value;
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context, LineJoin lineJoin)
        {
            // Export writes the enum's numeric value as an integer operand, which reverses the
            // import cast.
            PdfInt width = new PdfInt((int)lineJoin);

            this.WriteInternal(writer, context.Owner, width);
        }
    }
}
