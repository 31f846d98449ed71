/*
 * Holds a coverage range record: glyph IDs Start through End map to consecutive coverage indices
 * beginning at StartCoverageIndex. The properties are set only by Read, and Write uses the same
 * order.
 */
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils
{
    internal class RangeRecord
    {
        public ushort Start { get; private set; }

        public ushort End { get; private set; }

        public ushort StartCoverageIndex { get; private set; }

        /// <summary>
        /// For example, Start 10, StartCoverageIndex 4 and glyph 13 give 4 + 13 - 10 = 7. There is
        /// no range check, and the sum is a uint, so a glyph below Start wraps: glyph 5 in the same
        /// record gives 4294967295. The caller must check that Start &lt;= glyph &lt;= End.
        /// </summary>
        public uint GetCoverageIndex(uint glyphIndex)
        {
            return this.StartCoverageIndex + glyphIndex - this.Start;
        }

        /// <remarks>
        /// Type RangeRecord
        /// </remarks>
        public void Read(OpenTypeFontReader reader)
        {
            this.Start = reader.ReadUShort();
            this.End = reader.ReadUShort();
            this.StartCoverageIndex = reader.ReadUShort();
        }

        internal void Write(FontWriter writer)
        {
            writer.WriteUShort(this.Start);
            writer.WriteUShort(this.End);
            writer.WriteUShort(this.StartCoverageIndex);
        }
    }
}
