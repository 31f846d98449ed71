namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Encryption
{
    /// <summary>
    /// All the crypt filter methods. 
    /// </summary>
    enum CryptFilterMethod
    {
        /// <summary>
        /// Member names follow the PDF crypt filter method names, so keep their spelling.
        /// </summary>
        None,
        V2,
        AESV2,

        /// <summary>
        /// The AESV3.
        /// Since PDF 1.7 (ISO 32000-1) Extension Level 3 (Adobe).
        /// </summary>
        AESV3
    }
}
