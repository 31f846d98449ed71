/*
 * Handles the cubic Bézier operator "c". On import it turns six numbers into a Bezier segment
 * appended to the interpreter's current path figure, and on export it writes a segment's three
 * points back as six numbers. The static Execute holds the segment building so that VCurveTo and
 * YCurveTo, which work out one control point themselves, can share it.
 */
using System.Windows;
using Telerik.Windows.Documents.Fixed.Exceptions;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    internal class CurveTo : ContentStreamOperator, IPathConstructionOperator
    {
        public override string Name
        {
            get { return "c"; }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Guard.ThrowExceptionIfNull(interpreter, nameof(interpreter));
            Guard.ThrowExceptionIfNull(context, nameof(context));

            // The count is checked before any operand is taken, so a short list throws
            // InvalidGraphicOperandsCountException with no operand read.
            if (interpreter.Operands.Count < 6)
            {
                throw new InvalidGraphicOperandsCountException("CurveTo operator cannot be applied due to not enough operands in the collection.");
            }

            // Operands are read from the end, so the last written number, y3, comes first.
            // Operands "1 2 3 4 5 6" give x1 1, y1 2, x2 3, y2 4, x3 5, y3 6.
            PdfReal y3 = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            PdfReal x3 = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            PdfReal y2 = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            PdfReal x2 = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            PdfReal y1 = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            PdfReal x1 = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);

            Execute(interpreter, x1, y1, x2, y2, x3, y3);
        }

        public static void Execute(IContentStreamInterpreter interpreter, PdfReal x1, PdfReal y1, PdfReal x2, PdfReal y2, PdfReal x3, PdfReal y3)
        {
            // EnsurePathFigure comes first so that CurrentPathFigure is available to receive the
            // new segment.
            interpreter.EnsurePathFigure();

            BezierSegment curveTo = interpreter.CurrentPathFigure.Segments.AddBezierSegment();

            // Point1 and Point2 are the control points and Point3 is the curve's end point.
            curveTo.Point1 = new Point(x1.Value, y1.Value);
            curveTo.Point2 = new Point(x2.Value, y2.Value);
            curveTo.Point3 = new Point(x3.Value, y3.Value);
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context, BezierSegment segment)
        {
            Guard.ThrowExceptionIfNull(writer, nameof(writer));
            Guard.ThrowExceptionIfNull(context, nameof(context));
            Guard.ThrowExceptionIfNull(segment, nameof(segment));

            Point point1 = segment.Point1;
            Point point2 = segment.Point2;
            Point point3 = segment.Point3;

            // The six values go out in the same x1 y1 x2 y2 x3 y3 order that Execute reads back.
            this.WriteInternal(
                writer,
                context.Owner,
                point1.X.ToPdfReal(),
                point1.Y.ToPdfReal(),
                point2.X.ToPdfReal(),
                point2.Y.ToPdfReal(),
                point3.X.ToPdfReal(),
                point3.Y.ToPdfReal());
        }
    }
}
