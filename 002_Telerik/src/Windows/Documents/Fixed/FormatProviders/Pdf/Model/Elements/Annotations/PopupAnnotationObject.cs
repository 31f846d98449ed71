/*
 * Maps a PDF popup annotation to and from the PopupAnnotation model. Its Parent entry points back
 * to the markup annotation it belongs to, and its Open entry says whether it is shown open. Import
 * and export both resolve the parent through the context and set the link on both sides. This way
 * the pairing holds whichever of the two is processed first. Only markup annotations are accepted
 * as parents.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations
{
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
    using Telerik.Windows.Documents.Fixed.Model.Annotations;

    internal class PopupAnnotationObject : AnnotationObject
    {
        private readonly ReferenceLoadOnDemandProperty<AnnotationObject> parent;
        private readonly DirectLoadOnDemandProperty<PdfBool> isOpen;

        public PopupAnnotationObject()
        {
            // Parent must be an indirect reference. Open defaults to false when the entry is
            // absent.
            this.parent = this.RegisterReferenceProperty<AnnotationObject>(new PdfPropertyDescriptor("Parent", false, PdfPropertyRestrictions.MustBeIndirectReference));
            this.isOpen = this.RegisterDirectProperty<PdfBool>(new PdfPropertyDescriptor("Open"), new PdfBool(false));
        }

        public AnnotationObject Parent
        {
            get
            {
                return this.parent.GetValue(true);
            }
            set
            {
                this.parent.SetValue(value);
            }
        }

        public PdfBool IsOpen
        {
            get
            {
                return this.isOpen.GetValue(true);
            }
            set
            {
                this.isOpen.SetValue(value);
            }
        }

        protected override Annotation ToAnnotationOverride(PostScriptReader reader, IRadFixedDocumentImportContext context, double pageHeight)
        {
            PopupAnnotation popupModel = new PopupAnnotation();

            // If the parent does not resolve, or resolves to an annotation that is not a markup
            // annotation, the popup is left without a parent.
            if (this.Parent != null)
            {
                Annotation parentAnnotation = context.GetAnnotation(reader, this.Parent, pageHeight);
                if (parentAnnotation != null)
                {
                    var markupAnnotation = parentAnnotation as MarkupAnnotation;
                    if (markupAnnotation != null)
                    {
                        popupModel.ParentAnnotation = markupAnnotation;
                        markupAnnotation.Popup = popupModel;
                    }
                }
            }

            if (this.IsOpen != null)
            {
                popupModel.IsOpen = this.IsOpen.Value;
            }

            return popupModel;
        }

        internal void CopyPropertiesFrom(IPdfExportContext context, PopupAnnotation popupModel, Telerik.Windows.Documents.Fixed.Model.RadFixedPage fixedPage)
        {
            base.CopyPropertiesFrom(context, popupModel, fixedPage);

            if (popupModel.ParentAnnotation != null)
            {
                // Only a MarkupAnnotationObject is accepted as parent, because that type has the
                // Popup entry that must point back here.
                var parentAnnotation = context.GetAnnotation(popupModel.ParentAnnotation, fixedPage) as MarkupAnnotationObject;
                if (parentAnnotation != null)
                {
                    this.Parent = parentAnnotation;
                    parentAnnotation.Popup = this;
                }
            }

            // The value is written into the existing Open object rather than a new PdfBool being
            // assigned.
            this.IsOpen.Value = popupModel.IsOpen;
        }
    }
}
