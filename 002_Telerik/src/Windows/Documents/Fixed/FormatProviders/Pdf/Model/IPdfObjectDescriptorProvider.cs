using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model
{
    /// <summary>
    /// Represents a provider for PdfObjectDescriptor.
    /// </summary>
    internal interface IPdfObjectDescriptorProvider
    {
        /// <summary>
        /// Gets the PdfObjectDescriptor for the specified object.
        /// </summary>
        /// <param name="pdfObject">The pdf object.</param>
        /// <returns>The descriptor object.</returns>
        PdfObjectDescriptor GetPdfObjectDescriptor(IPdfPrimitive pdfObject);

        /// <summary>
        /// Gets the PdfObjectDescriptor for the specified type using the runtime descriptors.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>The descriptor object.</returns>
        PdfObjectDescriptor GetPdfObjectDescriptor(Type type);

        /// <summary>
        /// Gets the PdfObjectDescriptor for the <typeparamref name="T"/> type using the runtime descriptors.
        /// </summary>
        /// <typeparam name="T">The type of the value.</typeparam>
        /// <returns>The descriptor object.</returns>
        PdfObjectDescriptor GetPdfObjectDescriptor<T>();
    }
}
