/*
 * Applies a matrix to a rectangle and returns the result as a closed four-corner path, so a
 * rotated or skewed rectangle keeps its true shape.
 */
using System.Windows;
using System.Windows.Media;

namespace Telerik.Windows.Documents.Fixed.Model.Graphics
{
    internal static class GeometryExtensions
    {
        public static PathGeometry TransformRectangle(this Matrix matrix, Rect rectangle)
        {
            // Corners are transformed one by one because a transformed Rect could only hold an
            // axis-aligned box.
            var p1 = matrix.Transform(new Point(rectangle.Left, rectangle.Top));
            var p2 = matrix.Transform(new Point(rectangle.Right, rectangle.Top));
            var p3 = matrix.Transform(new Point(rectangle.Right, rectangle.Bottom));
            var p4 = matrix.Transform(new Point(rectangle.Left, rectangle.Bottom));

            var geometry = new PathGeometry();
            var pathFigure = geometry.Figures.AddPathFigure();
            // Closing the figure draws the fourth edge from the last corner back to the start.
            pathFigure.IsClosed = true;

            pathFigure.StartPoint = p1;
            pathFigure.Segments.AddLineSegment().Point = p2;
            pathFigure.Segments.AddLineSegment().Point = p3;
            pathFigure.Segments.AddLineSegment().Point = p4;

            return geometry;
        }
    }
}
