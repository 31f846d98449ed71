/*
 * Maps a PDF stamp annotation to and from the StampAnnotation model. Beyond what
 * MarkupAnnotationObject handles, it carries only the Name entry.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations
{
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
    using Telerik.Windows.Documents.Fixed.Model.Annotations;

    internal class StampAnnotationObject : MarkupAnnotationObject
    {
        private readonly DirectLoadOnDemandProperty<PdfName> name;

        public StampAnnotationObject()
        {
            // Name is registered without a default value, and import checks it for null before
            // copying it to the model.
            this.name = this.RegisterDirectProperty<PdfName>(new PdfPropertyDescriptor("Name"));
        }

        public PdfName Name
        {
            get
            {
                return this.name.GetValue(true);
            }
            set
            {
                this.name.SetValue(value);
            }
        }

        protected override MarkupAnnotation ToMarkup(PostScriptReader reader, IRadFixedDocumentImportContext context, double pageHeight)
        {
            StampAnnotation annotation = new StampAnnotation();

            if (this.Name != null)
            {
                // Only the name's value is copied; every other shared property is added afterwards
                // by MarkupAnnotationObject.
                annotation.Name = this.Name.Value;
            }

            return annotation;
        }

        public void CopyPropertiesFrom(IPdfExportContext context, StampAnnotation annotation, Telerik.Windows.Documents.Fixed.Model.RadFixedPage fixedPage)
        {
            base.CopyPropertiesFrom(context, annotation, fixedPage);

            // When the model has no name, the Name entry stays unset rather than being written as
            // an empty name.
            if (annotation.Name != null)
            {
                this.Name = new PdfName(annotation.Name);
            }
        }
    }
}
