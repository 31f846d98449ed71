/*
 * Reads a count-prefixed list of 16-bit glyph values into Substitutes, and writes the length
 * followed by each value in the same order. A round trip therefore preserves both the count and
 * the order.
 */
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils
{
    internal class Sequence : TableBase
    {
        public Sequence(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {
        }

        public ushort[] Substitutes
        {
            get;
            private set;
        }

        public override void Read(OpenTypeFontReader reader)
        {
            ushort nSubst = reader.ReadUShort();
            this.Substitutes = new ushort[nSubst];

            for (int i = 0; i < nSubst; i++)
            {
                this.Substitutes[i] = reader.ReadUShort();
            }
        }

        public override void Write(FontWriter writer)
        {
            // Substitutes has a private setter and is assigned only in Read, so Write needs a
            // prior Read.
            writer.WriteUShort((ushort)this.Substitutes.Length);

            for (int i = 0; i < this.Substitutes.Length; i++)
            {
                writer.WriteUShort(this.Substitutes[i]);
            }
        }
    }
}
