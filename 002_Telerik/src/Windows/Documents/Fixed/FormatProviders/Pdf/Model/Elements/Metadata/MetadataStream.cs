/*
 * Builds the bytes of a PDF stream object that holds an XMP metadata packet. GetData writes four
 * parts, in order, through one XmpWriter into a MemoryStream: the xpacket header, the root element
 * built from the subclass's Descriptions, a whitespace padding block, and the xpacket trailer. The
 * bytes are read only after the writer's using block has ended. Subclasses supply only the
 * descriptions to write.
 */
using System.IO;

using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Structure;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata
{
    internal abstract class MetadataStream : PdfStreamObjectBase
    {
        public abstract System.Collections.Generic.IEnumerable<DescriptionElement> Descriptions { get; }

        /// <summary>
        /// The metadata data is never marked for encryption, whatever the document's other
        /// settings.
        /// </summary>
        public override bool ShouldEncryptData
        {
            get { return false; }
        }

        protected override PdfArray GetExportFilters(IPdfExportContext context)
        {
            // Stream filters from the base class are used only when no compliance level is set;
            // any other level returns null in their place.
            if (context.Settings.ComplianceLevel == PdfComplianceLevel.None)
            {
                return base.GetExportFilters(context);
            }

            return null;
        }

        protected override byte[] GetData(IPdfExportContext context)
        {
            byte[] bytes;

            using (var stream = new MemoryStream())
            {
                using (IXmpWriter writer = new XmpWriter(stream))
                {
                    var header = new HeaderElement();
                    header.Write(writer);

                    var root = new XmpMetaElement(this.Descriptions);
                    root.Write(writer);

                    var padding = new PaddingElement();
                    padding.Write(writer);

                    var trailer = new TrailerElement();
                    trailer.Write(writer);
                }

                bytes = stream.ReadAllBytes();
            }
            return bytes;
        }
    }
}
