namespace Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding
{
    // For CIDFonts with CFF OpenType fonts only
    internal interface ICidToGidMap
    {
        /// <summary>
        /// The result is a ushort, so glyph ids above 65535 cannot be returned.
        /// </summary>
        ushort GetGlyphId(int charCode);
    }
}
