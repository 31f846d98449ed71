/*
 * Holds one lookup record of two ushorts, a sequence index and a lookup list index, which are read
 * and written as four bytes in the same order.
 */
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    class SequenceLookup
    {
        /// <summary>
        /// The context subtables compare this with a glyph's coverage index.
        /// </summary>
        internal ushort SequenceIndex;

        /// <summary>
        /// Passed to GSub.GetLookup to fetch the lookup that is applied on a match.
        /// </summary>
        internal ushort LookupListIndex;

        public SequenceLookup()
        {
        }

        public void Read(OpenTypeFontReader reader)
        {
            this.SequenceIndex = reader.ReadUShort();
            this.LookupListIndex = reader.ReadUShort();
        }

        public void Write(FontWriter writer)
        {
            writer.WriteUShort(this.SequenceIndex);
            writer.WriteUShort(this.LookupListIndex);
        }
    }
}
