namespace Telerik.Windows.Documents.Fixed.Model.Fonts
{
    /// <summary>
    /// Specifies the PdfDocument font type
    /// </summary>
    internal enum FontType
    {
        /// <summary>
        /// Represents Type1 font
        /// </summary>
        Type1,

        /// <summary>
        /// Represents to one of the 14 fonts that are guaranteed to be supported in all PDF readers.
        /// </summary>
        Standard,

        /// <summary>
        /// TrueType
        /// </summary>
        TrueType,

        /// <summary>
        /// CIDFontType0
        /// </summary>
        CidType0Font,

        /// <summary>
        /// CIDFontType2
        /// </summary>
        CidType2Font,

        /// <summary>
        /// Type3
        /// </summary>
        Type3,
    }
}
