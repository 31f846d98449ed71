using Telerik.Windows.Documents.Core.Fonts.Utils;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    /// <summary>
    /// Defines the GSub table - glyphs data and lookups. Overrides the 
    /// <see cref="T:Telerik.Windows.Documents.Core.Fonts.OpenType.GlyphSubstitution"/> class.
    /// </summary>
    internal class GSubVersion11 : GSubVersion10
    {
        private const int MinorVersion = 1;

        /// <summary>
        /// The feature variations offset.
        /// </summary>
        private uint featureVariationsOffset;

        /// <summary>
        /// Initializes a new instance of the <see cref="GSubVersion11"/> class.
        /// </summary>
        /// <param name="fontSource">A font file.</param>
        public GSubVersion11(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {
        }

        /// <summary>
        /// Reads from the font file.
        /// </summary>
        /// <param name="reader">
        /// An instance of <see cref="BigEndianReader"/>.
        /// </param>
        public override void Read(OpenTypeFontReader reader)
        {
            base.Read(reader);
        }

        /// <summary>
        /// Reads the data from the header.
        /// </summary>
        /// <param name="reader">
        /// The instance of the <see cref="BigEndianReader"/> class.
        /// </param>
        public override void ReadHeader(OpenTypeFontReader reader)
        {
            base.ReadHeader(reader);
            this.featureVariationsOffset = reader.ReadULong();
        }

        /// <summary>
        /// Read the data of this table. The data are the tables that are read lazy.
        /// </summary>
        /// <param name="reader">
        /// The instance of the <see cref="BigEndianReader"/> class.
        /// </param>
        public override void ReadData(OpenTypeFontReader reader)
        {
            base.ReadData(reader);
        }

        /// <summary>
        /// Overriden by subclasses.
        /// </summary>
        /// <param name="writer">
        /// An instance of the <see cref="FontWriter"/> class.
        /// </param>
        public override void Write(FontWriter writer)
        {
            base.Write(writer);
        }

        /// <summary>
        /// Writes the current version of the GSUB table.
        /// </summary>
        /// <param name="writer">
        /// The instance of the <see cref="FontWriter"/> class.
        /// </param>
        public override void WriteVersion(FontWriter writer)
        {
            writer.WriteUShort(MajorVersion);
            writer.WriteUShort(MinorVersion);
        }

        /// <summary>
        /// Writes the specific header data.
        /// </summary>
        /// <param name="writer">
        /// The instance of the <see cref="FontWriter"/> class.
        /// </param>
        public override void WriteHeader(FontWriter writer)
        {
            base.WriteHeader(writer);
            writer.WriteULong(this.featureVariationsOffset);
        }

        /// <summary>
        /// Writes the lists - script, feature, lookup.
        /// </summary>
        /// <param name="writer">
        /// The instance of the <see cref="FontWriter"/> class.
        /// </param>
        public override void WriteLists(FontWriter writer)
        {
            base.WriteLists(writer);
        }
    }
}
