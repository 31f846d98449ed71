/*
 * An annotation whose displayed content comes from an AnnotationContentSource.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    interface IContentAnnotation
    {
        AnnotationContentSource Content { get; }
    }
}
