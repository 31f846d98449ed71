/*
 * Holds the byte offset of each glyph's outline data, reading and writing every entry in one width
 * chosen by the head table's IndexToLocFormat: 16-bit values stored halved, or 32-bit values
 * stored as is. GetOffset reports glyphs with zero-length data as -1. GetGlyphLength measures from
 * a glyph's offset to the next larger offset, reading raw entries through GetOffsetInternal, which
 * skips the zero-length check.
 */
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.TrueTypeOutlines
{
    internal class IndexToLocation : TrueTypeTableBase
    {
        /// <summary>
        /// Read sizes this to GlyphCount + 1 so the last entry marks where the final glyph ends;
        /// the one-argument constructor instead sizes it to NumGlyphs.
        /// </summary>
        private uint[] offsets;
        private readonly bool shortOffset;

        public IndexToLocation(OpenTypeFontSourceBase fontSource)
            : this(fontSource, new uint[fontSource.MaxP.NumGlyphs])
        {
        }

        public IndexToLocation(OpenTypeFontSourceBase fontSource, uint[] glyphOffsets)
            : base(fontSource)
        {
            this.offsets = glyphOffsets;
            // Format 0 selects 16-bit offsets; any other value selects 32-bit offsets.
            this.shortOffset = this.FontSource.Head.IndexToLocFormat == 0;
        }

        public bool ShortOffset
        {
            get
            {
                return this.shortOffset;
            }
        }

        public override uint Tag
        {
            get
            {
                return Tags.LOCA_TABLE;
            }
        }

        /// <summary>
        /// Returns -1 when no offsets are loaded, the index is past the array, or the next entry
        /// equals this one. With offsets {0, 40, 40, 90}, index 1 gives -1 and index 2 gives 40.
        /// </summary>
        public long GetOffset(ushort index)
        {
            if (this.offsets == null || this.IsIndexOutOfRange(index) || this.AreConsecutiveOffsetsEqual(index))
            {
                return -1;
            }

            return this.offsets[index];
        }

        /// <summary>
        /// Skips following entries equal to this glyph's offset, then subtracts. With offsets {0,
        /// 40, 40, 90}, glyph 0 gives 40 - 0 = 40.
        /// </summary>
        public int GetGlyphLength(ushort glyphID)
        {
            long offset = this.GetOffset(glyphID);

            ushort nextGlypohID = (ushort)(glyphID + 1);
            long nextOffset = this.GetOffsetInternal(nextGlypohID);
            // Stops once an entry differs, or when GetOffsetInternal returns -1 past the end of
            // the array.
            while (offset != -1 && offset == nextOffset)
            {
                nextGlypohID = (ushort)(nextGlypohID + 1);
                nextOffset = this.GetOffsetInternal(nextGlypohID);
            }

            int length = (int)(nextOffset - offset);

            return length;
        }

        public override void Read(OpenTypeFontReader reader)
        {
            this.offsets = new uint[this.FontSource.GlyphCount + 1];

            for (int i = 0; i < this.offsets.Length; i++)
            {
                // The width is fixed in the constructor, so every entry in the table uses the same
                // one.
                if (this.ShortOffset)
                {
                    this.offsets[i] = 2u * reader.ReadUShort();  // short offsets are stored divided by 2
                }
                else
                {
                    this.offsets[i] = reader.ReadULong();
                }
            }
        }

        /// <summary>
        /// Writes in the width given by ShortOffset. In the short form, integer division drops the
        /// low bit of an odd offset.
        /// </summary>
        public override void Write(FontWriter writer)
        {
            for (int i = 0; i < this.offsets.Length; i++)
            {
                if (this.ShortOffset)
                {
                    // short format stores offset / 2
                    writer.WriteUShort((ushort)(this.offsets[i] / 2));
                }
                else
                {
                    writer.WriteULong(this.offsets[i]);
                }
            }
        }

        /// <summary>
        /// Like GetOffset, but without the equal-neighbour check. It returns -1 only when nothing
        /// is loaded or the index is out of range.
        /// </summary>
        private long GetOffsetInternal(ushort index)
        {
            if (this.offsets == null || this.IsIndexOutOfRange(index))
            {
                return -1;
            }

            return this.offsets[index];
        }

        /// <summary>
        /// Always false for the last entry, because no entry follows it.
        /// </summary>
        private bool AreConsecutiveOffsetsEqual(ushort index)
        {
            bool result = (index < this.offsets.Length - 1 && this.offsets[index + 1] == this.offsets[index]);
            return result;
        }

        private bool IsIndexOutOfRange(ushort index)
        {
            bool result = index >= this.offsets.Length;
            return result;
        }
    }
}
