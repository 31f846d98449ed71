/*
 * Models a vector path as an ordered list of figures plus a fill rule, which starts as nonzero.
 * Figures are built in order: StartFigure appends an empty figure that LastFigure then returns,
 * and AddPath copies another geometry's figures in, optionally continuing the current last figure.
 * Clone deep-copies figures through PathFigure.Clone, Transform rewrites every figure in place,
 * and GetBounds folds each figure's bounds into one rectangle with the static AppendBounds
 * helpers.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Graphics
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using Telerik.Windows.Documents.Fixed.Model.Collections;

    public class PathGeometry : GeometryBase
    {
        private readonly PathFigureCollection figures;

        private const FillRule defaultFillRule = FillRule.Nonzero;

        public PathGeometry()
        {
            this.figures = new PathFigureCollection();
            this.FillRule = FillRule.Nonzero;
        }

        public PathFigureCollection Figures
        {
            get
            {
                return this.figures;
            }
        }

        internal PathFigure LastFigure
        {
            // Reads the final list entry, so the geometry must hold at least one figure; on an
            // empty list the indexer throws ArgumentOutOfRangeException.
            get { return this.Figures[this.figures.Count - 1]; }
        }

        public FillRule FillRule
        {
            get;
            set;
        }

        /// <summary>
        /// Widens the running extremes so they also cover the rectangle's far edges at X + Width
        /// and Y + Height.
        /// </summary>
        internal static void AppendBounds(Rect rect, ref double minX, ref double maxX, ref double minY, ref double maxY)
        {
            minX = Math.Min(minX, rect.X);
            maxX = Math.Max(maxX, rect.X + rect.Width);
            minY = Math.Min(minY, rect.Y);
            maxY = Math.Max(maxY, rect.Y + rect.Height);
        }

        /// <summary>
        /// Same widening for a single point, which counts as both its own minimum and maximum.
        /// </summary>
        internal static void AppendBounds(Point point, ref double minX, ref double maxX, ref double minY, ref double maxY)
        {
            minX = Math.Min(minX, point.X);
            maxX = Math.Max(maxX, point.X);
            minY = Math.Min(minY, point.Y);
            maxY = Math.Max(maxY, point.Y);
        }

        internal PathGeometry Clone()
        {
            PathGeometry clone = new PathGeometry();
            clone.FillRule = this.FillRule;

            for (int i = 0; i < this.Figures.Count; i++)
            {
                PathFigure pathFigure = this.Figures[i];
                clone.Figures.Add(pathFigure.Clone());
            }

            return clone;
        }

        /// <summary>
        /// Mutates the existing figures rather than producing a new geometry; call Clone first to
        /// keep the original.
        /// </summary>
        internal void Transform(System.Windows.Media.Matrix transformMatrix)
        {
            for (int i = 0; i < this.Figures.Count; i++)
            {
                PathFigure pathFigure = this.Figures[i];
                pathFigure.Transform(transformMatrix);
            }
        }

        protected override Rect GetBounds()
        {
            // The extremes start inverted so the first figure's bounds replace them; for example,
            // figure bounds (0,0,10,5) and (5,2,10,10) end at min (0,0) and max (15,12), giving a
            // 15 by 12 rectangle.
            double minX = double.MaxValue;
            double maxX = double.MinValue;
            double minY = double.MaxValue;
            double maxY = double.MinValue;

            foreach (PathFigure pathFigure in this.Figures)
            {
                AppendBounds(pathFigure.GetBounds(), ref minX, ref maxX, ref minY, ref maxY);
            }

            return new Rect(new Point(minX, minY), new Point(maxX, maxY));
        }

        internal PathFigure StartFigure()
        {
            PathFigure figure = this.Figures.AddPathFigure();
            return figure;
        }

        /// <summary>
        /// Adds the figures of another path geometry to this path geometry.
        /// </summary>
        /// <param name="child">The child path geometry to add to this geometry</param>
        /// <param name="connect">If it is true then the last segment of this path geometry is linked with the first segment of the child path.</param>
        internal void AddPath(PathGeometry child, bool connect)
        {
            for (int i = 0; i < child.Figures.Count; i++)
            {
                PathFigure figure = child.Figures[i];

                // The first child figure's segments extend this geometry's last figure and its
                // StartPoint is dropped, so the path continues from where it ended; this needs at
                // least one existing figure.
                if (i == 0 && connect)
                {
                    this.LastFigure.Segments.AddRange(figure.Segments);
                    continue;
                }

                // The segment objects themselves are added, not clones, so this geometry and the
                // child share them afterwards.
                PathFigure newFigure = this.Figures.AddPathFigure();
                newFigure.StartPoint = figure.StartPoint;
                newFigure.Segments.AddRange(figure.Segments);
            }
        }
    }
}
