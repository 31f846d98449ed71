/*
 * Represents annotation subtypes that have no dedicated mapping. It keeps the AnnotationType it
 * was created with, and on import it produces an UnsupportedAnnotation of that type without
 * reading any subtype-specific entries.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations
{
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
    using Telerik.Windows.Documents.Fixed.Model.Annotations;

    internal class UnsupportedAnnotationObject : AnnotationObject
    {
        private readonly AnnotationType annotationType;

        public UnsupportedAnnotationObject(AnnotationType annotationType)
        {
            this.annotationType = annotationType;
        }

        protected override Annotation ToAnnotationOverride(PostScriptReader reader, IRadFixedDocumentImportContext context, double pageHeight)
        {
            // Only the stored type is passed on, so the resulting model carries no content
            // specific to the subtype.
            UnsupportedAnnotation unsupported = new UnsupportedAnnotation(this.annotationType);

            return unsupported;
        }
    }
}
