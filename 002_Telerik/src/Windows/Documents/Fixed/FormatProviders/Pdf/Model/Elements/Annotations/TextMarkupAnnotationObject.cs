/*
 * The base for text markup annotation objects. Each subclass passes in its
 * TextMarkupAnnotationType, and import uses that type to build a TextMarkupAnnotation. Export
 * writes QuadPoints from the annotation's rectangle, but import does not read QuadPoints back: the
 * model receives only the markup type and opacity here. The shared markup properties come from
 * MarkupAnnotationObject in both directions.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations
{
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
    using Telerik.Windows.Documents.Fixed.Model.Annotations;

    internal abstract class TextMarkupAnnotationObject : MarkupAnnotationObject
    {
        private readonly DirectLoadOnDemandProperty<PdfArray> quadPoints;
        private readonly TextMarkupAnnotationType textMarkupType;

        public TextMarkupAnnotationObject(TextMarkupAnnotationType textMarkupType)
        {
            this.textMarkupType = textMarkupType;
            // QuadPoints is registered without a default value, unlike CA or L.
            this.quadPoints = this.RegisterDirectProperty<PdfArray>(new PdfPropertyDescriptor("QuadPoints", true));
        }

        public PdfArray QuadPoints
        {
            get
            {
                return this.quadPoints.GetValue(true);
            }
            set
            {
                this.quadPoints.SetValue(value);
            }
        }

        public void CopyPropertiesFrom(IPdfExportContext context, TextMarkupAnnotation annotation, Telerik.Windows.Documents.Fixed.Model.RadFixedPage fixedPage)
        {
            base.CopyPropertiesFrom(context, annotation, fixedPage);

            double pageHeight = fixedPage.Size.Height;

            // The quad points are built from the annotation's Rect alone, converted against the
            // page height like the other coordinates in these files.
            this.QuadPoints = ConvertRect(annotation.Rect, pageHeight).ToQuadPoints();
        }

        protected override MarkupAnnotation ToMarkup(PostScriptReader reader, IRadFixedDocumentImportContext context, double pageHeight)
        {
            TextMarkupAnnotation markupModel = new TextMarkupAnnotation(this.textMarkupType);

            // Opacity is copied only when CA differs from the default, so the model otherwise
            // keeps its own default.
            if (this.AlphaConstant.Value != MarkupAnnotation.MarkupDefaultOpacity)
            {
                markupModel.Opacity = this.AlphaConstant.Value;
            }

            return markupModel;
        }
    }
}
