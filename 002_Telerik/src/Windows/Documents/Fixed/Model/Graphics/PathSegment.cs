/*
 * Abstract base for path segments: each one reports its end point, clones itself, applies a
 * matrix, computes its bounds from a given start point, and lists its points.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Graphics
{
    using System.Windows;

    public abstract class PathSegment
    {
        internal abstract Point LastPoint { get; }

        internal abstract PathSegment Clone();

        internal abstract void Transform(System.Windows.Media.Matrix transformMatrix);

        internal abstract Rect GetBounds(Point lastPoint);

        internal abstract Point[] GetPoints();
    }
}
