namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export
{
    /// <summary>
    /// Represents PDF document compliance level.
    /// </summary>
    public enum PdfComplianceLevel
    {
        /// <summary>
        /// Represents a document that does not conform containing any special extensions.
        /// </summary>
        None,

        /// <summary>
        /// Represents documents with PDF/A-1b level of compliance.
        /// </summary>
        PdfA1B,

        /// <summary>
        /// Represents documents with PDF/A-2b level of compliance.
        /// </summary>
        PdfA2B,

        /// <summary>
        /// Represents documents with PDF/A-2u level of compliance.
        /// </summary>
        PdfA2U,

        /// <summary>
        /// Represents documents with PDF/A-3b level of compliance.
        /// </summary>
        PdfA3B,

        /// <summary>
        /// Represents documents with PDF/A-3u level of compliance.
        /// </summary>
        PdfA3U
    }
}
