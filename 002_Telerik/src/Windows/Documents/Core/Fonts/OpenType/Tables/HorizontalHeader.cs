using System;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    /// <summary>
    /// Contains information for horizontal layout. Inherits abstract class TrueTypeTableBase.
    /// </summary>
    internal class HorizontalHeader : TrueTypeTableBase
    {
        // Version number of the hroizontal header table.
        // for the initial version is 0x00010000.
        private float version;

        // The advance width value in the "hmtx". Calculated as follows: advanceWidthMax = max(advance width vlaue + The distance from the glyph origin to the right edge of black part of the glyph).
        private ushort advanceWidthMax;

        // The minimum left side bearing value in the "hmtx".
        private short minLeftSideBearing;

        // he minimum right side bearing value in the "hmtx" table, calculated as follow:
        // minRSb = min(advance width - left side bearing - (x Max - x Min)).
        private short minRightSideBearing;

        // The maximum extend of the font glyph, determined as:
        // xMaxExtent = max(left side bearing + (x Max - x Min)). 
        private short xMaxExtent;

        //  Set to 1 for vertical caret, 0 for horizontal.
        private short caretSlopeRise;

        //  0 for vertical. 
        private short caretSlopeRun;

        //  Variance from the caret ( for vertical runs). 
        private short caretOffset;

        //  Data format is 0 for current format.
        private short metricDataFormat;

        /// <summary>
        /// Initializes a new instance of the <see cref="HorizontalHeader"/> class.
        /// </summary>
        /// <param name="fontFile">
        /// The font file.
        /// </param>
        public HorizontalHeader(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        /// <summary>
        /// Gets the hhea table tag.
        /// </summary>
        public override uint Tag
        {
            get { return Tags.HHEA_TABLE; }
        }

        /// <summary>
        /// Gets the ascender.
        /// </summary>
        public short Ascender { get; private set; }

        /// <summary>
        /// Gets the descender.
        /// </summary>
        public short Descender { get; private set; }

        /// <summary>
        /// Gets the line gap.
        /// </summary>
        public short LineGap { get; private set; }

        /// <summary>
        /// Gets the number of horizontal metrics.
        /// </summary>
        public ushort NumberOfHMetrics { get; private set; }

        /// <summary>
        /// Reads the table from the font file.
        /// </summary>
        /// <param name="reader">
        /// The font reader.
        /// </param>
        public override void Read(OpenTypeFontReader reader)
        {
            this.version = reader.ReadFixed();
            this.Ascender = reader.ReadShort();
            this.Descender = reader.ReadShort();
            this.LineGap = reader.ReadShort();
            this.advanceWidthMax = reader.ReadUShort();
            this.minLeftSideBearing = reader.ReadShort();
            this.minRightSideBearing = reader.ReadShort();
            this.xMaxExtent = reader.ReadShort();
            this.caretSlopeRise = reader.ReadShort();
            this.caretSlopeRun = reader.ReadShort();
            this.caretOffset = reader.ReadShort();
            reader.ReadShort(); // (reserved).
            reader.ReadShort(); // (reserved).
            reader.ReadShort(); // (reserved).
            reader.ReadShort(); // (reserved).
            this.metricDataFormat = reader.ReadShort();
            this.NumberOfHMetrics = reader.ReadUShort();
        }

        /// <summary>
        /// Writes the table to the new OpenType font.
        /// </summary>
        /// <param name="writer">
        /// The font writer.
        /// </param>
        public override void Write(FontWriter writer)
        {
            writer.WriteFixed(this.version);
            writer.WriteShort(this.Ascender);
            writer.WriteShort(this.Descender);
            writer.WriteShort(this.LineGap);
            writer.WriteUShort(this.advanceWidthMax);
            writer.WriteShort(this.minLeftSideBearing);
            writer.WriteShort(this.minRightSideBearing);
            writer.WriteShort(this.xMaxExtent);
            writer.WriteShort(this.caretSlopeRise);
            writer.WriteShort(this.caretSlopeRun);
            writer.WriteShort(this.caretOffset);
            writer.WriteShort(0); // (reserved).
            writer.WriteShort(0); // (reserved).
            writer.WriteShort(0); // (reserved).
            writer.WriteShort(0); // (reserved).
            writer.WriteShort(this.metricDataFormat);
            writer.WriteUShort(this.NumberOfHMetrics);
        }
    }
}
