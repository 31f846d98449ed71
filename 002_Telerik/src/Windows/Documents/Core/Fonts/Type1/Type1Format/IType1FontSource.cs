/*
 * Adds glyph-name lookup by CID and width lookup by glyph name.
 */
namespace Telerik.Windows.Documents.Core.Fonts.Type1.Type1Format
{
    internal interface IType1FontSource : IFontSource
    {
        string GetGlyphName(ushort cid);

        bool TryGetAdvancedWidth(string glyphName, out ushort width);
    }
}
