namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export
{
    /// <summary>
    /// Represents stream filter types.
    /// </summary>
    public enum StreamFilterTypes
    {
        /// <summary>
        /// Indicates that the stream data is not compressed.
        /// </summary>
        None,

        /// <summary>
        /// Indicates that the stream data is compressed using flate decode.
        /// </summary>
        FlateDecode,
    }
}
