/*
 * Stores the glyph pairs of a format 0 kerning subtable in a dictionary keyed by left glyph, whose
 * values are dictionaries keyed by right glyph. A lookup is therefore two dictionary probes. The
 * searchRange, entrySelector and rangeShift values read from the font are not used for lookup;
 * they are only written back unchanged.
 */
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.TrueTypeTables
{
    internal class KerningSubTableFormat0 : KerningSubTable
    {
        private Dictionary<ushort, Dictionary<ushort, short>> values;

        private ushort searchRange;
        private ushort entrySelector;
        private ushort rangeShift;

        public KerningSubTableFormat0(OpenTypeFontSourceBase fontSource, KerningSubTableHeader header)
            : base(fontSource, header)
        {
        }

        /// <summary>
        /// Returns 0 when either glyph has no entry, so an unlisted pair contributes nothing when
        /// Kerning sums values.
        /// </summary>
        public override short GetValue(ushort leftGlyphIndex, ushort rightGlyphIndex)
        {
            Dictionary<ushort, short> pairs;
            if (!this.values.TryGetValue(leftGlyphIndex, out pairs))
            {
                return 0;
            }

            short value;
            if (!pairs.TryGetValue(rightGlyphIndex, out value))
            {
                return 0;
            }

            return value;
        }

        public override void Read(OpenTypeFontReader reader)
        {
            ushort nPairs = reader.ReadUShort();
            // nPairs is only a capacity hint, and an upper bound on the number of distinct left
            // glyphs.
            this.values = new Dictionary<ushort, Dictionary<ushort, short>>(nPairs);

            this.searchRange = reader.ReadUShort();
            this.entrySelector = reader.ReadUShort();
            this.rangeShift = reader.ReadUShort();

            for (int i = 0; i < nPairs; i++)
            {
                ushort leftGlyphIndex = reader.ReadUShort();
                ushort rightGlyphIndex = reader.ReadUShort();
                short value = reader.ReadShort();

                Dictionary<ushort, short> innerDict;
                if (!this.values.TryGetValue(leftGlyphIndex, out innerDict))
                {
                    innerDict = new Dictionary<ushort, short>();
                    this.values[leftGlyphIndex] = innerDict;
                }

                // If a pair appears twice, the indexer assignment keeps the last value.
                innerDict[rightGlyphIndex] = value;
            }
        }

        /// <summary>
        /// Writes the header as read, then a pair count recomputed from the dictionary, which is
        /// lower than the count read if duplicates were collapsed. Pairs are written grouped by
        /// left glyph, in dictionary enumeration order.
        /// </summary>
        public override void Write(FontWriter writer)
        {
            this.Header.Write(writer);

            ushort nPairs = (ushort)this.values.Sum(v => v.Value.Count);
            writer.WriteUShort(nPairs);
            writer.WriteUShort(this.searchRange);
            writer.WriteUShort(this.entrySelector);
            writer.WriteUShort(this.rangeShift);

            foreach (var pair in this.values)
            {
                foreach (var innerPair in pair.Value)
                {
                    ushort leftGlyphIndex = pair.Key;
                    writer.WriteUShort(leftGlyphIndex);

                    ushort rightGlyphIndex = innerPair.Key;
                    writer.WriteUShort(rightGlyphIndex);

                    short value = innerPair.Value;
                    writer.WriteShort(value);
                }
            }
        }
    }
}
