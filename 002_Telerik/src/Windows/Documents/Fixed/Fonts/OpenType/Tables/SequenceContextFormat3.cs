/*
 * Applies a format 3 context substitution subtable, which lists one coverage table per input
 * position followed by its lookup records. Read stores the coverage offsets and reads the lookup
 * records directly, while the coverage tables themselves load lazily. Apply tests each glyph
 * against the coverage tables in order. On the first table where a lookup record's sequence index
 * equals the glyph's index within that coverage, it replaces the glyph with that GSUB lookup's
 * output.
 */
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;
using Telerik.Windows.Documents.Core.Fonts.Utils;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    class SequenceContextFormat3 : ContextSubstitution
    {
        private const int Format = 3;

        /// <summary>
        /// Number of coverage offsets. The local glyphCount in Apply is the input length and is a
        /// separate value.
        /// </summary>
        private ushort glyphCount;
        private ushort seqLookupCount;
        private ushort[] coverageOffsets;
        private Coverage[] coverageTables;

        public SequenceContextFormat3(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {
        }

        /// <summary>
        /// All coverage tables load together on first access. With no offsets the array stays null,
        /// and Apply never reaches it then because its loop over the offsets does not run.
        /// </summary>
        protected Coverage[] CoverageTables
        {
            get
            {
                if (this.coverageTables == null && this.coverageOffsets.Length > 0)
                {
                    this.coverageTables = new Coverage[this.coverageOffsets.Length];
                    for (int i = 0; i < this.coverageOffsets.Length; i++)
                    {
                        this.coverageTables[i] = this.ReadCoverage(this.Reader, this.coverageOffsets[i]);
                    }
                }
                return this.coverageTables;
            }
        }

        /// <summary>
        /// Filled by Read, so Apply must not run before Read.
        /// </summary>
        protected SequenceLookup[] SequenceLookups { get; private set; }

        /// <summary>
        /// Example: a glyph that is absent from coverage 0 but sits at index 1 of coverage 1
        /// matches a record with sequence index 1 and lookup index 3, so GSUB lookup 3 replaces it.
        /// The outer loop's !isSubstitution test then stops checking further coverage tables.
        /// </summary>
        public override GlyphsSequence Apply(GlyphsSequence glyphIDs)
        {
            int glyphCount = glyphIDs.Count;
            GlyphsSequence substitutedGlyphIDs = new GlyphsSequence(glyphCount);
            for (int i = 0; i < glyphCount; i++)
            {
                GlyphInfo glyphId = glyphIDs[i];
                bool isSubstitution = false;

                for (int j = 0; j < this.coverageOffsets.Length && !isSubstitution; j++)
                {
                    Coverage coverage = this.CoverageTables[j];

                    int coverageIndex = coverage.GetCoverageIndex(glyphId.GlyphId);
                    if (coverageIndex >= 0)
                    {
                        for (int k = 0; k < this.SequenceLookups.Length; k++)
                        {
                            SequenceLookup substLookupRecord = this.SequenceLookups[k];
                            if (substLookupRecord.SequenceIndex == coverageIndex)
                            {
                                isSubstitution = true;

                                Lookup lookup = this.FontSource.GSub.GetLookup(substLookupRecord.LookupListIndex);
                                GlyphsSequence singleGlyph = new GlyphsSequence(1);
                                singleGlyph.Add(glyphId);
                                GlyphsSequence substitutions = lookup.Apply(singleGlyph);
                                substitutedGlyphIDs.AddRange(substitutions);

                                break;
                            }
                        }
                    }
                }

                if (!isSubstitution)
                {
                    substitutedGlyphIDs.Add(glyphIDs[i]);
                }
            }

            return substitutedGlyphIDs;
        }

        /// <summary>
        /// Reads the two counts first, then glyphCount offsets, then seqLookupCount four-byte
        /// records.
        /// </summary>
        public override void Read(OpenTypeFontReader reader)
        {
            this.glyphCount = reader.ReadUShort();
            this.seqLookupCount = reader.ReadUShort();
            this.coverageOffsets = new ushort[this.glyphCount];
            for (int i = 0; i < glyphCount; i++)
            {
                this.coverageOffsets[i] = reader.ReadUShort();
            }

            this.SequenceLookups = new SequenceLookup[this.seqLookupCount];
            for (int i = 0; i < this.seqLookupCount; i++)
            {
                SequenceLookup sequenceLookup = new SequenceLookup();
                sequenceLookup.Read(reader);
                this.SequenceLookups[i] = sequenceLookup;
            }
        }

        /// <summary>
        /// The lookup count is written before the coverage offsets, matching the order in which Read
        /// consumes the fields.
        /// </summary>
        public override void Write(FontWriter writer)
        {
            writer.WriteUShort(SequenceContextFormat3.Format);
            writer.WriteUShort(this.glyphCount);
            writer.WriteUShort(this.seqLookupCount);

            for (int i = 0; i < this.coverageOffsets.Length; i++)
            {
                writer.WriteUShort(this.coverageOffsets[i]);
            }

            for (int i = 0; i < this.SequenceLookups.Length; i++)
            {
                this.SequenceLookups[i].Write(writer);
            }
        }
    }
}
