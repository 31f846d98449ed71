/*
 * Named sentinel values: a zero offset, and 0xFFFF for no required feature.
 */
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Utils
{
    internal static class TrueTypeConsts
    {
        internal const ushort NULL_OFFSET = 0;

        internal const ushort REQUIRED_FEATURE_NULL = 0xFFFF;
    }
}
