/*
 * Signature for reading one name table format, given the source, reader and record length.
 */
namespace Telerik.Windows.Documents.Core.Fonts.Utils
{
    internal delegate T ReadNameTableFormatDelegate<T>(OpenType.OpenTypeFontSourceBase fontSource, OpenType.OpenTypeFontReader reader, uint recordLength);
}
