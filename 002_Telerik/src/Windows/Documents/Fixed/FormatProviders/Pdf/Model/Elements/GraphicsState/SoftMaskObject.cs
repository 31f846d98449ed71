/*
 * Represents a PDF soft mask dictionary through four lazily loaded properties keyed S, G, Type and
 * BC, and converts it to and from the model's SoftMask. Import turns the group form into a form
 * source, parses the subtype name into SoftMaskSubType, copies the mask type and rebuilds the
 * background colour by choosing a device colour space from the array length. Export runs the other
 * way and picks a colour object from the background's colour space name. Each conversion makes its
 * own ResourceHolder and empty content root, so nothing is shared with the surrounding page
 * resources.
 */
using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Objects;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.Resources;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.GraphicsState
{
    class SoftMaskObject : PdfObject
    {
        /// <summary>
        /// S and G are references the descriptor is created with true; Type and BC use the
        /// descriptor's default.
        /// </summary>
        readonly DirectLoadOnDemandProperty<PdfName> subtype;
        readonly ReferenceLoadOnDemandProperty<FormXObject> transparencyGroup;
        readonly DirectLoadOnDemandProperty<PdfName> maskType;
        readonly ReferenceLoadOnDemandProperty<PdfArray> backgroundColor;

        public SoftMaskObject()
        {
            this.subtype = this.RegisterDirectProperty<PdfName>(
                new PdfPropertyDescriptor("S", true));

            this.transparencyGroup = this.RegisterReferenceProperty<FormXObject>(
                new PdfPropertyDescriptor("G", true));

            this.maskType = this.RegisterDirectProperty<PdfName>(
                new PdfPropertyDescriptor("Type"));

            this.backgroundColor = this.RegisterReferenceProperty<PdfArray>(
                new PdfPropertyDescriptor("BC"));
        }

        public PdfName Subtype
        {
            get
            {
                return this.subtype.GetValue(true);
            }
            set
            {
                this.subtype.SetValue(value);
            }
        }

        public FormXObject TransparencyGroup
        {
            get
            {
                return this.transparencyGroup.GetValue(true);
            }
            set
            {
                this.transparencyGroup.SetValue(value);
            }
        }

        public PdfName MaskType
        {
            get
            {
                return this.maskType.GetValue(true);
            }
            set
            {
                this.maskType.SetValue(value);
            }
        }

        public PdfArray Background
        {
            get
            {
                return this.backgroundColor.GetValue(true);
            }
            set
            {
                this.backgroundColor.SetValue(value);
            }
        }

        internal void CopyPropertiesTo(SoftMask softMask, PostScriptReader reader, IRadFixedDocumentImportContext context)
        {
            // TransparencyGroup is dereferenced without a null check, so a soft mask without a G
            // entry fails here.
            softMask.Transparency = this.TransparencyGroup.ToFormSource(reader, context, new ResourceHolder(), null);

            // Enum.TryParse is case-sensitive and also accepts numeric strings; a name that
            // matches no SoftMaskSubType member leaves softMask.SubType at its current value
            // instead of throwing.
            SoftMaskSubType subType;
            if (Enum.TryParse(this.Subtype.Value, out subType))
            {
                softMask.SubType = subType;
            }

            // Type is optional, so MaskType is copied only when the dictionary has it.
            if (this.MaskType != null)
            {
                softMask.MaskType = this.MaskType.Value;
            }

            if (this.Background != null)
            {
                ColorSpaceObject colorSpace = null;

                // The component count decides the space: [0.5] gives gray, [1 0 0] gives RGB and
                // [0 0 0 1] gives CMYK; any other length, such as 2, leaves softMask.Background
                // unset.
                switch (this.Background.Count)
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
                    default:
                        break;
                }

                if (colorSpace != null)
                {
                    // The colour is resolved outside any content stream, so a standalone context
                    // with fresh resources and an empty content root is built just for this
                    // conversion.
                    PdfContentImportContext pdfContext = new PdfContentImportContext(context, new ResourceHolder(), new EmptyContentRoot());
                    ColorObjectBase color = colorSpace.GetColor(pdfContext, reader, this.Background);
                    softMask.Background = color.ToColor(reader, pdfContext);
                }
            }
        }

        internal void CopyPropertiesFrom(IPdfExportContext context, SoftMask softMask)
        {
            // The enum member name is written, which is the same text the import's Enum.TryParse
            // reads back.
            this.Subtype = new PdfName(softMask.SubType.ToString());

            // A new FormXObject is created on every export and filled from the model's
            // transparency source.
            this.TransparencyGroup = new FormXObject();
            this.TransparencyGroup.CopyPropertiesFrom(context, softMask.Transparency);

            if (softMask.MaskType != null)
            {
                this.MaskType = new PdfName(softMask.MaskType);
            }

            if (softMask.Background != null)
            {          
                ColorObjectBase color;

                // Only the three device spaces are supported; any other colour space name throws
                // InvalidOperationException, so export of the whole soft mask fails.
                switch (softMask.Background.ColorSpace.Name)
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
                PdfContentExportContext pdfContext = new PdfContentExportContext(context, new ResourceHolder(), new EmptyContentRoot());

                // The components are copied into the colour object and serialized as an array,
                // whose length lets import choose the matching colour space again.
                color.CopyPropertiesFrom(pdfContext, softMask.Background);
                this.Background = color.ToPdfArray();
            }
        }
    }
}
