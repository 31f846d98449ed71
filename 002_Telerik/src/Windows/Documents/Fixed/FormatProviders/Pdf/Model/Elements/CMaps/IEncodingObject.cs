using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.CMaps
{
    /// <summary>
    /// Represents a PdfObject that is part of a CMap.
    /// </summary>
    internal interface IEncodingObject : IPdfPrimitive, IInstanceIdOwner, IPdfSharedObject
    {
        /// <summary>
        /// Gets the encoding.
        /// </summary>
        ICMapEncoding Encoding { get; }
    }
}
