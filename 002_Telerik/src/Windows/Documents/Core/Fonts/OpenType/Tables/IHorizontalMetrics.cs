/*
 * Table returning a glyph's advance width as an unsigned 16-bit value.
 */
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    internal interface IHorizontalMetrics : ITrueTypeTable
    {
        ushort GetAdvancedWidth(int glyphID);
    }
}
