using Telerik.Windows.Documents.Core.Fonts.Utils;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    /// <summary>
    /// A ligature set.
    /// </summary>
    internal class LigatureSet : TableBase
    {
        /// <summary>
        /// The ligature offsets.
        /// </summary>
        private ushort[] ligatureOffsets;

        /// <summary>
        /// The ligatures.
        /// </summary>
        private Ligature[] ligatures;

        /// <summary>
        /// Initializes a new instance of the <see cref="LigatureSet"/> class.
        /// </summary>
        /// <param name="fontFile">
        /// The font file;
        /// </param>
        public LigatureSet(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }
        /// <summary>
        /// Gets the ligatures.
        /// </summary>
        public Ligature[] Ligatures
        {
            get
            {
                if (this.ligatures == null)
                {
                    this.ligatures = new Ligature[this.ligatureOffsets.Length];
                    for (int i = 0; i < this.ligatures.Length; i++)
                    {
                        this.ligatures[i] = this.ReadTable<Ligature>(this.Reader, this.ligatureOffsets[i], new Ligature(this.FontSource));
                    }
                }

                return this.ligatures;
            }
        }
        /// <summary>
        /// Finds the ligature.
        /// </summary>
        /// <param name="glyphIDs">The glyph identifiers.</param>
        /// <param name="startIndex">The start index.</param>
        /// <returns>
        /// The ligature or null if there is no match.
        /// </returns>
        public Ligature FindLigature(GlyphsSequence glyphIDs, int startIndex)
        {
            for (int i = 0; i < this.Ligatures.Length; i++)
            {
                Ligature ligature = this.Ligatures[i];
                if (ligature.IsMatch(glyphIDs, startIndex + 1))
                {
                    return ligature;
                }
            }

            return null;
        }


        /// <summary>
        /// Reads the from the font file.
        /// </summary>
        /// <param name="reader">
        /// An instance of <see cref="BigEndianReader"/>.
        /// </param>
        public override void Read(OpenTypeFontReader reader)
        {
            ushort ligatureCount = reader.ReadUShort();
            this.ligatureOffsets = new ushort[ligatureCount];
            for (int i = 0; i < ligatureCount; i++)
            {
                this.ligatureOffsets[i] = reader.ReadUShort();
            }
        }

        /// <summary>
        /// Overriden by subclasses. This method writes the ligature set
        /// to a new font.
        /// </summary>
        /// <param name="writer">
        /// An instance of the <see cref="FontWriter"/> class.
        /// </param>
        public override void Write(FontWriter writer)
        {
            writer.WriteUShort((ushort)this.Ligatures.Length);
            for (int i = 0; i < this.Ligatures.Length; i++)
            {
                this.Ligatures[i].Write(writer);
            }
        }
    }
}
