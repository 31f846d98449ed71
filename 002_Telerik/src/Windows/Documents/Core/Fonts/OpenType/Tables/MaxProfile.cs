using Telerik.Windows.Documents.Core.Fonts.Utils;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    /// <summary>
    /// Contains information to refer allocate the memory.
    /// </summary>
    internal abstract class MaxProfile : TrueTypeTableBase
    {
        /// <summary>
        /// Contaons the major number of the MAX table.
        /// </summary>
        protected const int MajorNumber = 0x00005000;

        /// <summary>
        /// Contaons the minor number of the MAX table.
        /// </summary>
        protected const int MinorNumber = 0x00010000;

        /// <summary>
        /// Initializes a new instance of the <see cref="MaxProfile"/> class.
        /// </summary>
        /// <param name="fontFile">
        /// The font file.
        /// </param>
        public MaxProfile(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        /// <summary>
        /// Gets the maxp table tag.
        /// </summary>
        public override uint Tag 
        {
            get { return Tags.MAXP_TABLE; }
        }

        /// <summary>
        /// Gets the number of glyphs.
        /// It is True Type Font number of glyphs.
        /// </summary>
        public ushort NumGlyphs { get; protected set; }

        /// <summary>
        /// Reads the specific version of the MaxProfile table from the existig font file.
        /// </summary>
        /// <param name="reader">
        /// The reader.
        /// </param>
        /// <param name="initialLength">
        /// The initial length.
        /// </param>
        /// <returns>
        /// Returns null when there is a not supported value for this table version.
        /// </returns>
        public static MaxProfile ReadMaxProfileTable(OpenTypeFontSourceBase fontSource, OpenTypeFontReader reader, uint initialLength)
        {
            int version = reader.ReadLong();
            MaxProfile maxProfileTable;
            if (version == MajorNumber)
            {
                maxProfileTable = new MaxProfileVersion05(fontSource);
            }
            else if (version == MinorNumber)
            {
                maxProfileTable = new MaxProfileVersion1(fontSource);
            }
            else
            {
                return null;
            }

            maxProfileTable.InitialLength = initialLength;
            maxProfileTable.Read(reader);
            return maxProfileTable;
        }

        /// <summary>
        /// Writes the MaxProfile table to the new OpenType font.
        /// </summary>
        /// <param name="writer">
        /// The font writer.
        /// </param>
        public override void Write(FontWriter writer)
        {
            this.WriteVersion(writer);
        }

        public abstract void WriteVersion(FontWriter writer);
    }
}
