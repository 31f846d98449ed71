namespace Telerik.Windows.Documents.Core.Fonts.Type1.CFFFormat.Data
{
    /// <summary>
    /// Defines the <see cref="CFF"/> table encoding structure.
    /// </summary>
    internal interface IEncoding
    {
        /// <summary>
        /// Gets the glyph's name for a glyph code.
        /// </summary>
        /// <param name="file">The <see cref="CFF"/> file.</param>
        /// <param name="index">The character code.</param>
        /// <returns>The glyph name.</returns>
        string GetGlyphName(ICFFFontFile file, ushort index);
    }
}
