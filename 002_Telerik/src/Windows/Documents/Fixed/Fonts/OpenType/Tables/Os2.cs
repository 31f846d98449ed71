/*
 * Reads and writes the OS/2 font table in its several versions, and derives bold and italic flags
 * from the selection bits and the weight class. ReadOs2Table consumes the version number, builds
 * the matching version class, sets InitialLength and then lets that class read its fields. On
 * output, Write starts with the version number supplied by the most-derived class, and each
 * derived Write appends its own fields after calling base.Write.
 */
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    abstract class Os2 : TrueTypeTableBase, IOs2
    {
        /// <summary>
        /// Protected so the version classes fill them in Read; the bold and italic properties here
        /// only read them.
        /// </summary>
        protected ushort usWeightClass;
        protected ushort fsSelection;

        protected Os2(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        /// <summary>
        /// Bit 5 of the selection field decides first, and the weight class decides otherwise.
        /// Example: fsSelection 0x0020 gives true at once, while fsSelection 0 gives true with
        /// weight 600 and false with weight 400.
        /// </summary>
        public bool IsBold
        {
            get
            {
                if (this.CheckFsSelection(5))
                {
                    return true;
                }

                return this.CheckUsWeightClass();
            }
        }

        /// <summary>
        /// True when bit 0 or bit 9 of the selection field is set, e.g. 0x0001 or 0x0200; the
        /// weight class plays no part.
        /// </summary>
        public bool IsItalic
        {
            get
            {
                if (this.CheckFsSelection(0))
                {
                    return true;
                }

                return this.CheckFsSelection(9);
            }
        }

        public override uint Tag
        {
            get
            {
                return Tags.OS_2_TABLE;
            }
        }

        /// <summary>
        /// The version number is read here, so each Read override starts with the next field.
        /// Versions 2, 3 and 4 share one class, and any version above 5 returns null, so callers
        /// must handle a null table.
        /// </summary>
        public static Os2 ReadOs2Table(OpenTypeFontSourceBase fontSource, OpenTypeFontReader reader, uint initialLength)
        {
            ushort version = reader.ReadUShort();

            Os2 os2;
            switch (version)
            {
                case 0:
                    os2 = new Os2Version0(fontSource);
                    break;
                case 1:
                    os2 = new Os2Version1(fontSource);
                    break;
                case 2:
                case 3:
                case 4:
                    os2 = new Os2Version4(fontSource);
                    break;
                case 5:
                    os2 = new Os2Version5(fontSource);
                    break;
                default:
                    return null;
            }

            // InitialLength must be set before Read, because the version 0 reader compares it with
            // the short table length to decide whether to stop early.
            os2.InitialLength = initialLength;
            os2.Read(reader);

            return os2;
        }

        public override void Write(FontWriter writer)
        {
            this.WriteVersion(writer);
        }

        private bool CheckUsWeightClass()
        {
            // Strictly greater than 500, so a normal or medium weight is not counted as bold.
            return this.usWeightClass > 500;
        }

        /// <summary>
        /// Tests one bit by masking: bit 5 uses the mask 1 &lt;&lt; 5 = 32, and any nonzero result
        /// counts as set.
        /// </summary>
        private bool CheckFsSelection(int bit)
        {
            return ((this.fsSelection & (1 << bit)) != 0);
        }

        public abstract void WriteVersion(FontWriter writer);
    }
}
