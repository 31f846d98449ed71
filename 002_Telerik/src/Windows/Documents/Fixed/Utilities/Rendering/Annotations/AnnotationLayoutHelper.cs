/*
 * Maps an annotation's rectangle into the visible-content coordinates of its page, using the
 * transform computed for the annotation's parent, which must be a RadFixedPage or the cast throws.
 */
using System.Windows;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Annotations;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Utilities.Rendering.Annotations
{
    internal static class AnnotationLayoutHelper
    {
        internal static Rect CalculateAnnotationBoundingRectangle(Annotation annotation)
        {
            var transform = PageLayoutHelper.CalculateVisibibleContentTransformation((RadFixedPage)annotation.Parent);
            var rect = transform.Transform(annotation.Rect);
            return rect;
        }
    }
}
