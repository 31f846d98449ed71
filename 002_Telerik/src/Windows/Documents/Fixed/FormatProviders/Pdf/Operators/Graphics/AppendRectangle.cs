/*
 * Imports a PDF rectangle operator by turning it into ordinary path steps, and exports a rectangle
 * geometry as that same operator. On import, Execute reads four numbers from the operand list and
 * passes them to the static MoveTo, LineTo and ClosePath helpers, which all work on the
 * interpreter's current path figure. The result is a closed four-sided figure like any other. On
 * export, Write turns the rectangle's bounds into a corner plus a width and height.
 */
using System.Windows;
using Telerik.Windows.Documents.Fixed.Exceptions;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Fixed.Model.Collections;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    internal class AppendRectangle : ContentStreamOperator, IPathConstructionOperator
    {
        public override string Name
        {
            get { return "re"; }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Guard.ThrowExceptionIfNull(interpreter, nameof(interpreter));
            Guard.ThrowExceptionIfNull(context, nameof(context));

            // Operands are taken from the end of the list, so they come out in reverse of their
            // written order x, y, width, height.
            PdfReal height = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            PdfReal width = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            PdfReal y = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);
            PdfReal x = interpreter.Operands.GetLast<PdfReal>(interpreter.Reader, context.Owner);

            // Example: x 10, y 20, width 30 and height 40 give a move to (10,20), lines to
            // (40,20), (40,60) and (10,60), and then a close back to the start.
            MoveTo.Execute(interpreter, x, y);
            LineTo.Execute(interpreter, new PdfReal(x.Value + width.Value), y);
            LineTo.Execute(interpreter, new PdfReal(x.Value + width.Value), new PdfReal(y.Value + height.Value));
            LineTo.Execute(interpreter, x, new PdfReal(y.Value + height.Value));
            ClosePath.Execute(interpreter);
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context, RectangleGeometry rectangleGeometry)
        {
            Guard.ThrowExceptionIfNull(writer, nameof(writer));
            Guard.ThrowExceptionIfNull(context, nameof(context));
            Guard.ThrowExceptionIfNull(rectangleGeometry, nameof(rectangleGeometry));

            Point topLeft = new Point(rectangleGeometry.Rect.Left, rectangleGeometry.Rect.Bottom);
            double width = rectangleGeometry.Rect.Width;
            double height = rectangleGeometry.Rect.Height;
            // Bottom minus height is the rectangle's Top. For a Rect at (10,20) sized 30 by 40,
            // Bottom 60 becomes 20, so the values written are 10, 20, 30, 40, which Execute reads
            // back in that order.
            topLeft.Y -= height;

            this.WriteInternal(
                writer,
                context.Owner,
                topLeft.X.ToPdfReal(),
                topLeft.Y.ToPdfReal(),
                width.ToPdfReal(),
                height.ToPdfReal());
        }
    }
}
