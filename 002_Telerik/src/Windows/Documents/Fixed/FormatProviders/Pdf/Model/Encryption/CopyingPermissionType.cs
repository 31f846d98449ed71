namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Encryption
{
    /// <summary>
    /// Defines which copying actions is allowed.
    /// </summary>
    public enum CopyingPermissionType
    {
        /// <summary>
        /// There is no copying permission.
        /// </summary>
        None,

        /// <summary>
        /// Copying is allowed.
        /// </summary>
        Copying,

        /// <summary>
        /// Extracting text and graphics (in support of accessibility to users with disabilities or for other purposes).
        /// </summary>
        TextAccess
    }
}
