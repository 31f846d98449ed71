/*
 * Holds every field of the version 0 OS/2 table and reads and writes them in one fixed order.
 * Later versions extend that order by calling base.Read and base.Write before handling their own
 * trailing fields. When a table's declared length equals the short length, the table ends after
 * the character index range, and both Read and Write skip the five metrics that follow.
 */
using System;
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    class Os2Version0 : Os2
    {
        private const int Version = 0;
        /// <summary>
        /// Byte size of a version 0 table that stops after usLastCharIndex. It adds 2 for the
        /// version, 28 for the fourteen two-byte fields through the strikeout position, 2 for the
        /// family class, 10 one-byte fields, 16 for the four ranges, 4 vendor bytes and 6 for the
        /// selection and character index fields, giving 68. The five extra metrics bring a full
        /// table to 78.
        /// </summary>
        private const uint ShortTableLength = 68;

        private ushort usWidthClass;
        private short fsType;
        private short ySubscriptXSize;
        private short ySubscriptYSize;
        private short ySubscriptXOffset;
        private short ySubscriptYOffset;
        private short ySuperscriptXSize;
        private short ySuperscriptYSize;
        private short ySuperscriptXOffset;
        private short ySuperscriptYOffset;
        private short yStrikeoutSize;
        private short yStrikeoutPosition;
        private short sFamilyClass;
        private sbyte bFamilyType;
        private sbyte bSerifStyle;
        private sbyte bWeight;
        private sbyte bProportion;
        private sbyte bContrast;
        private sbyte bStrokeVariation;
        private sbyte bArmStyle;
        private sbyte bLetterform;
        private sbyte bMidline;
        private sbyte bXHeight;
        private uint ulUnicodeRange1;
        private uint ulUnicodeRange2;
        private uint ulUnicodeRange3;
        private uint ulUnicodeRange4;
        private sbyte achVendID1;
        private sbyte achVendID2;
        private sbyte achVendID3;
        private sbyte achVendID4;
        private ushort usFirstCharIndex;
        private ushort usLastCharIndex;
        private short sTypoAscender;
        private short sTypoDescender;
        private short sTypoLineGap;
        private ushort usWinAscent;
        private ushort usWinDescent;
        /// <summary>
        /// Declared last, but it is the first field read and written after the version.
        /// </summary>
        private short xAvgCharWidth;

        public Os2Version0(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        /// <summary>
        /// Field order mirrors Write exactly, so changing one without the other breaks the round
        /// trip. The reader must sit just past the version number, which ReadOs2Table has already
        /// consumed.
        /// </summary>
        public override void Read(OpenTypeFontReader reader)
        {
            this.xAvgCharWidth = reader.ReadShort();
            this.usWeightClass = reader.ReadUShort();
            this.usWidthClass = reader.ReadUShort();
            this.fsType = reader.ReadShort();
            this.ySubscriptXSize = reader.ReadShort();
            this.ySubscriptYSize = reader.ReadShort();
            this.ySubscriptXOffset = reader.ReadShort();
            this.ySubscriptYOffset = reader.ReadShort();
            this.ySuperscriptXSize = reader.ReadShort();
            this.ySuperscriptYSize = reader.ReadShort();
            this.ySuperscriptXOffset = reader.ReadShort();
            this.ySuperscriptYOffset = reader.ReadShort();
            this.yStrikeoutSize = reader.ReadShort();
            this.yStrikeoutPosition = reader.ReadShort();
            this.sFamilyClass = reader.ReadShort();
            this.bFamilyType = reader.ReadChar();
            this.bSerifStyle = reader.ReadChar();
            this.bWeight = reader.ReadChar();
            this.bProportion = reader.ReadChar();
            this.bContrast = reader.ReadChar();
            this.bStrokeVariation = reader.ReadChar();
            this.bArmStyle = reader.ReadChar();
            this.bLetterform = reader.ReadChar();
            this.bMidline = reader.ReadChar();
            this.bXHeight = reader.ReadChar();
            this.ulUnicodeRange1 = reader.ReadULong();
            this.ulUnicodeRange2 = reader.ReadULong();
            this.ulUnicodeRange3 = reader.ReadULong();
            this.ulUnicodeRange4 = reader.ReadULong();
            this.achVendID1 = reader.ReadChar();
            this.achVendID2 = reader.ReadChar();
            this.achVendID3 = reader.ReadChar();
            this.achVendID4 = reader.ReadChar();
            this.fsSelection = reader.ReadUShort();
            this.usFirstCharIndex = reader.ReadUShort();
            this.usLastCharIndex = reader.ReadUShort();

            // A 68-byte table has no typographic or Windows metrics. Stopping here keeps the reads
            // inside the declared length, and those five fields stay 0.
            if (this.InitialLength == ShortTableLength)
            {
                return;
            }

            this.sTypoAscender = reader.ReadShort();
            this.sTypoDescender = reader.ReadShort();
            this.sTypoLineGap = reader.ReadShort();
            this.usWinAscent = reader.ReadUShort();
            this.usWinDescent = reader.ReadUShort();
        }

        /// <summary>
        /// base.Write emits the version through the virtual WriteVersion, so the number written is
        /// the most-derived class's. These fields then follow in Read's order.
        /// </summary>
        public override void Write(FontWriter writer)
        {
            base.Write(writer);
            writer.WriteShort(this.xAvgCharWidth);
            writer.WriteUShort(this.usWeightClass);
            writer.WriteUShort(this.usWidthClass);
            writer.WriteShort(this.fsType);
            writer.WriteShort(this.ySubscriptXSize);
            writer.WriteShort(this.ySubscriptYSize);
            writer.WriteShort(this.ySubscriptXOffset);
            writer.WriteShort(this.ySubscriptYOffset);
            writer.WriteShort(this.ySuperscriptXSize);
            writer.WriteShort(this.ySuperscriptYSize);
            writer.WriteShort(this.ySuperscriptXOffset);
            writer.WriteShort(this.ySuperscriptYOffset);
            writer.WriteShort(this.yStrikeoutSize);
            writer.WriteShort(this.yStrikeoutPosition);
            writer.WriteShort(this.sFamilyClass);
            writer.WriteChar(this.bFamilyType);
            writer.WriteChar(this.bSerifStyle);
            writer.WriteChar(this.bWeight);
            writer.WriteChar(this.bProportion);
            writer.WriteChar(this.bContrast);
            writer.WriteChar(this.bStrokeVariation);
            writer.WriteChar(this.bArmStyle);
            writer.WriteChar(this.bLetterform);
            writer.WriteChar(this.bMidline);
            writer.WriteChar(this.bXHeight);
            writer.WriteULong(this.ulUnicodeRange1);
            writer.WriteULong(this.ulUnicodeRange2);
            writer.WriteULong(this.ulUnicodeRange3);
            writer.WriteULong(this.ulUnicodeRange4);
            writer.WriteChar(this.achVendID1);
            writer.WriteChar(this.achVendID2);
            writer.WriteChar(this.achVendID3);
            writer.WriteChar(this.achVendID4);
            writer.WriteUShort(this.fsSelection);
            writer.WriteUShort(this.usFirstCharIndex);
            writer.WriteUShort(this.usLastCharIndex);

            // Same short-length test as Read, so a 68-byte table is written back as 68 bytes.
            if (this.InitialLength == ShortTableLength)
            {
                return;
            }

            writer.WriteShort(this.sTypoAscender);
            writer.WriteShort(this.sTypoDescender);
            writer.WriteShort(this.sTypoLineGap);
            writer.WriteUShort(this.usWinAscent);
            writer.WriteUShort(this.usWinDescent);
        }

        /// <summary>
        /// Derived versions override this, so only the most-derived number is written at the start
        /// of the table.
        /// </summary>
        public override void WriteVersion(FontWriter writer)
        {
            writer.WriteUShort(Os2Version0.Version);
        }
    }
}
