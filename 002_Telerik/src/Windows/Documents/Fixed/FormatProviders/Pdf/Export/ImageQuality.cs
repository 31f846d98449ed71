namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export
{
    /// <summary>
    /// Represents the PDF image quality.
    /// </summary>
    public enum ImageQuality
    {
        /// <summary>
        /// The high PDF image quality which produces the bigger output.
        /// </summary>
        High = 100,

        /// <summary>
        /// The medium PDF image quality.
        /// </summary>
        Medium = 50,

        /// <summary>
        /// The low PDF image quality which produces the smaller output.
        /// </summary>
        Low = 10,
    }
}
