namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Filters
{
    /// <summary>
    /// Represents a basic interface for PDF filters.
    /// </summary>
    public interface IPdfFilter
    {
        /// <summary>
        /// Encodes the specified input data using the implemented filter algorithm.
        /// </summary>
        /// <param name="encodedObject">The <see cref="PdfObject"/> being encoded.</param>
        /// <param name="inputData">The input data.</param>
        /// <returns>The encoded data.</returns>
        byte[] Encode(PdfObject encodedObject, byte[] inputData);

        /// <summary>
        /// Decodes the specified input data using the implemented filter algorithm.
        /// </summary>
        /// <param name="decodedObject">The <see cref="PdfObject"/> being decoded.</param>
        /// <param name="inputData">The input data.</param>
        /// <param name="decodeParameters">The decode parameters.</param>
        /// <returns>The decoded data.</returns>
        byte[] Decode(PdfObject decodedObject, byte[] inputData, DecodeParameters decodeParameters);

        /// <summary>
        /// The Name of the Filter as defined in PDF table 51.
        /// </summary>
        string Name { get; }
    }
}
