using Telerik.Windows.Documents.Core.Fonts.Utils;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    internal class MaxProfileVersion05 : MaxProfile
    {
        public MaxProfileVersion05(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {            
        }

        /// <summary>
        /// Reads the valies from the font file.
        /// </summary>
        /// <param name="reader">
        /// An instance of the <see cref="BigEndianReader"/> class.
        /// </param>
        public override void Read(OpenTypeFontReader reader)
        {
            this.NumGlyphs = reader.ReadUShort();
        }

        /// <summary>
        /// Writes the current table to a new font file.
        /// </summary>
        /// <param name="writer">
        /// An instance of the <see cref="FontWriter"/> class.
        /// </param>
        public override void Write(FontWriter writer)
        {
            base.Write(writer);
            writer.WriteUShort(this.NumGlyphs);
        }

        public override void WriteVersion(FontWriter writer)
        {
            writer.WriteLong(MajorNumber);
        }
    }
}
