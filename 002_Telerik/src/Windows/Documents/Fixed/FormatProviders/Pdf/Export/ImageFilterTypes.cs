namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export
{
    /// <summary>
    /// Represents image filter types.
    /// </summary>
    public enum ImageFilterTypes
    {
        /// <summary>
        /// Represents the default image filter type, which is determined depending on the compression quality.
        /// </summary>
        Default,

        /// <summary>
        /// Indicates that the image data is not compressed.
        /// </summary>
        None,

        /// <summary>
        /// Indicates that the image data is compressed using flate decode.
        /// </summary>
        FlateDecode,

        /// <summary>
        /// Indicates that the image data is compressed using Discrete Cosine Transform (DCT) introduced with the JPEG format.
        /// </summary>
        DCTDecode,
    }
}
