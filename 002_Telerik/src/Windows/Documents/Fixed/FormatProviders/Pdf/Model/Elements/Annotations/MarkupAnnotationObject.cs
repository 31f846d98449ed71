/*
 * Adds the entries common to all markup annotations on top of AnnotationObject: opacity (CA) and
 * an indirect Popup reference, together with the inherited Contents and ColorArray. On import,
 * ToAnnotationOverride first lets the concrete subclass build its model through ToMarkup, then
 * adds popup, contents, opacity and color to that model. On export, the subclass overloads of
 * CopyPropertiesFrom call this method first, and it turns the model's contents, opacity, color and
 * popup into PDF entries. Popup links are set on both sides, so the popup and its parent
 * annotation point to each other.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations
{
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
    using Telerik.Windows.Documents.Fixed.Model.Annotations;
    using Telerik.Windows.Documents.Fixed.Model.Common;
    using System;

    internal abstract class MarkupAnnotationObject : AnnotationObject
    {
        private readonly DirectLoadOnDemandProperty<PdfReal> alphaConstant;
        private readonly ReferenceLoadOnDemandProperty<AnnotationObject> popup;

        protected MarkupAnnotationObject()
        {
            // CA defaults to the model's default opacity, so a file without CA reads back with
            // that default. Popup must be stored as an indirect reference.
            this.alphaConstant = this.RegisterDirectProperty<PdfReal>(new PdfPropertyDescriptor("CA"), new PdfReal(MarkupAnnotation.MarkupDefaultOpacity));
            this.popup = this.RegisterReferenceProperty<AnnotationObject>(new PdfPropertyDescriptor("Popup", false, PdfPropertyRestrictions.MustBeIndirectReference));
        }

        public PdfReal AlphaConstant
        {
            get
            {
                return this.alphaConstant.GetValue(true);
            }
            set
            {
                this.alphaConstant.SetValue(value);
            }
        }

        public AnnotationObject Popup
        {
            get
            {
                return this.popup.GetValue(true);
            }
            set
            {
                this.popup.SetValue(value);
            }
        }

        public void CopyPropertiesFrom(IPdfExportContext context, MarkupAnnotation annotation, Telerik.Windows.Documents.Fixed.Model.RadFixedPage fixedPage)
        {
            // Appearances are prepared first, before the base class copies the shared annotation
            // properties.
            annotation.PrepareAppearancesForExport();
            base.CopyPropertiesFrom(context, annotation, fixedPage);

            if (annotation.Contents != null)
            {
                // Contents is written as an ASCII literal string.
                this.Contents = new PdfLiteralString(annotation.Contents, StringType.ASCII);
            }

            // Opacity equal to the default is not written, because the registered default already
            // gives that value.
            if (annotation.Opacity != MarkupAnnotation.MarkupDefaultOpacity)
            {
                this.AlphaConstant = new PdfReal(annotation.Opacity);
            }

            if (annotation.Color != null)
            {
                ColorObjectBase color;
                {
                    // Only the three device color spaces can be written to the color array. Any
                    // other color space name throws InvalidOperationException.
                    switch (annotation.Color.ColorSpace.Name)
                    {
                        case "DeviceGray":
                            color = new GrayColorObject();
                            break;
                        case "DeviceRGB":
                            color = new RgbColorObject();
                            break;
                        case "DeviceCMYK":
                            color = new CmykColorObject();
                            break;
                        default:
                            throw new InvalidOperationException("Color is not valid for this context. Please, chose DeviceGrey, DeviceRgb or DeviceCmyk.");
                    }
                }

                // The color object is filled through its own content export context, which has a
                // new resource holder and an empty content root. Only its array form is kept, in
                // ColorArray.
                color.CopyPropertiesFrom(new PdfContentExportContext(context, new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure.ResourceHolder(), new EmptyContentRoot()), annotation.Color);
                this.ColorArray = color.ToPdfArray();
            }

            if (annotation.Popup != null)
            {
                // The popup is resolved through the export context. A result that is not a
                // PopupAnnotationObject is ignored, and no link is made.
                var popupObject = context.GetAnnotation(annotation.Popup, fixedPage) as PopupAnnotationObject;
                if (popupObject != null)
                {
                    this.Popup = popupObject;
                    popupObject.Parent = this;
                }
            }
        }

        protected override Annotation ToAnnotationOverride(PostScriptReader reader, IRadFixedDocumentImportContext context, double pageHeight)
        {
            // The subclass builds the concrete model first. The steps below then fill in the
            // properties common to all markup annotations.
            MarkupAnnotation markupModel = this.ToMarkup(reader, context, pageHeight);

            if (this.Popup != null)
            {
                // A resolved popup and this model are linked in both directions. Anything that is
                // not a PopupAnnotation is skipped.
                var annotation = context.GetAnnotation(reader, this.Popup, pageHeight) as PopupAnnotation;
                if (annotation != null)
                {
                    annotation.ParentAnnotation = markupModel;
                    markupModel.Popup = annotation;
                }
            }

            if (this.Contents != null)
            {
                markupModel.Contents = PdfString.GetString(this.Contents.Value);
            }

            // Opacity is copied only when CA differs from the default; otherwise the model keeps
            // its own default.
            if (this.AlphaConstant.Value != MarkupAnnotation.MarkupDefaultOpacity)
            {
                markupModel.Opacity = this.AlphaConstant.Value;
            }

            if (this.ColorArray != null)
            {
                ColorSpaceObject colorSpace = null;
                int count = this.ColorArray.Count;
                // The color space is taken from the array length: 1 means gray, 3 means RGB and 4
                // means CMYK. Any other length, including 0, leaves the model's Color unset.
                switch (count)
                {
                    case 1:
                        colorSpace = new DeviceGrayColorSpaceObject();
                        break;
                    case 3:
                        colorSpace = new DeviceRgbColorSpaceObject();
                        break;
                    case 4:
                        colorSpace = new DeviceCmykColorSpaceObject();
                        break;
                }

                if (colorSpace != null)
                {
                    var color = colorSpace.GetColor(new PdfContentImportContext(context, new ResourceHolder(), new EmptyContentRoot()), reader, this.ColorArray);
                    {
                        // The converted color is stored only if it is an RgbColor. For any other
                        // color type, the as-cast gives null, so Color is set to null.
                        markupModel.Color = color.ToColor(reader, new PdfContentImportContext(context, new ResourceHolder(), new EmptyContentRoot())) as Telerik.Windows.Documents.Fixed.Model.ColorSpaces.RgbColor;
                    }
                }
            }

            return markupModel;
        }

        protected abstract MarkupAnnotation ToMarkup(PostScriptReader reader, IRadFixedDocumentImportContext context, double pageHeight);
    }
}
