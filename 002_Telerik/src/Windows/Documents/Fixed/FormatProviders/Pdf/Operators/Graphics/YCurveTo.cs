/*
 * Handles the "y" operator, a Bézier curve given by four numbers whose second control point is the
 * same as its end point. The segment is built by CurveTo.Execute.
 */
using Telerik.Windows.Documents.Fixed.Exceptions;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    internal class YCurveTo : ContentStreamOperator, IPathConstructionOperator
    {
        public override string Name
        {
            get { return "y"; }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Guard.ThrowExceptionIfNull(interpreter, nameof(interpreter));
            Guard.ThrowExceptionIfNull(context, nameof(context));

            if (interpreter.Operands.Count < 4)
            {
                throw new InvalidGraphicOperandsCountException("YCurveTo operator cannot be applied due to not enough operands in the collection.");
            }

            // Operands come from the end, so "5 5 10 0" gives x1 5, y1 5, x3 10 and y3 0.
            PdfReal y3 = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            PdfReal x3 = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            PdfReal y1 = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            PdfReal x1 = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);

            // The end point is passed twice, once as the second control point and once as the end.
            // The example above gives points (5,5), (10,0) and (10,0).
            CurveTo.Execute(interpreter, x1, y1, x3, y3, x3, y3);
        }
    }
}
