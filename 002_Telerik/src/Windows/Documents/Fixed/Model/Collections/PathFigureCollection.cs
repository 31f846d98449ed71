/*
 * A list of path figures whose AddPathFigure creates an empty figure, appends it at the end and
 * returns it so the caller can fill it in place.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Collections
{
    using System.Collections.Generic;
    using Telerik.Windows.Documents.Fixed.Model.Graphics;

    public sealed class PathFigureCollection : List<PathFigure>
    {
        public PathFigure AddPathFigure()
        {
            PathFigure pathFigure = new PathFigure();
            this.Add(pathFigure);
            return pathFigure;
        }
    }
}
