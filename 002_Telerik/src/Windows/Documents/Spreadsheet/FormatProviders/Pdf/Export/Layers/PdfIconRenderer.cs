/*
 * Draws cell icons into PDF: a helper supplies the icon bytes and the box to draw them in, and the
 * image is placed by combining a translation and scaling with the editor's current transform.
 */
using System.IO;
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Documents.Fixed.Model.Data;
using Telerik.Windows.Documents.Spreadsheet.Layout;
using Telerik.Windows.Documents.Spreadsheet.Layout.Layers;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.Pdf.Export.Layers
{
    internal class PdfIconRenderer : PdfRenderer<IconsRenderable>
    {
        public override void RenderOverride(IconsRenderable renderable, ViewportPaneType paneType)
        {
            byte[] icon = IconRenderHelper.GetIcon(renderable);
            Rect imageBox = IconRenderHelper.GetImageBox(renderable);
            this.RenderImage(renderable, icon, imageBox);
        }

        private void RenderImage(IconsRenderable renderable, byte[] imageData, Rect imageBox)
        {
            double x = imageBox.X;
            double y = imageBox.Y;

            // Scaling about (x, y) keeps the box's top-left corner fixed while the icon grows. At
            // scale 2 with the box at (10, 5), the far corner (w, h) maps to (10 + 2w, 5 + 2h).
            // The editor position is replaced with this matrix and is not restored afterwards.
            Matrix matrix = new Matrix()
                .TranslateMatrix(x, y)
                .ScaleMatrixAt(renderable.ScaleFactor.Width, renderable.ScaleFactor.Height, x, y)
                .MultiplyBy(this.Editor.Position.Matrix);
            this.Editor.Position = new MatrixPosition(matrix);

            this.Editor.DrawImage(new MemoryStream(imageData), imageBox.Size);
        }
    }
}
