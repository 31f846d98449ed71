/*
 * Supplies subroutine bytes by index, local or global, and glyph data by glyph name.
 */
namespace Telerik.Windows.Documents.Core.Fonts.Type1.Data
{
    internal interface IBuildCharHolder
    {
        byte[] GetSubr(int index);

        byte[] GetGlobalSubr(int index);

        bool TryGetGlyphData(string glyphName, out GlyphData data);
    }
}
