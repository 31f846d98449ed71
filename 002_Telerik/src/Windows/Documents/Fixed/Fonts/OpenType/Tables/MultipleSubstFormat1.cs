/*
 * Replaces each covered glyph with a whole sequence of glyphs, so the output can be longer than
 * the input. Read stores only the coverage offset and the sequence offsets; the Coverage and
 * Sequences properties parse those tables on first use and cache them. Apply looks each glyph up
 * in the coverage and uses the returned index to pick the Sequence, which relies on the sequences
 * being in coverage order. Write emits the format, then the parsed coverage and sequence contents
 * inline instead of the offsets.
 */
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils;
using Telerik.Windows.Documents.Core.Fonts.Utils;
using Coverage = Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Coverage;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    /// <summary>
    /// MultipleSubstFormat1 implementation. (GSub Lookup types 2).
    /// </summary>
    internal class MultipleSubstFormat1 : MultipleSubstitution
    {
        private const int Format = 1;
        private ushort coverageOffset;
        private ushort[] sequenceOffsets;

        private Coverage coverage;
        private Sequence[] sequences;

        /// <summary>
        /// Initializes a new instance of the <see cref="MultipleSubstFormat1" /> class.
        /// </summary>
        /// <param name="fontFile">The font file.</param>
        public MultipleSubstFormat1(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        /// <summary>
        /// Gets the coverage.
        /// </summary>
        protected Coverage Coverage
        {
            get
            {
                // Parsed from the stored offset on first use; Read must already have run.
                if (this.coverage == null)
                {
                    this.coverage = this.ReadCoverage(this.Reader, this.coverageOffset);
                }

                return this.coverage;
            }
        }

        /// <summary>
        /// Gets the sequences.
        /// </summary>
        protected Sequence[] Sequences
        {
            get
            {
                if (this.sequences == null)
                {
                    this.sequences = new Sequence[this.sequenceOffsets.Length];
                    for (int i = 0; i < this.sequences.Length; i++)
                    {
                        // Sequence i is read from offset i, so its position matches coverage index
                        // i as used by Apply.
                        this.sequences[i] = this.ReadTable(this.Reader, this.sequenceOffsets[i], new Sequence(this.FontSource));
                    }
                }

                return this.sequences;
            }
        }

        /// <summary>
        /// Apply the lookups on the specified glyphs
        /// </summary>
        /// <param name="glyphIDs">Glyphs</param>
        /// <returns>Glyphs after all specified lookups.</returns>
        public override GlyphsSequence Apply(GlyphsSequence glyphIDs)
        {
            var processedGlyphs = new GlyphsSequence(glyphIDs.Count);
            for (int i = 0; i < glyphIDs.Count; i++)
            {
                // Each glyph is checked on its own; no neighbouring context is consulted.
                int index = this.Coverage.GetCoverageIndex(glyphIDs[i].GlyphId);
                if (index >= 0)
                {
                    // Example: input A, B, with A at coverage index 0 whose sequence is X, Y,
                    // gives X, Y, B.
                    processedGlyphs.AddRange(this.Sequences[index].Substitutes);
                }
                else
                {
                    processedGlyphs.Add(glyphIDs[i]);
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
            this.coverageOffset = reader.ReadUShort();

            // The sequence count from the file only sizes the offset array; Write later derives
            // the count from Sequences.Length.
            ushort sequenceCount = reader.ReadUShort();
            this.sequenceOffsets = new ushort[sequenceCount];
            for (int i = 0; i < sequenceCount; i++)
            {
                this.sequenceOffsets[i] = reader.ReadUShort();
            }
        }

        public override void Write(FontWriter writer)
        {
            writer.WriteUShort(Format);

            // Reading these properties here forces the lazy parsing, so Write works even if Apply
            // never ran.
            this.Coverage.Write(writer);
            writer.WriteUShort((ushort)this.Sequences.Length);

            for (int i = 0; i < this.Sequences.Length; i++)
            {
                this.Sequences[i].Write(writer);
            }
        }
    }
}
