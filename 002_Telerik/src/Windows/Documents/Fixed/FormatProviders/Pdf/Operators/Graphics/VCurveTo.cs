/*
 * Handles the "v" operator, a Bézier curve given by four numbers whose first control point is the
 * current point. Execute works out that point and then builds the segment through CurveTo.Execute.
 */
using System.Linq;
using Telerik.Windows.Documents.Fixed.Exceptions;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    internal class VCurveTo : ContentStreamOperator, IPathConstructionOperator
    {
        public override string Name
        {
            get { return "v"; }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Guard.ThrowExceptionIfNull(interpreter, nameof(interpreter));
            Guard.ThrowExceptionIfNull(context, nameof(context));

            if (interpreter.Operands.Count < 4)
            {
                throw new InvalidGraphicOperandsCountException("VCurveTo operator cannot be applied due to not enough operands in the collection.");
            }

            // Operands come from the end, so "10 10 20 0" gives x2 10, y2 10, x3 20 and y3 0.
            PdfReal y3 = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            PdfReal x3 = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            PdfReal y2 = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            PdfReal x2 = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);

            // The figure is ensured here, before its segments are read, so that the current point
            // can be looked up.
            interpreter.EnsurePathFigure();

            PathSegment lastSegment = interpreter.CurrentPathFigure.Segments.LastOrDefault();

            PdfReal x1;
            PdfReal y1;
            // The current point is the last segment's end, or the figure's start point when it has
            // no segments yet. Example: a figure starting at (0,0) with no segments, plus the
            // operands above, gives a curve through (0,0), (10,10) and (20,0).
            if (lastSegment != null)
            {
                x1 = new PdfReal(lastSegment.LastPoint.X);
                y1 = new PdfReal(lastSegment.LastPoint.Y);
            }
            else
            {
                x1 = new PdfReal(interpreter.CurrentPathFigure.StartPoint.X);
                y1 = new PdfReal(interpreter.CurrentPathFigure.StartPoint.Y);
            }

            CurveTo.Execute(interpreter, x1, y1, x2, y2, x3, y3);
        }
    }
}
