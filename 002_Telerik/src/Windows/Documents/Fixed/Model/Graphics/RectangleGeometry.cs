using System.Windows;

namespace Telerik.Windows.Documents.Fixed.Model.Graphics
{
    /// <summary>
    /// Represents a geometry built from simple rectangle.
    /// </summary>
    public class RectangleGeometry : GeometryBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RectangleGeometry"/> class.
        /// </summary>
        public RectangleGeometry()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RectangleGeometry"/> class.
        /// </summary>
        public RectangleGeometry(Rect rect)
        {
            this.Rect = rect;
        }

        /// <summary>
        /// Gets or sets the rectangle of this geometry. 
        /// </summary>
        public Rect Rect { get; set; }

        /// <summary>
        /// Gets the bounding rectangle.
        /// </summary>
        protected override Rect GetBounds()
        {
            // Bounds are the stored rectangle without any transform. After the parameterless
            // constructor this is default(Rect): zero size at the origin, not Rect.Empty.
            return Rect;
        }
    }
}
