/*
 * Implements the PDF "J" operator, which moves the line cap style between the operand list and the
 * graphic state's StrokeLineCap.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.State
{
    internal class SetLineCap : ContentStreamOperator
    {
        public override string Name
        {
            get
            {
                return "J";
            }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Guard.ThrowExceptionIfNull(interpreter, "interpreter");
            Guard.ThrowExceptionIfNull(context, "context");

            // The last operand is read as a real even though it holds an integer code. The cast to
            // LineCap truncates toward zero, so 1.0 and 1.9 both become value 1, and an
            // out-of-range number yields an undefined enum value without an exception.
            PdfReal param = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            interpreter.GraphicState.StrokeLineCap = (LineCap)param.Value;
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context, LineCap lineCap)
        {
            PdfInt width = new PdfInt((int)lineCap);

            this.WriteInternal(writer, context.Owner, width);
        }
    }
}
