/*
 * Reads and writes several OpenType character-to-glyph subtable formats, coverage tables, GSUB
 * subtable factories, the feature list and the GPOS table, each mirroring a binary layout through
 * an OpenTypeFontReader and a FontWriter. Each cmap format class starts reading after the two-byte
 * format field has already been consumed. It writes in two calls: WriteVersion emits the format
 * number, and WriteData emits the body in the order Read consumed it. Formats 8 and 13 answer
 * glyph lookups by scanning their groups, while formats 2 and 14 keep their data only so it can be
 * written back and report no mappings. Coverage tables map a glyph to its index by binary search.
 * FeatureList reads its records eagerly but loads each feature lazily from its offset the first
 * time it is asked for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Features;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Features;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils;
using Telerik.Windows.Documents.Core.Patterns.Visitor;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Documents.Fixed.Fonts.OpenType;
using Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    #region CMap

    /// <summary>
    /// Format 13 subtable, in which every character code inside a group maps to the same single
    /// glyph rather than to a run of glyphs.
    /// </summary>
    class CMapFormat13Table : CMapTable
    {
        const int TableFormatNumber = 13;
        const int Reserved = 0x0000;


        /// <summary>
        /// Set at the end of Read from the first stored group's start code, keeping only its low 16
        /// bits.
        /// </summary>
        ushort firstCode;
        public override ushort FirstCode
        {
            get
            {
                return this.firstCode;
            }
        }

        List<ConstantMapGroup> groups;
        uint length;
        uint language;

        /// <summary>
        /// Scans the groups in stored order and uses the first one whose inclusive range contains
        /// charCode; every code in that range yields the group's one glyph. Example: with a single
        /// group 0x20..0x7E mapped to glyph 3, charCode 0x41 returns true with glyph 3, and 0x7F
        /// returns false with glyph 0.
        /// </summary>
        public override bool TryGetGlyphId(uint charCode, out ushort glyphId)
        {
            ConstantMapGroup group = this.groups.FirstOrDefault(s =>
                                            {
                                                return s.StartCharCode <= charCode && charCode <= s.EndCharCode;
                                            });

            if (group != null)
            {
                long diff = charCode - group.StartCharCode;

                glyphId = (ushort)group.GlyphID;

                return true;
            }
            else
            {
                glyphId = 0;
                return false;
            }
        }

        /// <summary>
        /// Reverse lookup is not supported for this format, so it always reports failure with
        /// charId 0.
        /// </summary>
        public override bool TryGetCharId(ushort glyphId, out uint charId)
        {
            charId = 0;
            return false;
        }

        public override void Read(OpenTypeFontReader reader)
        {
            // Consumed only to advance the stream; WriteData writes the Reserved constant in its
            // place.
            ushort reserved = reader.ReadUShort();

            this.length = reader.ReadULong();
            this.language = reader.ReadULong();
            uint numGroups = reader.ReadULong();

            this.groups = new List<ConstantMapGroup>();
            // Each group is 12 bytes: a 32-bit start code, a 32-bit end code and a 32-bit glyph
            // id.
            for (uint i = 0; i < numGroups; i++)
            {
                uint startCharCode = reader.ReadULong();
                uint endCharCode = reader.ReadULong();
                uint glyphID = reader.ReadULong();

                ConstantMapGroup group = new ConstantMapGroup(startCharCode, endCharCode, glyphID);

                this.groups.Add(group);
            }

            // Uses the start code of the first group as stored, not the smallest start code, and
            // the cast keeps only its low 16 bits.
            this.firstCode = (ushort)this.groups.FirstOrDefault().StartCharCode;
        }

        public override void WriteVersion(FontWriter writer)
        {
            writer.WriteUShort(TableFormatNumber);
        }

        /// <summary>
        /// Writes the body in the same order Read consumed it. length is the value stored by Read
        /// and is not recomputed from the current group count.
        /// </summary>
        public override void WriteData(FontWriter writer)
        {
            writer.WriteUShort(CMapFormat13Table.Reserved);
            writer.WriteULong(length);
            writer.WriteULong(language);

            // The group count precedes the groups as a 32-bit value, matching numGroups in Read.
            uint subTablesCount = (uint)groups.Count;
            writer.WriteULong(subTablesCount);
            for (int i = 0; i < subTablesCount; i++)
            {
                ConstantMapGroup group = this.groups[i];
                writer.WriteULong(group.StartCharCode);
                writer.WriteULong(group.EndCharCode);
                writer.WriteULong(group.GlyphID);
            }
        }
    }

    /// <summary>
    /// Format 14 subtable of variation selector records with their default ranges and non-default
    /// mappings, held for writing back; it answers no lookups in either direction.
    /// </summary>
    class CMapFormat14Table : CMapTable
    {
        const int TableFormatNumber = 14;

        public override ushort FirstCode
        {
            get
            {
                // UVS don't have charcode
                return 0;
            }
        }

        List<VariationSelector> sequentialMapGroup;
        /// <summary>
        /// Stored as read and written back unchanged by WriteData.
        /// </summary>
        uint length;

        public override bool TryGetGlyphId(uint charCode, out ushort glyphId)
        {
            glyphId = 0;
            return false;
        }

        public override bool TryGetCharId(ushort glyphId, out uint charId)
        {
            charId = 0;
            return false;
        }

        /// <summary>
        /// Reads in two passes: first the fixed-size selector records, then, for each selector, a
        /// seek to its default block and to its non-default block. Both offsets are relative to the
        /// start of the subtable, which is why startPosition backs up over the two-byte format
        /// field already read. An offset of 0 marks an absent block, which is skipped. The reader
        /// is left at the end of the last block it read.
        /// </summary>
        public override void Read(OpenTypeFontReader reader)
        {
            long startPosition = reader.Position - 2;  // Reduce format

            this.length = reader.ReadULong();
            uint numVarSelectorRecords = reader.ReadULong();

            this.sequentialMapGroup = new List<VariationSelector>();
            for (uint i = 0; i < numVarSelectorRecords; i++)
            {
                // Each selector record is 11 bytes: a 24-bit selector followed by two 32-bit
                // offsets.
                uint varSelector = reader.ReadU24();
                uint defaultUVSOffset = reader.ReadULong();
                uint nonDefaultUVSOffset = reader.ReadULong();

                VariationSelector group = new VariationSelector(varSelector, defaultUVSOffset, nonDefaultUVSOffset);

                this.sequentialMapGroup.Add(group);
            }

            for (int i = 0; i < this.sequentialMapGroup.Count; i++)
            {
                VariationSelector selector = sequentialMapGroup[i];

                // Example: with startPosition 1000 and DefaultUVSOffset 40, the reader seeks to
                // 1040, where a 32-bit range count is followed by 4-byte ranges.
                if (selector.DefaultUVSOffset > 0)
                {
                    reader.Seek(startPosition + selector.DefaultUVSOffset, System.IO.SeekOrigin.Begin);
                    uint numUnicodeValueRanges = reader.ReadULong();
                    for (uint j = 0; j < numUnicodeValueRanges; j++)
                    {
                        uint startUnicodeValue = reader.ReadU24();
                        // Each range is a 24-bit start value plus a one-byte count of additional
                        // values, read here as a signed byte.
                        sbyte additionalCount = reader.ReadChar();

                        UnicodeRangeRecord range = new UnicodeRangeRecord(startUnicodeValue, additionalCount);
                        selector.Ranges.Add(range);
                    }
                }

                if (selector.NonDefaultUVSOffset > 0)
                {
                    reader.Seek(startPosition + selector.NonDefaultUVSOffset, System.IO.SeekOrigin.Begin);
                    // Each mapping is 5 bytes: a 24-bit Unicode value and a 16-bit glyph id.
                    uint numUVSMappings = reader.ReadULong();
                    for (uint j = 0; j < numUVSMappings; j++)
                    {
                        uint unicodeValue = reader.ReadU24();
                        ushort glyphID = reader.ReadUShort();

                        UvsMappingRecord mapping = new UvsMappingRecord(unicodeValue, glyphID);
                        selector.UvsMappings.Add(mapping);
                    }
                }
            }
        }

        public override void WriteVersion(FontWriter writer)
        {
            writer.WriteUShort(TableFormatNumber);
        }

        /// <summary>
        /// Writes the selector records first, then, in selector order, each present default block
        /// and non-default block back to back. The offsets are written as they were read and are
        /// not recomputed from where the blocks land in the output.
        /// </summary>
        public override void WriteData(FontWriter writer)
        {
            writer.WriteULong(this.length);

            uint subTablesCount = (uint)this.sequentialMapGroup.Count;
            writer.WriteULong(subTablesCount);
            for (int i = 0; i < subTablesCount; i++)
            {
                VariationSelector selector = this.sequentialMapGroup[i];
                writer.WriteU24(selector.VarSelector);
                writer.WriteULong(selector.DefaultUVSOffset);
                writer.WriteULong(selector.NonDefaultUVSOffset);
            }

            for (int i = 0; i < this.sequentialMapGroup.Count; i++)
            {
                VariationSelector selector = this.sequentialMapGroup[i];

                // A block is emitted only when its stored offset is nonzero, the same test Read
                // used, so a block appears in the output only if it was present in the input.
                if (selector.DefaultUVSOffset > 0)
                {
                    uint numUnicodeValueRanges = (uint)selector.Ranges.Count;
                    writer.WriteULong(numUnicodeValueRanges);
                    for (int j = 0; j < numUnicodeValueRanges; j++)
                    {
                        UnicodeRangeRecord range = selector.Ranges[j];
                        writer.WriteU24(range.StartUnicodeValue);
                        writer.WriteChar(range.AdditionalCount);
                    }
                }

                if (selector.NonDefaultUVSOffset > 0)
                {
                    uint numUVSMappings = (uint)selector.UvsMappings.Count;
                    writer.WriteULong(numUVSMappings);
                    for (int j = 0; j < numUVSMappings; j++)
                    {
                        UvsMappingRecord mapping = selector.UvsMappings[j];
                        writer.WriteU24(mapping.UnicodeValue);
                        writer.WriteUShort(mapping.GlyphID);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Format 2 subtable held as opaque bytes. It reports no mappings and a FirstCode of 0, and
    /// overrides the reading, writing and both lookups of its format 0 base class.
    /// </summary>
    class CMapFormat2Table : CMapFormat0Table
    {
        const int TableFormatNumber = 2;


        byte[] tableData;

        public override ushort FirstCode
        {
            get
            {
                // Skip this
                return 0;
            }
        }

        /// <summary>
        /// Copies exactly CMapTable.HeaderSize bytes, starting just after the format field, into
        /// tableData; WriteData emits those same bytes after the format number.
        /// </summary>
        public override void Read(OpenTypeFontReader reader)
        {
            this.tableData = new byte[CMapTable.HeaderSize];
            reader.Read(tableData, CMapTable.HeaderSize);
        }

        public override bool TryGetCharId(ushort glyphId, out uint charId)
        {
            charId = 0;
            return false;
        }

        public override bool TryGetGlyphId(uint charCode, out ushort glyphId)
        {
            glyphId = 0;
            return false;
        }

        public override void WriteVersion(FontWriter writer)
        {
            writer.WriteUShort(TableFormatNumber);
        }

        public override void WriteData(FontWriter writer)
        {
            writer.Write(this.tableData);
        }
    }


    /// <summary>
    /// Format 8 subtable: groups of 32-bit character codes, each mapping a contiguous code range
    /// onto consecutive glyph ids, preceded by an 8192-byte is32 array.
    /// </summary>
    class CMapFormat8Table : CMapTable
    {
        const int TableFormatNumber = 8;

        const int EightKBytes = 8192;
        const int Reserved = 0x0000;


        uint length;
        uint language;
        byte[] is32;
        List<SequentialMapGroup> groups;
        ushort firstCode;

        public override ushort FirstCode
        {
            get
            {
                return firstCode;
            }
        }


        public override void Read(OpenTypeFontReader reader)
        {
            // Consumed only to advance the stream; WriteData writes the Reserved constant in its
            // place.
            ushort reserved = reader.ReadUShort();

            this.length = reader.ReadULong();
            this.language = reader.ReadULong();
            // The is32 bytes are read one at a time and kept as-is; lookups never consult them,
            // and they are only written back.
            this.is32 = new byte[CMapFormat8Table.EightKBytes];
            for (int i = 0; i < CMapFormat8Table.EightKBytes; i++)
            {
                is32[i] = reader.Read();
            }
            uint numGroups = reader.ReadULong();
            this.groups = new List<SequentialMapGroup>();

            for (uint i = 0; i < numGroups; i++)
            {
                uint startCharCode = reader.ReadULong();
                uint endCharCode = reader.ReadULong();
                uint startGlyphID = reader.ReadULong();

                SequentialMapGroup group = new SequentialMapGroup(startCharCode, endCharCode, startGlyphID);

                this.groups.Add(group);
            }

            // Uses the start code of the first group as stored, and the cast keeps only its low 16
            // bits.
            this.firstCode = (ushort)this.groups.FirstOrDefault().StartCharCode;
        }

        public override bool TryGetCharId(ushort glyphId, out uint charId)
        {
            charId = 0;
            return false;
        }

        /// <summary>
        /// Linear scan in which the first group containing charCode wins. The glyph is StartGlyphID
        /// plus the code's distance from the group start. Example: for a group 0x10000..0x1001F
        /// starting at glyph 500, charCode 0x10005 gives diff 5 and glyph 505. The sum is cast to
        /// ushort.
        /// </summary>
        public override bool TryGetGlyphId(uint charCode, out ushort glyphId)
        {
            SequentialMapGroup group = this.groups.FirstOrDefault(s =>
                                            {
                                                return s.StartCharCode <= charCode && charCode <= s.EndCharCode;
                                            });

            if (group != null)
            {
                long diff = charCode - group.StartCharCode;

                glyphId = (ushort)(group.StartGlyphID + diff);

                return true;
            }
            else
            {
                glyphId = 0;
                return false;
            }
        }

        public override void WriteVersion(FontWriter writer)
        {
            writer.WriteUShort(TableFormatNumber);
        }

        /// <summary>
        /// Mirrors Read: reserved, length, language, the 8192 is32 bytes, the group count, then
        /// 12-byte groups. length and language are the values read, not recomputed.
        /// </summary>
        public override void WriteData(FontWriter writer)
        {
            writer.WriteUShort(CMapFormat8Table.Reserved);

            writer.WriteULong(this.length);
            writer.WriteULong(this.language);

            for (int i = 0; i < CMapFormat8Table.EightKBytes; i++)
            {
                writer.Write(this.is32[i]);
            }

            uint subTablesCount = (uint)this.groups.Count;
            writer.WriteULong(subTablesCount);
            for (int i = 0; i < subTablesCount; i++)
            {
                SequentialMapGroup group = this.groups[i];
                writer.WriteULong(group.StartCharCode);
                writer.WriteULong(group.EndCharCode);
                writer.WriteULong(group.StartGlyphID);
            }
        }
    }

    /// <summary>
    /// Immutable 32-bit start code, inclusive end code and glyph id for one format 13 group.
    /// </summary>
    class ConstantMapGroup
    {
        readonly uint startCharCode;
        readonly uint endCharCode;
        readonly uint glyphID;

        public ConstantMapGroup(uint startCharCode, uint endCharCode, uint glyphID)
        {
            this.startCharCode = startCharCode;
            this.endCharCode = endCharCode;
            this.glyphID = glyphID;
        }

        public uint StartCharCode
        {
            get
            {
                return startCharCode;
            }
        }

        public uint EndCharCode
        {
            get
            {
                return endCharCode;
            }
        }

        public uint GlyphID
        {
            get
            {
                return this.glyphID;
            }
        }
    }

    #endregion

    #region GSUB

    /// <summary>
    /// Abstract base for context substitution subtables; the static factory chooses the concrete
    /// class from the format value.
    /// </summary>
    abstract class ContextSubstitution : SubTable
    {
        public ContextSubstitution(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {

        }

        /// <summary>
        /// Formats 1, 2 and 3 map to SequenceContextFormat1, 2 and 3. Any other value throws
        /// ArgumentException naming the format, so callers read the format first and pass it here.
        /// </summary>
        public static ContextSubstitution CreateContextSubstitutionTable(OpenTypeFontSourceBase fontFile, ushort format)
        {
            switch (format)
            {
                case 1:
                    return new SequenceContextFormat1(fontFile);
                case 2:
                    return new SequenceContextFormat2(fontFile);
                case 3:
                    return new SequenceContextFormat3(fontFile);
                default:
                    throw new ArgumentException(string.Format("Wrong ContextSubstitution format: {0}", format));
            }
        }
    }

    /// <summary>
    /// Coverage table that lists glyph ids, where a glyph's coverage index is its position in that
    /// list.
    /// </summary>
    class CoverageFormat1 : Coverage
    {
        const int CoverageFormat = 1;

        /// <summary>
        /// Filled by Read in file order; the binary search in GetCoverageIndex assumes the ids are
        /// in ascending order.
        /// </summary>
        ushort[] glyphArray;

        public CoverageFormat1(OpenTypeFontSourceBase fontFile) : base(fontFile)
        {

        }

        public override void Read(OpenTypeFontReader reader)
        {
            ushort glyphCount = reader.ReadUShort();
            glyphArray = new ushort[glyphCount];
            for (int i = 0; i < glyphCount; i++)
            {
                ushort glyphID = reader.ReadUShort();
                this.glyphArray[i] = glyphID;
            }
        }

        /// <summary>
        /// Binary search over glyphArray that returns the array position or -1. Example with [3, 7,
        /// 12, 40] and glyph 12: middle 1 holds 7, so start becomes 2; middle 2 holds 12, so 2 is
        /// returned. An empty array sets end to -1, skips the loop and returns -1.
        /// </summary>
        public override int GetCoverageIndex(uint glyphIndex)
        {
            // http://en.wikipedia.org/wiki/Binary_search_algorithm#Implementations

            int start = 0;
            int end = this.glyphArray.Length - 1;

            while (start <= end)
            {
                // Gives the same midpoint as (start + end) / 2 without letting the sum overflow
                // int.
                int middle = start + (end - start) / 2;
                ushort keyValue = this.glyphArray[middle];

                if (keyValue == glyphIndex)
                {
                    return middle;
                }
                else if (keyValue < glyphIndex)
                {
                    start = middle + 1;
                }
                else
                {
                    end = middle - 1;
                }
            }

            // The element is not in the array
            return -1;
        }

        /// <summary>
        /// Writes format 1, the count and then the ids in stored order, matching what Read consumes
        /// after the format field.
        /// </summary>
        public override void Write(FontWriter writer)
        {
            writer.WriteUShort(CoverageFormat);
            writer.WriteUShort((ushort)this.glyphArray.Length);
            for (int i = 0; i < this.glyphArray.Length; i++)
            {
                ushort glyphID = this.glyphArray[i];
                writer.WriteUShort(glyphID);
            }
        }
    }

    /// <summary>
    /// Coverage expressed as ranges of glyph ids, where each RangeRecord supplies the index for
    /// glyphs inside it.
    /// </summary>
    class CoverageFormat2 : Coverage
    {
        const int CoverageFormat = 2;

        RangeRecord[] rangeRecords;

        public CoverageFormat2(OpenTypeFontSourceBase fontFile) : base(fontFile)
        {

        }

        public override void Read(OpenTypeFontReader reader)
        {
            ushort rangeCount = reader.ReadUShort();
            this.rangeRecords = new RangeRecord[rangeCount];

            for (int i = 0; i < rangeCount; i++)
            {
                this.rangeRecords[i] = new RangeRecord();
                this.rangeRecords[i].Read(reader);
            }
        }

        /// <summary>
        /// Binary search by range bounds: a glyph below Start searches left, one above End searches
        /// right, and otherwise the glyph lies inside the range. This requires the ranges to be
        /// sorted and non-overlapping. A glyph in a gap between ranges ends the loop with -1.
        /// </summary>
        public override int GetCoverageIndex(uint glyphIndex)
        {
            int start = 0;
            int end = this.rangeRecords.Length - 1;

            while (start <= end)
            {
                // The count comes from a ushort, so start + end stays well within int.
                int middle = (start + end) / 2;
                RangeRecord rangeRecord = this.rangeRecords[middle];

                if (glyphIndex < rangeRecord.Start)
                {
                    end = middle - 1;
                }
                else if (glyphIndex > rangeRecord.End)
                {
                    start = middle + 1;
                }
                else
                {
                    // The index itself is computed by RangeRecord from the glyph and that record's
                    // data, then cast to int.
                    return (int)rangeRecord.GetCoverageIndex(glyphIndex);
                }
            }

            return -1;
        }

        public override void Write(FontWriter writer)
        {
            writer.WriteUShort(CoverageFormat);
            writer.WriteUShort((ushort)this.rangeRecords.Length);
            for (int i = 0; i < this.rangeRecords.Length; i++)
            {
                this.rangeRecords[i].Write(writer);
            }
        }
    }

    /// <summary>
    /// Abstract base for extension substitution subtables; the factory accepts only format 1.
    /// </summary>
    abstract class ExtensionSubstitution : SubTable
    {
        protected ExtensionSubstitution(OpenTypeFontSourceBase fontFile) : base(fontFile)
        {

        }

        /// <summary>
        /// Format 1 yields SubstExtensionFormat1; any other value throws ArgumentException naming
        /// the format.
        /// </summary>
        internal static ExtensionSubstitution CreateExtensionSubstitutionTable(OpenTypeFontSourceBase fontSource, ushort format)
        {
            if (format == 1)
            {
                return new SubstExtensionFormat1(fontSource);
            }

            throw new ArgumentException(string.Format("Wrong ExtensionSubstitution format: {0}", format));
        }
    }

    /// <summary>
    /// Feature list whose records are read up front, while Feature objects are created on demand
    /// and cached at the same index.
    /// </summary>
    class FeatureList : TableBase
    {
        /// <summary>
        /// Parallel arrays of length featureCount, allocated together by Read; a null slot in
        /// features means not yet loaded or not recognized.
        /// </summary>
        FeatureRecord[] featureRecords;
        Feature[] features;

        public FeatureList(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {

        }

        /// <summary>
        /// Returns null without touching the stream when FeatureInfo yields nothing for the
        /// record's tag. Otherwise it seeks to FeatureOffset measured from this list's Offset,
        /// between BeginReadingBlock and EndReadingBlock, and reads the feature there.
        /// </summary>
        Feature ReadFeature(OpenTypeFontReader reader, FeatureRecord record)
        {
            FeatureInfo info = FeatureInfo.CreateFeatureInfo(record.FeatureTag);
            if (info == null)
            {
                return null;
            }

            reader.BeginReadingBlock();
            reader.Seek(this.Offset + record.FeatureOffset, System.IO.SeekOrigin.Begin);

            Feature feature = new Feature(FontSource, info);
            feature.Read(reader);

            reader.EndReadingBlock();

            return feature;
        }

        /// <summary>
        /// On the first call, reads through the stored Reader and caches the result; later calls
        /// return the cached feature. A null result is not told apart from a slot that was never
        /// loaded, so the tag lookup is repeated on each call. Read must have run first, and an
        /// index at or beyond the count throws IndexOutOfRangeException.
        /// </summary>
        public Feature GetFeature(int index)
        {
            if (this.features[index] == null)
            {
                this.features[index] = this.ReadFeature(this.Reader, this.featureRecords[index]);
            }

            return this.features[index];
        }

        /// <summary>
        /// Reads only the count and the records; feature bodies stay unread until GetFeature asks
        /// for them.
        /// </summary>
        public override void Read(OpenTypeFontReader reader)
        {
            ushort featureCount = reader.ReadUShort();
            this.featureRecords = new FeatureRecord[featureCount];
            this.features = new Feature[featureCount];
            for (int i = 0; i < featureCount; i++)
            {
                this.featureRecords[i] = new FeatureRecord();
                this.featureRecords[i].Read(reader);
            }
        }

        /// <summary>
        /// Writes the count, then, for each record, either its feature or, when the tag was not
        /// recognized, the null tag as a 32-bit value.
        /// </summary>
        public override void Write(FontWriter writer)
        {
            writer.WriteUShort((ushort)this.featureRecords.Length);
            for (int i = 0; i < this.featureRecords.Length; i++)
            {
                // Goes through GetFeature, so any feature never requested before is loaded from
                // the source at this point.
                Feature feature = this.GetFeature(i);
                if (feature == null)
                {
                    writer.WriteULong(Tags.NULL_TAG);
                }
                else
                {
                    feature.Write(writer);
                }
            }
        }
    }

    #endregion

    #region GPOS

    /// <summary>
    /// GPOS table held as raw bytes: it reads the table body and writes it back unchanged, without
    /// interpreting any positioning data.
    /// </summary>
    class GlyphPosition : TrueTypeTableBase
    {
        public GlyphPosition(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {

        }

        byte[] tableData;

        public override uint Tag
        {
            get { return Tags.GPOS_TABLE; }
        }

        public override void Read(OpenTypeFontReader reader)
        {
            // The buffer is sized to InitialLength so the whole table body is captured in one
            // read.
            this.tableData = new byte[this.InitialLength];
            reader.Read(this.tableData, (int)this.InitialLength);
        }

        public override void Write(FontWriter writer)
        {
            writer.Write(this.tableData);
        }
    }

    #endregion
}
