using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    /// <summary>
    /// This contains the glyphs horizontal metrics. Is used for horizontal text layout.
    /// Inherits abstract class <see cref="TrueTypeTableBase"/>.
    /// </summary>
    internal class HorizontalMetrics : TrueTypeTableBase, IHorizontalMetrics
    {
        // Paired advance width and left side bearing values for each glyph. 
        // Records are indexed by glyph ID.
        private LongHorMetric[] hMetrics;

        /// <summary>
        /// Initializes a new instance of the <see cref="HorizontalMetrics"/> class.
        /// </summary>
        /// <param name="fontFile">
        /// The font file;
        /// </param>
        public HorizontalMetrics(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        /// <summary>
        /// Gets the hmtx table tag.
        /// </summary>
        public override uint Tag
        {
            get { return Tags.HMTX_TABLE; }
        }

        /// <summary>
        /// Returns the advance width of the glyphID.
        /// </summary>
        /// <param name="glyphID">
        /// The glyph id.
        /// </param>
        /// <returns>
        /// The <see cref="ushort"/>.
        /// </returns>
        public ushort GetAdvancedWidth(int glyphID)
        {
            if (glyphID < this.hMetrics.Length)
            {
                return this.hMetrics[glyphID].AdvanceWidth;
            }

            LongHorMetric metric = this.hMetrics[this.hMetrics.Length - 1];
            return metric.AdvanceWidth;
        }

        /// <summary>
        /// Reads the table from the font file.
        /// </summary>
        /// <param name="reader">
        /// The font reader.
        /// </param>
        public override void Read(OpenTypeFontReader reader)
        {
            this.hMetrics = new LongHorMetric[this.FontSource.NumberOfHorizontalMetrics];
            for (int i = 0; i < this.hMetrics.Length; i++)
            {
                LongHorMetric metric = new LongHorMetric();
                metric.Read(reader);
                this.hMetrics[i] = metric;
            }
        }

        /// <summary>
        /// Writes the table to the new OpenType font.
        /// </summary>
        /// <param name="writer">
        /// The font writer.
        /// </param>
        public override void Write(FontWriter writer)
        {
            for (int i = 0; i < this.hMetrics.Length; i++)
            {
                this.hMetrics[i].Write(writer);
            }
        }
    }
}
