/*
 * Glyph positional forms; Undefined comes first and so is the default.
 */
namespace Telerik.Windows.Documents.Core.Fonts.Utils
{
    internal enum GlyphForm
    {
        Undefined,
        Initial,
        Medial,
        Isolated,
        Final
    }
}
