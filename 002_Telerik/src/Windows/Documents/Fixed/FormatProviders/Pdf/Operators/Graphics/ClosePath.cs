/*
 * Closes the interpreter's current path figure for the "h" operator and writes the bare operator
 * on export. The static Execute is also reused by AppendRectangle.
 */
using System.Windows;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model.Graphics;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    internal class ClosePath : ContentStreamOperator, IPathConstructionOperator
    {
        public override string Name
        {
            get { return "h"; }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Execute(interpreter);
        }

        public static void Execute(IContentStreamInterpreter interpreter)
        {
            // With no current figure nothing happens, so a close that follows no open figure is
            // ignored.
            if (interpreter.CurrentPathFigure != null)
            {
                interpreter.CurrentPathFigure.IsClosed = true;

                // The start point is copied before CurrentPathFigure is cleared, because it can't
                // be read afterwards. MoveTo is then called with that point once the closed figure
                // is no longer current.
                PdfReal x = new PdfReal(interpreter.CurrentPathFigure.StartPoint.X);
                PdfReal y = new PdfReal(interpreter.CurrentPathFigure.StartPoint.Y);

                interpreter.CurrentPathFigure = null;
                MoveTo.Execute(interpreter, x, y);
            }
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context)
        {
            this.WriteInternal(writer, context.Owner);
        }
    }
}
