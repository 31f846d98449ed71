/*
 * Draws gradient-filled areas into PDF. A shared helper splits the area into linear gradient
 * boxes. Each box is filled with a PDF gradient mapped onto its own bounds and drawn as a path
 * converted from its WPF clip geometry. The editor is moved to the area's origin and then by each
 * box's offset, and each box offset is reverted after drawing.
 */
extern alias PresentationCore;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Spreadsheet.Layout;
using Telerik.Windows.Documents.Spreadsheet.Layout.Layers;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.Pdf.Export.Layers
{
    internal class PdfGradientFillRenderer : PdfRenderer<GradientFillRenderable>
    {
        public override void RenderOverride(GradientFillRenderable renderable, ViewportPaneType paneType)
        {
            // With stroking off only the fill is painted, so box edges get no outline.
            this.Editor.GraphicProperties.StrokeThickness = 0;
            this.Editor.GraphicProperties.IsStroked = false;

            Size backgroundSize = new Size(renderable.BoundingRectangle.Width, renderable.BoundingRectangle.Height);

            IEnumerable<LinearGradientBox> gradientBoxes = GradientsRenderHelper.GenerateGradientBoxes(renderable.GradientFill, renderable.ColorScheme, backgroundSize);

            // This origin offset applies to every box; only the per-box shifts inside the loop are
            // reverted.
            this.Editor.Position.Translate(renderable.BoundingRectangle.Left, renderable.BoundingRectangle.Top);
            foreach (LinearGradientBox gradientBox in gradientBoxes)
            {
                this.Editor.Position.Translate(gradientBox.BoundingBox.Left, gradientBox.BoundingBox.Top);

                // Scaling by the box size maps the gradient's unit coordinates onto the box before
                // the editor matrix places it on the page; for a 40x10 box, the point (0.5, 1)
                // becomes (20, 10) before that placement.
                Matrix matrix = new Matrix()
                    .ScaleMatrix(gradientBox.BoundingBox.Width, gradientBox.BoundingBox.Height)
                    .MultiplyBy(this.Editor.Position.Matrix);
                this.Editor.GraphicProperties.FillColor = gradientBox.Fill.ToPdfGradient(matrix);

                Fixed.Model.Graphics.PathGeometry path = this.CalculatePath(gradientBox);

                this.Editor.DrawPath(path);
                
                this.Editor.Position.Translate(-gradientBox.BoundingBox.Left, -gradientBox.BoundingBox.Top);
            }
        }

        /// <summary>
        /// Copies each clip figure's start point and closed flag into a PDF figure; only line
        /// segments are carried over, and any other segment kind is skipped.
        /// </summary>
        private Fixed.Model.Graphics.PathGeometry CalculatePath(LinearGradientBox gradientBox)
        {
            Fixed.Model.Graphics.PathGeometry result = new Fixed.Model.Graphics.PathGeometry();

            foreach (PresentationCore::System.Windows.Media.PathFigure path in gradientBox.Clip.Figures)
            {
                Fixed.Model.Graphics.PathFigure resultFigure = result.Figures.AddPathFigure();

                resultFigure.IsClosed = path.IsClosed;
                resultFigure.StartPoint = path.StartPoint;

                foreach (var segment in path.Segments)
                {
                    if (segment is PresentationCore::System.Windows.Media.LineSegment line)
                    {
                        resultFigure.Segments.AddLineSegment().Point = line.Point;
                    }
                }
            }

            return result;
        }
    }
}
