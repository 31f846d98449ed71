using Telerik.Windows.Documents.Core.Fonts.Glyphs;
using Telerik.Windows.Documents.Core.Fonts.Type1.Encoding;

namespace Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings
{
    /// <summary>
    /// Builds an type1 char from char string.
    /// </summary>
    internal interface IBuildChar
    {
        /// <summary>
        /// Width is nullable, so callers must handle a char string that sets none.
        /// </summary>
        int? Width { get; }

        GlyphOutlinesCollection GlyphOutlines { get; }

        /// <summary>
        /// Clear resets the builder so it can execute another char string.
        /// </summary>
        void Clear();

        void Execute(byte[] data, ByteEncodingCollection byteEncodingCollection);
    }
}
