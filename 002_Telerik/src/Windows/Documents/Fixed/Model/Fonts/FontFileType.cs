namespace Telerik.Windows.Documents.Fixed.Model.Fonts
{
    /// <summary>
    /// Specifies the embedded font program type (the PFB, TTF or OpenType font file)
    /// </summary>
    internal enum FontFileType
    {
        /// <summary>
        /// Represents the Type 1 font program defined by Type1-PFB fondts 
        /// </summary>
        FontFile,

        /// <summary>
        ///  Represents the TrueType font program defined by TrueType fonts
        /// </summary>
        FontFile2,

        /// <summary>
        /// Font program for font types other than Type 1 or TrueType (defined by CIDFontType0, CIDFontType2, CFF-formatted OpenType Type1-PFB, TrueType and OTF fonts)
        /// </summary>
        FontFile3
    }
}
