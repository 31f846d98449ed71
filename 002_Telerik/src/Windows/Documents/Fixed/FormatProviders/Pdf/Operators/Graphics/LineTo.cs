/*
 * Handles the "l" operator. On import it appends a straight line segment ending at the given point
 * to the interpreter's current path figure, and on export it writes a line segment's end point.
 * The static Execute is shared with AppendRectangle, which builds its sides from it.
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
    internal class LineTo : ContentStreamOperator, IPathConstructionOperator
    {
        public override string Name
        {
            get { return "l"; }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Guard.ThrowExceptionIfNull(interpreter, nameof(interpreter));
            Guard.ThrowExceptionIfNull(context, nameof(context));

            // At least two operands must be present, or InvalidGraphicOperandsCountException is
            // thrown before any is read.
            if (interpreter.Operands.Count < 2)
            {
                throw new InvalidGraphicOperandsCountException("LineTo operator cannot be applied due to not enough operands in the collection.");
            }

            // The y value is read first because operands are taken from the end, so "5 7 l" gives
            // x 5 and y 7.
            PdfReal y = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            PdfReal x = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);

            Execute(interpreter, x, y);
        }

        public static void Execute(IContentStreamInterpreter interpreter, PdfReal x, PdfReal y)
        {
            // A figure is ensured before the segment is added. The segment stores only its end
            // point, because it starts from the figure's previous point.
            interpreter.EnsurePathFigure();

            LineSegment lineSimpleSegment = interpreter.CurrentPathFigure.Segments.AddLineSegment();

            lineSimpleSegment.Point = new Point(x.Value, y.Value);
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context, LineSegment line)
        {
            Point point = line.Point;

            this.WriteInternal(
                writer,
                context.Owner,
                point.X.ToPdfReal(),
                point.Y.ToPdfReal());
        }
    }
}
