using Telerik.Windows.Documents.Core.Fonts.Utils;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    /// <summary>
    /// Defines a ligature. Inherits the <see cref="T:Telerik.Windows.Documents.Core.Fonts.OpenType.TableBase"/> class.
    /// </summary>
    internal class Ligature : TableBase
    {
        /// <summary>
        /// The component glyph identifiers.
        /// </summary>
        private ushort[] componentGlyphIds;

        /// <summary>
        /// Initializes a new instance of the <see cref="Ligature"/> class.
        /// </summary>
        /// <param name="fontFile">
        /// The <see cref="T:Telerik.Windows.Documents.Core.Fonts.OpenType.OpenTypeFontSourceBase"/>.
        /// </param>
        public Ligature(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        /// <summary>
        /// Gets the ligature glyph identifier.
        /// </summary>
        public ushort LigatureGlyphId { get; private set; }

        /// <summary>
        /// Gets the length.
        /// </summary>
        public int Length
        {
            get
            {
                return this.componentGlyphIds.Length;
            }
        }

        /// <summary>
        /// Determines whether the specified glyph identifiers matches the ligature.
        /// </summary>
        /// <param name="glyphIDs">The glyph identifiers.</param>
        /// <param name="startIndex">The start index.</param>
        /// <returns>
        ///   <c>true</c> if the specified glyph identifiers is match; otherwise, <c>false</c>.
        /// </returns>
        public bool IsMatch(GlyphsSequence glyphIDs, int startIndex)
        {
            for (int i = 0; i < this.componentGlyphIds.Length; i++)
            {
                if (i + startIndex >= glyphIDs.Count ||
                    this.componentGlyphIds[i] != glyphIDs[i + startIndex].GlyphId)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the from the font file.
        /// </summary>
        /// <param name="reader">
        /// An instance of <see cref="BigEndianReader"/>.
        /// </param>
        public override void Read(OpenTypeFontReader reader)
        {
            this.LigatureGlyphId = reader.ReadUShort();
            ushort componentGlyphsCount = (ushort)(reader.ReadUShort() - 1);

            this.componentGlyphIds = new ushort[componentGlyphsCount];
            for (int i = 0; i < componentGlyphsCount; i++)
            {
                this.componentGlyphIds[i] = reader.ReadUShort();
            }
        }

        /// <summary>
        /// Overriden by subclasses. This method writes the ligature
        /// to a new font.
        /// </summary>
        /// <param name="writer">
        /// An instance of the <see cref="FontWriter"/> class.
        /// </param>
        public override void Write(FontWriter writer)
        {
            writer.WriteUShort(this.LigatureGlyphId);
            writer.WriteUShort((ushort)(this.componentGlyphIds.Length + 1));
            for (int i = 0; i < this.componentGlyphIds.Length; i++)
            {
                writer.WriteUShort(this.componentGlyphIds[i]);
            }
        }
    }
}
