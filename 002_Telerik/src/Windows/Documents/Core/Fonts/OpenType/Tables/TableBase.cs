/*
 * Serves as the base for font tables. It keeps the owning font source, exposes that source's
 * reader, and records each table's absolute Offset. ReadTable finds a child table at this table's
 * Offset plus a 16-bit relative offset, reads it, then stores the child's absolute position. The
 * child can then resolve its own children from that position.
 */
using System.IO;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    internal abstract class TableBase : ITable
    {
        private readonly OpenTypeFontSourceBase fontSource;

        public TableBase(OpenTypeFontSourceBase fontSource)
        {
            this.fontSource = fontSource;
        }

        public abstract void Read(OpenTypeFontReader reader);

        public abstract void Write(FontWriter writer);

        public long Offset { get; set; }

        internal uint InitialLength { get; set; }

        protected OpenTypeFontReader Reader
        {
            get
            {
                return this.fontSource.Reader;
            }
        }

        protected OpenTypeFontSourceBase FontSource
        {
            get
            {
                return this.fontSource;
            }
        }

        protected T ReadTable<T>(OpenTypeFontReader reader, ushort offset, T tableInstance)
            where T : TableBase
        {
            reader.BeginReadingBlock();

            // For example, a table at 1000 reading a child at offset 24 seeks to 1024.
            long position = this.Offset + offset;
            reader.Seek(position, SeekOrigin.Begin);

            tableInstance.Read(reader);
            // The child's Offset is set only after its Read returns, so its Read cannot use its
            // own Offset.
            tableInstance.Offset = position;

            reader.EndReadingBlock();

            return tableInstance;
        }
    }
}
