namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export
{
    /// <summary>
    /// Represents the available encryption types.
    /// </summary>
    public enum EncryptionType
    {
        /// <summary>
        /// Represents the RC4 encryption type.
        /// </summary>
        RC4,

        /// <summary>
        /// Represents the AES256 encryption type.
        /// </summary>
        AES256
    }
}
