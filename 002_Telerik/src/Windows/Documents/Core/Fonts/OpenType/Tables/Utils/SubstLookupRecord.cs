/*
 * Holds two 16-bit fields, SequenceIndex and a lookup index, which are read and written in that
 * order. The Lookup object is resolved from the font source by index only on first access, then
 * cached.
 */
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils
{
    internal class SubstLookupRecord : TableBase
    {
        private ushort lookupIndex;
        private Lookup lookup;

        public SubstLookupRecord(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        public ushort SequenceIndex
        {
            get;
            private set;
        }

        public Lookup Lookup
        {
            get
            {
                // A null result is not cached, so each later access asks the font source again.
                if (this.lookup == null)
                {
                    this.lookup = this.FontSource.GetLookup(this.lookupIndex);
                }

                return this.lookup;
            }
        }

        public override void Read(OpenTypeFontReader reader)
        {
            this.SequenceIndex = reader.ReadUShort();
            this.lookupIndex = reader.ReadUShort();
        }

        public override void Write(FontWriter writer)
        {
            writer.WriteUShort(this.SequenceIndex);
            writer.WriteUShort(this.lookupIndex);
        }
    }
}
