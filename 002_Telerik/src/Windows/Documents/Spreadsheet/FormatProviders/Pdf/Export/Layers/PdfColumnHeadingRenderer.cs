/*
 * Places column headings above the sheet content: x is the column's scaled left edge and y is the
 * negative scaled heading height, so a height of 20 at scale 1.5 gives y = -30.
 */
using Telerik.Windows.Documents.Spreadsheet.Layout;
using Telerik.Windows.Documents.Spreadsheet.Layout.Layers;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.Pdf.Export.Layers
{
    internal class PdfColumnHeadingRenderer : PdfRowColumnHeadingRenderer<ColumnLayoutBox>
    {
        protected override System.Windows.Point CalculateTopLeft(RowColumnHeadingRenderable<ColumnLayoutBox> renderable)
        {
            return new System.Windows.Point(renderable.Rectangle.X * renderable.ScaleFactor.Width, -renderable.Rectangle.Height * renderable.ScaleFactor.Height);
        }
    }
}
