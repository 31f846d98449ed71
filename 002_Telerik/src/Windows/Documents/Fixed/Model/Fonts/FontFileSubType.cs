namespace Telerik.Windows.Documents.Fixed.Model.Fonts
{
    /// <summary>
    /// Specifies file format of the embedded font program
    /// </summary>
    internal enum FontFileSubType
    {
        /// <summary>
        /// Indicates that the stream contains a Type 1 font program defined by an
        /// Adobe's specification, and the FontFile stream dictionary entry is used
        /// </summary>
        Type1C,

        /// <summary>
        /// Indicates that the stream contains CIDFontType0 font program defined by an
        /// Adobe's specification, and the FontFile3 is used
        /// </summary>
        CIDFontType0C,

        /// <summary>
        /// Indicates that font FontFile3 is in a digital font format, based on OpenType. 
        /// </summary>
        OpenType
    }
}
