/*
 * Matches one chained context rule, built from three lists of coverage tables (backtrack, input,
 * lookahead), against a glyph run, and where it fits, runs the rule's referenced lookups on the
 * glyph. Read must run first: it stores the raw counts, the coverage offsets and the lookup
 * records. The three coverage properties turn those offsets into Coverage objects on first use and
 * cache them. Apply walks every position and asks IsMatch, which checks backtrack, then input,
 * then lookahead; it then either substitutes the glyph or copies it. Write emits the counts,
 * offsets and lookup records in the order Read consumed them.
 */
using System;
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;
using Telerik.Windows.Documents.Core.Fonts.Utils;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    /// <summary>
    /// Chained contexts substitution. (GSub Lookup types 6, formats 3).
    /// </summary>
    internal class ChainedSequenceContextFormat3 : ChainingContextSubstitution
    {
        /// <summary>
        /// Counts are kept beside their arrays so Write can emit them; Read sizes each array from
        /// its count, so the two agree after reading.
        /// </summary>
        private ushort backtrackGlyphCount;
        private ushort[] backtrackCoverageOffsets;
        private ushort inputGlyphCount;
        private ushort[] inputCoverageOffsets;
        private ushort lookaheadGlyphCount;
        private ushort[] lookaheadCoverageOffsets;
        private ushort seqLookupCount;
        
        /// <summary>
        /// Parsed coverage caches: null until the matching property is first read, then filled from
        /// the offsets above and reused.
        /// </summary>
        private Coverage[] backtrackCoverageTables;
        private Coverage[] inputCoverageTables;
        private Coverage[] lookaheadCoverageTables;

        public ChainedSequenceContextFormat3(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {
        }

        /// <summary>
        /// Gets the backtrack coverage tables.
        /// </summary>
        protected Coverage[] BacktrackCoverageTables
        {
            get
            {
                // Parsed once from the stored offsets, so Read must already have run; later calls
                // return the same array.
                if (this.backtrackCoverageTables == null)
                {
                    this.backtrackCoverageTables = new Coverage[this.backtrackCoverageOffsets.Length];
                    for (int i = 0; i < this.backtrackCoverageOffsets.Length; i++)
                    {
                        this.backtrackCoverageTables[i] = this.ReadCoverage(this.Reader, this.backtrackCoverageOffsets[i]);
                    }
                }

                return this.backtrackCoverageTables;
            }
        }

        /// <summary>
        /// Gets the input coverage tables.
        /// </summary>
        protected Coverage[] InputCoverageTables
        {
            get
            {
                if (this.inputCoverageTables == null)
                {
                    // Entry i comes from offset i, which keeps the table order that MatchInput
                    // relies on, where table i checks the glyph at position + i.
                    this.inputCoverageTables = new Coverage[this.inputCoverageOffsets.Length];
                    for (int i = 0; i < this.inputCoverageOffsets.Length; i++)
                    {
                        this.inputCoverageTables[i] = this.ReadCoverage(this.Reader, this.inputCoverageOffsets[i]);
                    }
                }

                return this.inputCoverageTables;
            }
        }

        /// <summary>
        /// Gets the lookahead coverage tables.
        /// </summary>
        protected Coverage[] LookaheadCoverageTables
        {
            get
            {
                if (this.lookaheadCoverageTables == null)
                {
                    // Table i checks the glyph i places after the end of the input run, as
                    // MatchLookahead computes it.
                    this.lookaheadCoverageTables = new Coverage[this.lookaheadCoverageOffsets.Length];
                    for (int i = 0; i < this.lookaheadCoverageOffsets.Length; i++)
                    {
                        this.lookaheadCoverageTables[i] = this.ReadCoverage(this.Reader, this.lookaheadCoverageOffsets[i]);
                    }
                }

                return this.lookaheadCoverageTables;
            }
        }
        
        /// <summary>
        /// Gets the sequence lookups indexes.
        /// </summary>
        public SequenceLookup[] SequenceLookups { get; private set; }

        /// <summary>
        /// Apply the lookups on the specified glyphs
        /// </summary>
        /// <param name="glyphIDs">Glyps</param>
        /// <returns>Glyphs after all specified lookups.</returns>
        public override GlyphsSequence Apply(GlyphsSequence glyphIDs)
        {
            // One entry is added per input glyph, and ApplySubstitution yields a single glyph, so
            // the result has the same length as the input.
            var processedGlyphs = new GlyphsSequence(glyphIDs.Count);

            for (int position = 0; position < glyphIDs.Count; position++)
            {
                GlyphInfo glyphInfo = glyphIDs[position];

                // Context is always checked against the original glyphIDs, not processedGlyphs, so
                // a substitution made at an earlier position does not change what later positions
                // match.
                if (this.IsMatch(glyphIDs, position))
                {
                    // Only the glyph at position is replaced, even when the input context spans
                    // several glyphs; each following glyph is tested again at its own position.
                    processedGlyphs.Add(this.ApplySubstitution(glyphInfo));
                }
                else
                {
                    processedGlyphs.Add(glyphInfo);
                }
            }

            return processedGlyphs;
        }

        /// <summary>
        /// Load info from font file (.ttf)
        /// </summary>
        /// <param name="reader">Font reader</param>
        public override void Read(OpenTypeFontReader reader)
        {
            // Fields are read in file order: backtrack count and offsets, input count and offsets,
            // lookahead count and offsets, then the lookup records; the coverage tables themselves
            // are not read here.
            this.backtrackGlyphCount = reader.ReadUShort();
            this.backtrackCoverageOffsets = new ushort[this.backtrackGlyphCount];
            for (int i = 0; i < this.backtrackGlyphCount; i++)
            {
                this.backtrackCoverageOffsets[i] = reader.ReadUShort();
            }

            this.inputGlyphCount = reader.ReadUShort();
            this.inputCoverageOffsets = new ushort[this.inputGlyphCount];
            for (int i = 0; i < this.inputGlyphCount; i++)
            {
                this.inputCoverageOffsets[i] = reader.ReadUShort();
            }

            this.lookaheadGlyphCount = reader.ReadUShort();
            this.lookaheadCoverageOffsets = new ushort[this.lookaheadGlyphCount];
            for (int i = 0; i < this.lookaheadGlyphCount; i++)
            {
                this.lookaheadCoverageOffsets[i] = reader.ReadUShort();
            }

            // Each SequenceLookup reads its own fields from the reader's current position, so the
            // records must come after the three offset arrays.
            this.seqLookupCount = reader.ReadUShort();
            this.SequenceLookups = new SequenceLookup[this.seqLookupCount];
            for (int i = 0; i < this.seqLookupCount; i++)
            {
                SequenceLookup seqLookup = new SequenceLookup();
                seqLookup.Read(reader);

                this.SequenceLookups[i] = seqLookup;
            }
        }

        /// <summary>
        /// Writes the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Write(FontWriter writer)
        {
            // Offsets go out exactly as read, with no coverage table contents; the parsed Coverage
            // caches play no part in writing.
            writer.WriteUShort(this.backtrackGlyphCount);
            for (int i = 0; i < backtrackGlyphCount; i++)
            {
                writer.WriteUShort(this.backtrackCoverageOffsets[i]);
            }

            writer.WriteUShort(this.inputGlyphCount);
            for (int i = 0; i < this.inputGlyphCount; i++)
            {
                writer.WriteUShort(this.inputCoverageOffsets[i]);
            }

            writer.WriteUShort(this.lookaheadGlyphCount);
            for (int i = 0; i < this.lookaheadGlyphCount; i++)
            {
                writer.WriteUShort(this.lookaheadCoverageOffsets[i]);
            }

            writer.WriteUShort(this.seqLookupCount);

            for (int i = 0; i < this.seqLookupCount; i++)
            {
                SequenceLookup seqLookup = this.SequenceLookups[i];
                seqLookup.Write(writer);
            }
        }

        /// <summary>
        /// Each helper rejects positions whose context would run past either end of the sequence,
        /// so the indexing inside their loops stays in range.
        /// </summary>
        private bool IsMatch(GlyphsSequence glyphIDs, int position)
        {
            if (!this.MatchBacktrack(glyphIDs, position))
            {
                return false;
            }

            if (!this.MatchInput(glyphIDs, position))
            {
                return false;
            }

            if (!this.MatchLookahead(glyphIDs, position))
            {
                return false;
            }

            return true;
        }

        private bool MatchBacktrack(GlyphsSequence glyphIDs, int position)
        {
            // With no backtrack tables, any position matches, including position 0.
            int backtrackCoverageCount = this.BacktrackCoverageTables.Length;
            if (backtrackCoverageCount == 0)
            {
                return true;
            }

            // Fewer glyphs precede position than there are tables. Example: two tables at position
            // 1 gives 1 < 2, so there is no match.
            if (position < backtrackCoverageCount)
            {
                return false;
            }

            for (int i = 0; i < backtrackCoverageCount; i++)
            {
                // Table i is compared with the glyph (i + 1) places back, so table 0 checks
                // the nearest glyph. Example: with two tables at position 5, table 0 checks glyph
                // 4 and table 1 checks glyph 3.
                int backtrackSequencePosition = position - 1 - i;
                int coverageIndex = this.BacktrackCoverageTables[i].GetCoverageIndex(glyphIDs[backtrackSequencePosition].GlyphId);

                if (coverageIndex < 0)
                {
                    return false;
                }
            }

            return true;
        }

        private bool MatchInput(GlyphsSequence glyphIDs, int position)
        {
            int inputCoverageCount = this.InputCoverageTables.Length;
            // The input run starts at position itself. Example: five glyphs, three input tables
            // and position 3 give 3 + 3 = 6 > 5, so there is no match; with no input tables this
            // check and the loop always pass.
            if (position + inputCoverageCount > glyphIDs.Count)
            {
                return false;
            }

            for (int i = 0; i < inputCoverageCount; i++)
            {
                int inputSequencePosition = position + i;
                int coverageIndex = this.InputCoverageTables[i].GetCoverageIndex(glyphIDs[inputSequencePosition].GlyphId);

                // A negative coverage index means the glyph is not covered by that table.
                if (coverageIndex < 0)
                {
                    return false;
                }
            }

            return true;
        }

        private bool MatchLookahead(GlyphsSequence glyphIDs, int position)
        {
            int lookaheadCoverageCount = this.LookaheadCoverageTables.Length;
            // Lookahead begins right after the input run, so both lengths count toward the end
            // bound. Example: position 2 with two input tables and one lookahead table needs at
            // least 5 glyphs, and lookahead table 0 checks glyph 4.
            if (position + this.InputCoverageTables.Length + lookaheadCoverageCount > glyphIDs.Count)
            {
                return false;
            }

            for (int i = 0; i < lookaheadCoverageCount; i++)
            {
                int lookaheadSequencePosition = position + this.InputCoverageTables.Length + i;
                int coverageIndex = this.LookaheadCoverageTables[i].GetCoverageIndex(glyphIDs[lookaheadSequencePosition].GlyphId);
                if (coverageIndex < 0)
                {
                    return false;
                }

            }

            return true;
        }

        private GlyphInfo ApplySubstitution(GlyphInfo glyphInfo)
        {
            GlyphsSequence processed = new GlyphsSequence(1);

            // Lookups are chained: each one runs on a one-glyph sequence holding the output of the
            // previous one, in record order.
            for (int i = 0; i < this.SequenceLookups.Length; i++)
            {
                SequenceLookup sequenceLookup = this.SequenceLookups[i];
                // The record only holds an index; the lookup itself comes from the font's GSub
                // lookup list.
                Lookup lookup = this.FontSource.GSub.GetLookup(sequenceLookup.LookupListIndex);

                var temp = new GlyphsSequence();
                temp.Add(glyphInfo);

                processed = lookup.Apply(temp);
                // Only the first glyph of each result is kept, so a lookup that returns more
                // glyphs has its extras dropped.
                glyphInfo = processed[0];
            }

            return processed[0];
        }
    }
}
