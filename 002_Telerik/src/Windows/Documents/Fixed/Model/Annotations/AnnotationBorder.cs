using System.Collections.Generic;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    /// <summary>
    /// Represents the <see cref="Annotation.Border"/> of an <see cref="Annotation"/>.
    /// </summary>
    public class AnnotationBorder
    {
        /// <summary>
        /// Every read builds a new instance, so callers may change the result without affecting
        /// other annotations. It has width 0, no style and a null dash array.
        /// </summary>
        internal static AnnotationBorder DefaultAnnotationBorder
        {
            get
            {
                return new AnnotationBorder(0, AnnotationBorderStyle.None, null);
            }
        }

        /// <summary>
        /// Leaves Width at 0, Style at its enum default and DashArray null.
        /// </summary>
        public AnnotationBorder()
        {
        }

        public AnnotationBorder(double width, AnnotationBorderStyle style, double[] dashArray)
        {
            this.Width = width;
            this.Style = style;
            // The array reference is stored as given, so later changes to the caller's array show
            // through here.
            this.DashArray = dashArray;
        }

        /// <summary>
        /// Gets or sets the width of the annotation's border.
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// Gets or sets the style of the annotation's border.
        /// </summary>
        public AnnotationBorderStyle Style { get; set; }

        /// <summary>
        /// Gets or sets an enumerable that represents in which order and what length are the lines
        /// and white spaces on the border.
        /// The odd values in the enumerable represent lines and the even values represent spaces.
        /// </summary>
        public IEnumerable<double> DashArray { get; set; }
    }
}
