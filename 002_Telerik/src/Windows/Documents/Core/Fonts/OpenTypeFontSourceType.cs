/*
 * Kinds of font source data; Unknown comes first and so is the default.
 */
namespace Telerik.Windows.Documents.Core.Fonts
{
    internal enum OpenTypeFontSourceType
    {
        Unknown,
        TrueType,
        TrueTypeCollection,
        CFF
    }
}
