namespace Telerik.Windows.Documents.Fixed.FormatProviders
{
    /// <summary>
    /// Defines the options for the PdfFormatProvider reading mode.
    /// </summary>
    public enum ReadingMode
    {
        /// <summary>
        /// Entire document is loaded as a whole.
        /// Random access is available immediately after the load operation completes.
        /// </summary>
        AllAtOnce,

        /// <summary>
        /// Pages and objects are loaded on demand.
        /// </summary>
        OnDemand
    }
}
