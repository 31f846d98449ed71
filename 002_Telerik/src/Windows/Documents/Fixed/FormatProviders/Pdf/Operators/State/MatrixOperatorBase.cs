/*
 * Shared base for content-stream operators whose operands are six numbers forming a matrix. On
 * import it takes the six real operands off the stack, builds a Matrix and passes it to the
 * subclass through InterpretMatrixOverride. On export it writes a matrix's six components back as
 * operands. GetLast returns the last remaining operand, so the values come off in reverse order: f
 * first and a last. Write emits nothing at all for an identity matrix.
 */
using System.Windows.Media;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Fixed.Model.Data;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.State
{
    internal abstract class MatrixOperatorBase : ContentStreamOperator
    {
        public sealed override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            // Operands are taken last-first. For operands 1 0 0 1 10 20, this first read gives f =
            // 20 and the sixth read gives a = 1. Reordering these lines would scramble the matrix.
            double f = interpreter.Operands.GetLast<Model.Types.PdfReal>(interpreter.Reader, context.Owner).Value;
            double e = interpreter.Operands.GetLast<Model.Types.PdfReal>(interpreter.Reader, context.Owner).Value;
            double d = interpreter.Operands.GetLast<Model.Types.PdfReal>(interpreter.Reader, context.Owner).Value;
            double c = interpreter.Operands.GetLast<Model.Types.PdfReal>(interpreter.Reader, context.Owner).Value;
            double b = interpreter.Operands.GetLast<Model.Types.PdfReal>(interpreter.Reader, context.Owner).Value;
            double a = interpreter.Operands.GetLast<Model.Types.PdfReal>(interpreter.Reader, context.Owner).Value;

            // Matrix(a, b, c, d, e, f) fills M11, M12, M21, M22, OffsetX and OffsetY, which is the
            // same order that Write emits them in.
            this.InterpretMatrixOverride(interpreter, new Matrix(a, b, c, d, e, f));
        }

        protected abstract void InterpretMatrixOverride(IContentStreamInterpreter interpreter, Matrix matrix);

        public void Write(PdfWriter writer, IPdfContentExportContext context, IPosition position)
        {
            this.Write(writer, context, position.Matrix);
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context, Matrix matrix)
        {
            // An identity matrix leaves any transform unchanged, so neither the operands nor the
            // operator are written for it.
            if (!matrix.IsIdentity)
            {
                Model.Types.PdfReal one = matrix.M11.ToPdfReal();
                Model.Types.PdfReal second = matrix.M12.ToPdfReal();
                Model.Types.PdfReal third = matrix.M21.ToPdfReal();
                Model.Types.PdfReal fourth = matrix.M22.ToPdfReal();
                Model.Types.PdfReal fifth = matrix.OffsetX.ToPdfReal();
                Model.Types.PdfReal sixth = matrix.OffsetY.ToPdfReal();

                this.WriteInternal(writer, context.Owner, new Model.Types.IPdfPrimitive[] { one, second, third, fourth, fifth, sixth });
            }
        }
    }
}
