/*
 * Turns lines, borders, rectangles, ellipses and caller-built geometries into Path elements on the
 * editor given to the constructor. Each drawing method builds a geometry and passes it to
 * DrawPathInternal. DrawPathInternal styles the path from the editor's GraphicProperties at that
 * moment and appends it through Editor.Append. Borders first pick a solid line or a run of short
 * dash figures by BorderStyle, so one border call appends one path that may hold many figures.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Editing
{
    using System;
    using System.Windows;
    using Telerik.Windows.Documents.Fixed.Model.Common.Functions;
    using Telerik.Windows.Documents.Fixed.Model.Graphics;
    using Telerik.Windows.Documents.Utilities;

    internal class GraphicsEditor : FixedContentElementEditorBase
    {
        private const double DistanceBetweenBorders = 1.5;

        public GraphicsEditor(FixedContentEditorBase editor)
            : base(editor)
        {
        }

        #region DrawLine

        /// <summary>
        /// Builds a geometry with one figure running from point1 to point2; its look comes entirely
        /// from the editor's current graphic properties.
        /// </summary>
        public void DrawLine(Point point1, Point point2)
        {
            PathGeometry pathGeometry = new PathGeometry();

            PathFigure figure = pathGeometry.Figures.AddPathFigure();
            figure.StartPoint = point1;
            LineSegment segment = figure.Segments.AddLineSegment();
            segment.Point = point2;

            this.DrawPathInternal(pathGeometry);
        }

        #endregion

        #region DrawBorder

        /// <summary>
        /// Puts the solid line or every dash of one border into a single geometry, so the whole
        /// border becomes one appended path. For BorderStyle.None, or any style without a case, the
        /// geometry stays empty but is still appended.
        /// </summary>
        internal void DrawBorder(Point point1, Point point2, BorderStyle borderStyle, BorderType borderType)
        {
            PathGeometry pathGeometry = new PathGeometry();

            switch (borderStyle)
            {
                case BorderStyle.None:
                    break;
                case BorderStyle.Single:
                    AddLine(point1, point2, borderType, pathGeometry);
                    break;
                case BorderStyle.Dotted:
                    // The last argument is the dash length in stroke thicknesses, and each dash is
                    // followed by a one-thickness gap: Dotted gives dash 1 and gap 1, Dashed gives
                    // 3 and 1, and DashSmallGap gives 4 and 1.
                    AddDottedLine(point1, point2, borderType, pathGeometry, this.Editor.GraphicProperties.StrokeThickness, 1);
                    break;
                case BorderStyle.Dashed:
                    AddDottedLine(point1, point2, borderType, pathGeometry, this.Editor.GraphicProperties.StrokeThickness, 3);
                    break;
                case BorderStyle.DashSmallGap:
                    AddDottedLine(point1, point2, borderType, pathGeometry, this.Editor.GraphicProperties.StrokeThickness, 4);
                    break;
            }

            this.DrawPathInternal(pathGeometry);
        }

        /// <summary>
        /// Adds one straight figure and moves both ends by distanceBetweenBorders according to the
        /// border side. For Left, both ends shift right, the start's Y grows and the end's Y
        /// shrinks by that distance. With the default of zero, which DrawBorder uses, the points
        /// stay as given.
        /// </summary>
        private static PathFigure AddLine(Point point1, Point point2, BorderType borderType, PathGeometry pathGeometry, double distanceBetweenBorders = 0)
        {
            PathFigure figure = pathGeometry.Figures.AddPathFigure();

            // Point is a struct, so p1 and p2 are local copies and Offset leaves the caller's
            // points unchanged.
            Point p1 = point1;
            Point p2 = point2;
            switch (borderType)
            {
                case BorderType.Left:
                    p1.Offset(distanceBetweenBorders, distanceBetweenBorders);
                    p2.Offset(distanceBetweenBorders, -distanceBetweenBorders);
                    break;

                case BorderType.Right:
                    p1.Offset(-distanceBetweenBorders, distanceBetweenBorders);
                    p2.Offset(-distanceBetweenBorders, -distanceBetweenBorders);
                    break;

                case BorderType.Top:
                    p1.Offset(distanceBetweenBorders, distanceBetweenBorders);
                    p2.Offset(-distanceBetweenBorders, distanceBetweenBorders);
                    break;

                case BorderType.Bottom:
                    p1.Offset(distanceBetweenBorders, -distanceBetweenBorders);
                    p2.Offset(-distanceBetweenBorders, -distanceBetweenBorders);
                    break;

                case BorderType.DiagonalUp:
                case BorderType.DiagonalDown:
                    p1.Offset(0, -distanceBetweenBorders);
                    p2.Offset(0, -distanceBetweenBorders);
                    break;

                case BorderType.InsideHorizontal:
                    p1.Offset(0, distanceBetweenBorders);
                    p2.Offset(0, distanceBetweenBorders);
                    break;

                case BorderType.InsideVertical:
                    p1.Offset(-distanceBetweenBorders, 0);
                    p2.Offset(-distanceBetweenBorders, 0);
                    break;
            }

            figure.StartPoint = p1;
            figure.Segments.AddLineSegment(p2);

            return figure;
        }

        /// <summary>
        /// Splits the line into units one stroke thickness long and starts a figure every 1 +
        /// dotLength units, each figure dotLength units long. Example: with length 10, thickness 1
        /// and dotLength 3, dotsCount is 10 and mod is 10 % 4 = 2. Dashes start at units 0, 4 and
        /// 8, and the one at 8 would run past the end, so it is cut to 2 units.
        /// </summary>
        private static void AddDottedLine(Point point1, Point point2, BorderType borderType, PathGeometry pathGeometry, double strokeThickness, int dotLength)
        {
            // For Left, Right and InsideVertical the dashes advance along Y, and for Top, Bottom
            // and InsideHorizontal they advance along X. Any other type, such as the diagonals,
            // goes to the interpolated branch.
            bool isHorizontal = borderType == BorderType.Left || borderType == BorderType.Right || borderType == BorderType.InsideVertical;
            bool isVertical = borderType == BorderType.Top || borderType == BorderType.Bottom || borderType == BorderType.InsideHorizontal;

            double dx = point2.X - point1.X;
            double dy = point2.Y - point1.Y;
            double length = Math.Sqrt(dx * dx + dy * dy);
            // The cast truncates, so a line shorter than one stroke thickness gives zero dashes
            // and adds no figures.
            int dotsCount = (int)(length / strokeThickness);
            int mod = dotsCount % (1 + dotLength);

            // The step of 1 + dotLength leaves a one-unit gap after each dash.
            for (int i = 0; i < dotsCount; i = i + 1 + dotLength)
            {
                PathFigure figure = pathGeometry.Figures.AddPathFigure();
                double startPosition = i * strokeThickness;

                if (isHorizontal)
                {
                    figure.StartPoint = new Point(point1.X, point1.Y + startPosition);
                    // Cuts a dash that would pass dotsCount down to the remainder. dotLength keeps
                    // the cut value, but this only happens on the final dash, so the shorter step
                    // it then feeds still takes i past dotsCount.
                    if (i + dotLength > dotsCount)
                    {
                        dotLength = mod;
                    }

                    // The dash ends at point2.X, so when both points share one X the dash is
                    // vertical and dotLength thicknesses long.
                    Point p2 = new Point(point2.X, point1.Y + startPosition + dotLength * strokeThickness);
                    figure.Segments.AddLineSegment(p2);
                }
                else if (isVertical)
                {
                    figure.StartPoint = new Point(point1.X + startPosition, point1.Y);
                    if (i + dotLength > dotsCount)
                    {
                        dotLength = mod;
                    }

                    Point p2 = new Point(point1.X + startPosition + dotLength * strokeThickness, point2.Y);
                    figure.Segments.AddLineSegment(p2);
                }
                else
                {
                    // Positions are given as fractions of dotsCount between point1 and point2.
                    // With dotsCount 10 and dotLength 1, the first dash uses fractions 0 and 0.1
                    // and the next one 0.2 and 0.3.
                    figure.StartPoint = FunctionBase.LinearInterpolate(point1, point2, (double)i / dotsCount);
                    Point p2 = FunctionBase.LinearInterpolate(point1, point2, (double)(i + dotLength) / dotsCount);
                    figure.Segments.AddLineSegment(p2);
                }
            }
        }
        #endregion

        #region DrawRectangle

        public void DrawRectangle(Rect rectangle)
        {
            // Wrapping the rectangle in a geometry lets it share the one styling path used by
            // every other shape.
            RectangleGeometry rectangleGeometry = new RectangleGeometry();
            rectangleGeometry.Rect = rectangle;

            this.DrawPathInternal(rectangleGeometry);
        }

        #endregion

        #region DrawEllipse

        /// <summary>
        /// Draws ellipse.
        /// </summary>
        /// <param name="center">Point representing the center of the ellipse.</param>
        /// <param name="radiusX">X radius.</param>
        /// <param name="radiusY">Y radius.</param>
        public void DrawEllipse(Point center, double radiusX, double radiusY)
        {
            // The x and y values, in order, are the near edge, the near control point, the center,
            // the far control point and the far edge. Control points lie the radius times Kappa
            // from the center.
            double x0 = center.X - radiusX;
            double x1 = center.X - radiusX * AlgebraExtensions.Kappa;
            double x2 = center.X;
            double x3 = center.X + radiusX * AlgebraExtensions.Kappa;
            double x4 = center.X + radiusX;

            double y0 = center.Y - radiusY;
            double y1 = center.Y - radiusY * AlgebraExtensions.Kappa;
            double y2 = center.Y;
            double y3 = center.Y + radiusY * AlgebraExtensions.Kappa;
            double y4 = center.Y + radiusY;

            PathGeometry geometry = new PathGeometry();
            PathFigure figure = geometry.Figures.AddPathFigure();
            // The closed figure runs from (x2, y0) through (x4, y2), (x2, y4) and (x0, y2) back to
            // the start, with one cubic Bezier per quarter. For center (0,0) and radii 10 and 5,
            // those points are (0,-5), (10,0), (0,5) and (-10,0).
            figure.StartPoint = new Point(x2, y0);
            figure.IsClosed = true;

            figure.Segments.AddBezierSegment(new Point(x3, y0), new Point(x4, y1), new Point(x4, y2));
            figure.Segments.AddBezierSegment(new Point(x4, y3), new Point(x3, y4), new Point(x2, y4));
            figure.Segments.AddBezierSegment(new Point(x1, y4), new Point(x0, y3), new Point(x0, y2));
            figure.Segments.AddBezierSegment(new Point(x0, y1), new Point(x1, y0), new Point(x2, y0));

            this.DrawPathInternal(geometry);
        }

        #endregion

        /// <summary>
        /// Unlike the shape methods, which build their own geometry, this appends a geometry
        /// supplied by the caller.
        /// </summary>
        public void DrawPath(GeometryBase geometry)
        {
            Guard.ThrowExceptionIfNull(geometry, nameof(geometry));

            this.DrawPathInternal(geometry);
        }

        private void DrawPathInternal(GeometryBase geometry)
        {
            Guard.ThrowExceptionIfNull(geometry, nameof(geometry));

            // Every style value is taken from GraphicProperties at the moment of the drawing call,
            // so set them before drawing.
            Path path = new Path
            {
                Geometry = geometry,
                Fill = this.Editor.GraphicProperties.FillColor,
                Stroke = this.Editor.GraphicProperties.StrokeColor,
                StrokeThickness = this.Editor.GraphicProperties.StrokeThickness,
                MiterLimit = this.Editor.GraphicProperties.MiterLimit,
                StrokeDashArray = this.Editor.GraphicProperties.StrokeDashArray,
                StrokeDashOffset = this.Editor.GraphicProperties.StrokeDashOffset,
                StrokeLineCap = this.Editor.GraphicProperties.StrokeLineCap,
                StrokeLineJoin = this.Editor.GraphicProperties.StrokeLineJoin,
                IsFilled = this.Editor.GraphicProperties.IsFilled,
                IsStroked = this.Editor.GraphicProperties.IsStroked
            };

            this.Editor.Append(path);
        }
    }
}
