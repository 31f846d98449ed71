/*
 * Combines a UTF-16 surrogate pair into one code point. The first argument is treated as the high
 * surrogate and the second as the low, each offset from the start of its range.
 */
using Telerik.Windows.Documents.Core.Fonts.Utils;

namespace Telerik.Windows.Documents.Fixed.Model.Fonts
{
    internal static class SurrogateCharactersHelper
    {
        private static readonly Range highSurrogateRange = new Range(0xD800, 0xDBFF);
        private static readonly Range lowSurrogateRange = new Range(0xDC00, 0xDFFF);

        internal static uint GetUnicode(uint first, uint second)
        {
            uint highSurrogate = first;
            uint lowSurrogate = second;
            // For example, 0xD83D and 0xDE00 give 0x10000 + 0x3D * 0x400 + 0x200 = 0x1F600.
            uint unicode = (uint)(0x10000 + (highSurrogate - highSurrogateRange.RangeStart) * 0x400 + (lowSurrogate - lowSurrogateRange.RangeStart));
            return unicode;
        }
}
}
