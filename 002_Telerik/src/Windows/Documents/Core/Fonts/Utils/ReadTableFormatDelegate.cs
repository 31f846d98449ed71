/*
 * Generic reader signature that produces a T from a font source, a reader and an initial length.
 */
namespace Telerik.Windows.Documents.Core.Fonts.Utils
{
    internal delegate T ReadTableFormatDelegate<T>(Telerik.Windows.Documents.Core.Fonts.OpenType.OpenTypeFontSourceBase fontSource, Telerik.Windows.Documents.Core.Fonts.OpenType.OpenTypeFontReader reader, uint initialLength);
}
