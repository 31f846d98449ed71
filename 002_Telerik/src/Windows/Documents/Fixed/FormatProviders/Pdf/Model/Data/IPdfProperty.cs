using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data
{
    /// <summary>
    /// Represent a pdf property.
    /// </summary>
    internal interface IPdfProperty
    {
        /// <summary>
        /// Gets a value indicating whether the property has value.
        /// </summary>
        bool HasValue { get; }

        /// <summary>
        /// Gets a value indicating whether this property has non default value.
        /// </summary>
        bool HasNonDefaultValue { get; }

        /// <summary>
        /// Gets the PDF property descriptor.
        /// </summary>
        PdfPropertyDescriptor Descriptor { get; }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="value">The value.</param>
        void SetValue(IPdfPrimitive value);

        /// <summary>
        /// Sets the value from postscript reader.
        /// </summary>
        /// <param name="reader">The postscript reader containing the value.</param>
        /// <param name="context">The context.</param>
        /// <param name="value">The value.</param>
        void SetValue(PostScriptReader reader, IPdfImportContext context, IPdfPrimitive value);

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <returns>The value.</returns>
        IPdfPrimitive GetValue();
    }
}
