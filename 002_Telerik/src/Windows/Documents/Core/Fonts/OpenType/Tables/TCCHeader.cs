using System.Collections.Generic;
using System.IO;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    /// <summary>
    /// Reads a TrueType collection header: a tag, a version, a font count and one absolute offset
    /// per font. Read must run before Fonts, which builds one OpenTypeFontSource per offset the
    /// first time it is accessed and caches the array. Fonts reads through the collection's reader,
    /// not through the reader passed to Read.
    /// </summary>
    internal class TCCHeader
    {
        private readonly TrueTypeCollection collection;
        private uint[] offsetTable;
        private OpenTypeFontSourceBase[] fonts;

        public TCCHeader(TrueTypeCollection collection)
        {
            this.collection = collection;
        }

        private static OpenTypeFontSource ReadTrueTypeFontFile(OpenTypeFontReader reader, uint offset)
        {
            reader.BeginReadingBlock();
            // The offset is absolute, because the seek is from the start of the stream and no base
            // is added to it.
            reader.Seek(offset, SeekOrigin.Begin);
            OpenTypeFontSource file = new OpenTypeFontSource(reader);
            reader.EndReadingBlock();

            return file;
        }

        protected OpenTypeFontReader Reader
        {
            get
            {
                return this.collection.Reader;
            }
        }

        public OpenTypeFontSourceBase[] Fonts
        {
            get
            {
                if (this.fonts == null)
                {
                    // This is built only once, so every later access returns the same font
                    // objects.
                    this.fonts = new OpenTypeFontSourceBase[this.offsetTable.Length];
                    for (int i = 0; i < this.offsetTable.Length; i++)
                    {
                        this.fonts[i] = TCCHeader.ReadTrueTypeFontFile(this.Reader, this.offsetTable[i]);
                    }
                }

                return this.fonts;
            }
        }

        public void Read(OpenTypeFontReader reader)
        {
            // The tag and version are read only to move past them; neither is kept.
            uint tag = reader.ReadULong();
            double version = reader.ReadFixed();

            uint fontCount = reader.ReadULong();

            List<uint> offsets = new List<uint>();
            // The counter is a uint to match the 32-bit font count, so a count of 0 leaves the
            // offset table empty.
            for (uint i = 0; i < fontCount; i++)
            {
                offsets.Add(reader.ReadULong());
            }

            this.offsetTable = offsets.ToArray();
        }
    }
}
