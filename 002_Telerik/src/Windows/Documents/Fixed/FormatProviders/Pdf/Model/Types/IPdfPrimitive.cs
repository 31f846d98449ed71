/*
 * The common contract of PDF primitives: an element kind, an export kind, a descriptor provider
 * and the ability to write itself.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.Model.Common;
using System;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types
{
    /// <summary>
    /// This is base interface for all PDF primitives.
    /// </summary>
    interface IPdfPrimitive : IInstanceIdOwner, IPdfSharedObject
    {
        /// <summary>
        /// The element kind this primitive actually is.
        /// </summary>
        PdfElementType Type { get; }

        /// <summary>
        /// The element kind used when the primitive is written out, which can differ from Type.
        /// </summary>
        PdfElementType ExportAs { get; }

        IPdfObjectDescriptorProvider PdfObjectDescriptorProvider { get; }

        /// <summary>
        /// Writes the primitive through the writer, using the export context.
        /// </summary>
        void Write(PdfWriter writer, IPdfExportContext context);
    }
}
