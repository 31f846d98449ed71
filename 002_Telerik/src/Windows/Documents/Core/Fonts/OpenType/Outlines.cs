/*
 * Distinguishes two font outline kinds: TrueType and OpenType.
 */
namespace Telerik.Windows.Documents.Core.Fonts.OpenType
{
    internal enum Outlines
    {
        TrueType,
        OpenType
    }
}
