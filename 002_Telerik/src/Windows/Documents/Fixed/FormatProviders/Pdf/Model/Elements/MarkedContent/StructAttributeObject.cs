/*
 * Maps one PDF structure attribute dictionary to and from a StructureElementAttributes model. The
 * constructor registers five entries: the owner O as a reference property, and BBox, Placement,
 * SpaceAfter and TextAlign as direct properties. The typed accessors read and write through those
 * holders. On export, CopyPropertiesFrom fills the entries from the model and converts each value
 * to its PDF type. On import, CopyPropertiesTo does the reverse and copies only the entries that
 * are present.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent
{
    using System.Windows;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
    using Telerik.Windows.Documents.Fixed.Model;

    internal class StructAttributeObject : PdfObject
    {
        private const string OwnerName = "O";
        private const string BBoxName = "BBox";
        private const string PlacementName = "Placement";
        private const string SpaceAfterName = "SpaceAfter";
        private const string TextAlignName = "TextAlign";

        /// <summary>
        /// Owner is the only holder registered as a reference property; the other four are
        /// registered as direct properties.
        /// </summary>
        private readonly ReferenceLoadOnDemandProperty<PdfName> owner;
        private readonly DirectLoadOnDemandProperty<PdfArray> boundingBox;
        private readonly DirectLoadOnDemandProperty<PdfName> placement;
        private readonly DirectLoadOnDemandProperty<PdfReal> spaceAfter;
        private readonly DirectLoadOnDemandProperty<PdfName> textAlign;

        public StructAttributeObject()
        {
            this.owner = this.RegisterReferenceProperty<PdfName>(new PdfPropertyDescriptor(OwnerName, true));
            this.boundingBox = this.RegisterDirectProperty<PdfArray>(new PdfPropertyDescriptor(BBoxName, true));
            this.placement = this.RegisterDirectProperty<PdfName>(new PdfPropertyDescriptor(PlacementName, true));
            this.spaceAfter = this.RegisterDirectProperty<PdfReal>(new PdfPropertyDescriptor(SpaceAfterName, false));
            this.textAlign = this.RegisterDirectProperty<PdfName>(new PdfPropertyDescriptor(TextAlignName, false));
        }

        /// <summary>
        /// Reports this object as a structure attribute element to any code that branches on
        /// PdfElementType.
        /// </summary>
        public override PdfElementType Type
        {
            get
            {
                return PdfElementType.StructAttribute;
            }
        }

        public PdfName Owner
        {
            get
            {
                return this.owner.GetValue(true);
            }

            set
            {
                this.owner.SetValue(value);
            }
        }

        public PdfArray BoundingBox
        {
            get
            {
                return this.boundingBox.GetValue(true);
            }

            set
            {
                this.boundingBox.SetValue(value);
            }
        }

        public PdfName Placement
        {
            get
            {
                return this.placement.GetValue(true);
            }

            set
            {
                this.placement.SetValue(value);
            }
        }

        public PdfReal SpaceAfter
        {
            get
            {
                return this.spaceAfter.GetValue(true);
            }

            set
            {
                this.spaceAfter.SetValue(value);
            }
        }

        public PdfName TextAlign
        {
            get
            {
                return this.textAlign.GetValue(true);
            }

            set
            {
                this.textAlign.SetValue(value);
            }
        }

        /// <summary>
        /// Copies each model value that is set. A null BoundingBox, Placement, Owner or TextAlign
        /// leaves the matching dictionary entry unset instead of writing an empty value.
        /// </summary>
        internal void CopyPropertiesFrom(StructureElementAttributes attributes)
        {
            if (attributes.BoundingBox != null)
            {
                // The model's BoundingBox is nullable here, so .Value unwraps the Rect before it
                // is converted to a PDF array.
                this.BoundingBox = attributes.BoundingBox.Value.ToPdfArray();
            }

            if (attributes.Placement != null)
            {
                this.Placement = attributes.Placement.ToPdfName();
            }

            // Only positive values are written. A SpaceAfter of 0 or -2 leaves the entry unset,
            // while 6 becomes a PdfReal of 6.
            if (attributes.SpaceAfter > 0)
            {
                this.SpaceAfter = attributes.SpaceAfter.ToPdfReal();
            }

            if (attributes.Owner != null)
            {
                this.Owner = attributes.Owner.ToPdfName();
            }

            if (attributes.TextAlign != null)
            {
                this.TextAlign = attributes.TextAlign.ToPdfName();
            }
        }

        /// <summary>
        /// This is the import counterpart of CopyPropertiesFrom. Each getter that returns non-null
        /// overwrites the matching model field, and a missing entry leaves that field as it was.
        /// </summary>
        internal void CopyPropertiesTo(PostScriptReader reader, StructureElementsImportContext context, StructureElementAttributes attributes)
        {
            if (this.BoundingBox != null)
            {
                // The array is turned into a Rect, with the reader and the import context's Owner
                // passed along for the conversion.
                Rect convertedValue = this.BoundingBox.ToRect(reader, context.Owner);
                attributes.BoundingBox = convertedValue;
            }

            if (this.Placement != null)
            {
                attributes.Placement = this.Placement.ToString();
            }

            // Unlike export, any SpaceAfter that is present is copied, including 0 or a negative
            // value. Such values survive import but would not be written back on export.
            if (this.SpaceAfter != null)
            {
                attributes.SpaceAfter = this.SpaceAfter.ToReal();
            }

            if (this.Owner != null)
            {
                // Owner takes the name's Value, while Placement and TextAlign are converted with
                // ToString.
                attributes.Owner = this.Owner.Value;
            }

            if (this.TextAlign != null)
            {
                attributes.TextAlign = this.TextAlign.ToString();
            }
        }
    }
}
