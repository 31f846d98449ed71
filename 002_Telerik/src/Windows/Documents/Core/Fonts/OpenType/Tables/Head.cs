using System;
using System.Windows;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    /// <summary>
    /// contains global information about the font. 
    /// Inherits abstrat class TrueTypeTableBase.
    /// </summary>
    internal class Head : TrueTypeTableBase, IHead
    {
        //Format version
        private float version;

        // Font Revision set by font manufacturer
        private float fontRevision;

        // To compute: set it to 0, sum the entire font as ULONG, then 
        // store (0xB1B0AFBA - sum).
        private uint checkSumAdjustment;

        // Set to 0x5F0F3CF5 
        private uint magicNumber;

        // Fonts Properties
        private ushort macStyle;
        private ushort lowestRecPPEM;
        private short fontDirectionHint;

        private long created;
        private short glyphDataFormat;

        /// <summary>
        /// Initializes a new instance of the <see cref="Head"/> class.
        /// </summary> 
        public Head(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        /// <summary>
        /// Gets the bit flags.
        /// </summary>
        public ushort Flags { get; private set; }

        /// <summary>
        /// Gets the glyph data format.
        /// 0 for current format, 
        /// 1 for font use "loca" offset or FORM_16.
        /// </summary>
        public short GlyphDataFormat { get; private set; }

        /// <summary>
        /// Gets the units per em.
        /// </summary>
        public ushort UnitsPerEm { get; private set; }

        /// <summary>
        /// Gets the BBox that contains all the glyphs in the font.
        /// </summary>
        public Rect BBox { get; private set; }

        /// <summary>
        /// Gets the index to loc format.
        /// </summary>
        public short IndexToLocFormat { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this font is bold.
        /// </summary>
        public bool IsBold
        {
            get
            {
                return this.CheckMacStyle(0);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this font is italic.
        /// </summary>
        public bool IsItalic
        {
            get
            {
                return this.CheckMacStyle(1);
            }
        }

        /// <summary>
        /// Gets the head table tag.
        /// </summary>
        public override uint Tag
        {
            get { return Tags.HEAD_TABLE; }
        }

        /// <summary>
        /// Reads the table from the fon file.
        /// </summary>
        /// <param name="reader">
        /// The reader.
        /// </param>
        public override void Read(OpenTypeFontReader reader)
        {
            this.version = reader.ReadFixed();
            this.fontRevision = reader.ReadFixed();
            this.checkSumAdjustment = reader.ReadULong();
            this.magicNumber = reader.ReadULong();
            this.Flags = reader.ReadUShort();
            this.UnitsPerEm = reader.ReadUShort();
            this.created = reader.ReadLongDateTime();
            long modified = reader.ReadLongDateTime();
            this.BBox = new Rect(
                new Point(reader.ReadShort(), reader.ReadShort()),
                new Point(reader.ReadShort(), reader.ReadShort()));
            this.macStyle = reader.ReadUShort();
            this.lowestRecPPEM = reader.ReadUShort();
            this.fontDirectionHint = reader.ReadShort();
            this.IndexToLocFormat = reader.ReadShort();
            this.glyphDataFormat = reader.ReadShort();
            this.GlyphDataFormat = this.glyphDataFormat;
        }

        /// <summary>
        /// Writes the table to the new OpenType font.
        /// </summary>
        /// <param name="writer">
        /// The writer.
        /// </param>
        public override void Write(FontWriter writer)
        {
            writer.WriteFixed(this.version);
            writer.WriteFixed(this.fontRevision);
            writer.WriteULong(this.checkSumAdjustment);
            writer.WriteULong(this.magicNumber);
            writer.WriteUShort(this.Flags);
            writer.WriteUShort(this.UnitsPerEm);
            writer.WriteLongDateTime(this.created);

            long secondsSinceTwelveMidninghtStartedJanuary1904GMT = GetSecondsSinceTwelveMidninghtStartedJanuary1904GMT();
            writer.WriteLongDateTime(secondsSinceTwelveMidninghtStartedJanuary1904GMT);	// modified
            writer.WriteShort((short)this.BBox.Left);
            writer.WriteShort((short)this.BBox.Top);
            writer.WriteShort((short)this.BBox.Right);
            writer.WriteShort((short)this.BBox.Bottom);
            writer.WriteUShort(this.macStyle);
            writer.WriteUShort(this.lowestRecPPEM);
            writer.WriteShort(this.fontDirectionHint);
            writer.WriteShort(this.IndexToLocFormat);
            writer.WriteShort(this.glyphDataFormat);
        }

        private bool CheckMacStyle(byte bit)
        {
            return (this.macStyle & (1 << bit)) != 0;
        }

        private static long GetSecondsSinceTwelveMidninghtStartedJanuary1904GMT()
        {
            DateTime zeroDateTime = new DateTime(1904, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            DateTime dateTimeNow = DateTime.UtcNow;
            TimeSpan infoSinceZeroTime = dateTimeNow - zeroDateTime;
            long secondsSinceTwelveMidninghtStartedJanuary1904GMT = (long)infoSinceZeroTime.TotalSeconds;
            return secondsSinceTwelveMidninghtStartedJanuary1904GMT;
        }
    }
}
