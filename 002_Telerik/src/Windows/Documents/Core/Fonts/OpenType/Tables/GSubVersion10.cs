using Telerik.Windows.Documents.Core.Fonts.Utils;
using Telerik.Windows.Documents.Fixed.Fonts.OpenType.LayoutInformation;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    /// <summary>
    /// Defines the GSub table - glyphs data and lookups. Overrides the 
    /// <see cref="T:Telerik.Windows.Documents.Core.Fonts.OpenType.GlyphSubstitution"/> class.
    /// </summary>
    internal class GSubVersion10 : GlyphSubstitution
    {
        protected const int MajorVersion = 1;

        private const int MinorVersion = 0;

        private const int GSubHeaderSize = 10;

        /// <summary>
        /// The script list offset.
        /// </summary>
        protected ushort scriptListOffset;

        /// <summary>
        /// The feature list offset.
        /// </summary>
        protected ushort featureListOffset;

        /// <summary>
        /// The lookup list offset.
        /// </summary>
        protected ushort lookupListOffset;

        /// <summary>
        /// The script list.
        /// </summary>
        private ScriptList scriptList;

        /// <summary>
        /// The lookup list.
        /// </summary>
        private LookupList lookupList;

        /// <summary>
        /// The feature list.
        /// </summary>
        private FeatureList featureList;

        /// <summary>
        /// The raw table data when the GSub table is read lazy.
        /// </summary>
        private byte[] tableData;

        /// <summary>
        /// Initializes a new instance of the <see cref="GSubVersion10"/> class.
        /// </summary>
        /// <param name="fontSource">A font file.</param>
        public GSubVersion10(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {
        }

        /// <summary>
        /// Reads from the font file.
        /// </summary>
        /// <param name="reader">
        /// An instance of <see cref="T:Telerik.Windows.Documents.Core.Fonts.Utils.BigEndianReader"/>.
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
            this.scriptListOffset = reader.ReadUShort();
            this.featureListOffset = reader.ReadUShort();
            this.lookupListOffset = reader.ReadUShort();
        }

        /// <summary>
        /// Read the data of this table. The data are the tables that are read lazy.
        /// </summary>
        /// <param name="reader">
        /// The <see cref="T:Telerik.Windows.Documents.Core.Fonts.Utils.BigEndianReader"/> instance.
        /// </param>
        public override void ReadData(OpenTypeFontReader reader)
        {
            long declaredLength = (long)this.InitialLength - GSubHeaderSize;
            int length = declaredLength > 0 && declaredLength <= int.MaxValue ? (int)declaredLength : 0;

            this.tableData = new byte[length];
            reader.Read(this.tableData, length);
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
            writer.WriteUShort(this.scriptListOffset);
            writer.WriteUShort(this.featureListOffset);
            writer.WriteUShort(this.lookupListOffset);
        }

        /// <summary>
        /// Writes the lists - script, feature, lookup.
        /// </summary>
        /// <param name="writer">
        /// The instance of the <see cref="FontWriter"/> class.
        /// </param>
        public override void WriteLists(FontWriter writer)
        {
            writer.Write(this.tableData);
        }

        /// <summary>
        /// Reads the specific version script list.
        /// </summary>
        protected override void ReadScriptList()
        {
            this.scriptList = new ScriptList(this.FontSource);
            this.ReadTable<ScriptList>(this.scriptList, this.scriptListOffset);
        }

        /// <summary>
        /// Reads the specific version feature list.
        /// </summary>
        protected override void ReadFeatureList()
        {
            this.featureList = new FeatureList(this.FontSource);
            this.ReadTable<FeatureList>(this.featureList, this.featureListOffset);
        }

        /// <summary>
        /// Reads the specific version lookup list.
        /// </summary>
        protected override void ReadLookupList()
        {
            this.lookupList = new LookupList(this.FontSource);
            this.ReadTable<LookupList>(this.lookupList, this.lookupListOffset);
        }

        /// <summary>
        /// Returns a <see cref="T:Telerik.Windows.Documents.Fixed.Fonts.OpenType.LayoutInformation.Script"/> with the give tag.
        /// </summary>
        /// <param name="tag">The script tag.</param>
        /// <returns>Returns a <see cref="Script"/> with the give tag. Returns null if such tag has not been found.</returns>
        public override Script GetScript(uint tag)
        {
            if (this.scriptList == null)
            {
                this.ReadScriptList();
            }

            return this.scriptList.GetScript(tag);
        }

        /// <summary>
        /// Returns a <see cref="T:Telerik.Windows.Documents.Fixed.Fonts.OpenType.LayoutInformation.Feature"/> at the specified index.
        /// </summary>
        /// <param name="index">The feature index.</param>
        /// <returns>Returns a <see cref="T:Telerik.Windows.Documents.Fixed.Fonts.OpenType.LayoutInformation.Feature"/> at the specified index.</returns>
        public override Feature GetFeature(ushort index)
        {
            if (this.featureList == null)
            {
                this.ReadFeatureList();
            }

            return this.featureList.GetFeature(index);
        }

        /// <summary>
        /// Returns a <see cref="T:Telerik.Windows.Documents.Fixed.Fonts.OpenType.LayoutInformation.Lookup"/> at the specified index.
        /// </summary>
        /// <param name="index">The lookup index.</param>
        /// <returns>Returns a <see cref="T:Telerik.Windows.Documents.Fixed.Fonts.OpenType.LayoutInformation.Lookup"/> at the specified index.</returns>
        public override Lookup GetLookup(ushort index)
        {
            if (this.lookupList == null)
            {
                this.ReadLookupList();
            }

            return this.lookupList.GetLookup(index);
        }
    }
}
