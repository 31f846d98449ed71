namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Encryption
{
    /// <summary>
    /// Defines which printing actions are allowed.
    /// </summary>
    public enum PrintingPermissionType
    {
        /// <summary>
        /// There is no printing permission.
        /// </summary>
        None,
 
        /// <summary>
        /// Low resolution printing. A higher resolution will lower the quality of the printed document.
        /// </summary>
        LowResolution,

        /// <summary>
        /// Printing to a representation from which a faithful digital copy of the PDF content could be generated.
        /// </summary>
        HighResolution
    }
}
