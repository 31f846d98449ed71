/*
 * Serves an OpenType font whose glyph outlines come from a CFF table instead of TrueType glyph
 * data. The CFF table is parsed on first use of CFF: its length is estimated from the table
 * directory, its bytes are copied out of the reader, and they are parsed into a CFF font source.
 * That CFF source then supplies scaled glyph outlines and produces the subset CFF bytes.
 * Subsetting returns the original data when the used ID count matches the glyph count. Otherwise
 * the inherited Write builds the font, and the overrides here supply the OTTO version tag and the
 * CFF table entry.
 */
using System.Collections.Generic;
using System.IO;
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.Glyphs;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils;
using Telerik.Windows.Documents.Core.Fonts.Type1;
using Telerik.Windows.Documents.Core.Fonts.Type1.CFFFormat;
using Telerik.Windows.Documents.Fixed.Utilities.Rendering.Fonts;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType
{
    internal class CFFOpenTypeFontSource : OpenTypeFontSource
    {
        /// <summary>
        /// Backing field for CFF, filled through EnsureField with the result of GetCFF.
        /// </summary>
        private CFFFontSource cff;

        public CFFOpenTypeFontSource(FontProperties fontProperties, OpenTypeFontReader reader)
            : base(fontProperties, reader)
        {
        }

        public CFFOpenTypeFontSource(OpenTypeFontReader reader)
            : this(null, reader)
        {
        }

        internal CFFFontSource CFF { get { return EnsureField(this.GetCFF, ref cff); } }

        protected CFFFontSource GetCFF()
        {
            // A font without OpenType (CFF) outlines has no CFF table to read, so null is returned
            // and CFF yields null.
            if (!this.OffsetTable.HasOpenTypeOutlines)
            {
                return null;
            }

            CFFFontSource cff = this.ReadCFFTable();
            return cff;
        }

        protected override void GetScaleGlyphOutlines(IPathGlyph glyph, double fontSize)
        {
            GlyphUtils.TryLoadPathGlyph(glyph, fontSize, CFF);
        }

        public override byte[] ComputeSubset(List<uint> usedCharIDs)
        {
            // Only the counts are compared. For example, 250 used IDs in a 250-glyph font return
            // Data as it is, with no rewrite.
            if (usedCharIDs.Count == GlyphCount)
            {
                return Data;
            }

            using (FontWriter exportWriter = new FontWriter())
            {
                Write(exportWriter, usedCharIDs);
                byte[] exportData = exportWriter.GetBytes();
                return exportData;
            }
        }

        protected override void WriteSfntVersion(FontWriter writer)
        {
            // OTTO is the sfnt version tag that marks CFF-based outlines, so a subset written here
            // keeps that marking.
            writer.WriteULong(Tags.OTTO_TAG);
        }

        #region CFF table

        protected override void PrepareSpecificTablesToExport(Dictionary<TableRecord, FontWriter> tablesToExport, List<uint> usedCharIDs)
        {
            PrepareCFFTable(tablesToExport, this.CFF, usedCharIDs);
        }

        static void PrepareCFFTable(Dictionary<TableRecord, FontWriter> tablesToExport, CFFFontSource cFF, List<uint> usedCharIDs)
        {
            FontWriter cffTableWriter = new FontWriter();
            // The CFF source builds its own subset. The record's length and checksum below are
            // then computed from exactly these bytes.
            byte[] cffTableData = cFF.ComputeSubset(usedCharIDs);
            cffTableWriter.Write(cffTableData);

            TableRecord cffTable = new TableRecord();
            cffTable.Length = (uint)cffTableWriter.Length;
            cffTable.Tag = Tags.CFF_TABLE;
            byte[] cmapTableBytes = cffTableWriter.GetBytes();
            // The checksum covers the CFF bytes just written, even though the local is named
            // cmapTableBytes.
            cffTable.CheckSum = OpenTypeFontSourceBase.CalculateChecksum(cmapTableBytes);

            tablesToExport.Add(cffTable, cffTableWriter);
        }

        private CFFFontSource ReadCFFTable()
        {
            // The directory gives no usable length here, so GetTableLength estimates one. The
            // buffer is sized to that estimate.
            int cffTableLength = this.GetTableLength(Tags.CFF_TABLE);
            byte[] data = new byte[cffTableLength];

            this.Reader.BeginReadingBlock();
            // Table offsets are measured from the font's own start, so this.Offset is added. For
            // example, a font at 12 with the table at 400 seeks to 412.
            long offset = this.Offset + this.tables[Tags.CFF_TABLE].Offset;
            this.Reader.Seek(offset, SeekOrigin.Begin);
            this.Reader.Read(data, cffTableLength);
            this.Reader.EndReadingBlock();

            CFFFontFile cffFontFile = new CFFFontFile(data);
            return cffFontFile.FontSource;
        }

        /// <summary>
        /// Estimates a table's length as the gap to the nearest table that starts after it, or up
        /// to the end of the stream if none does. For example, with the table at 1000, others at
        /// 200, 1500 and 3000, and a stream of 5000 bytes: the estimate starts at 4000, the table
        /// at 200 gives -800 and is skipped, 1500 gives 500 and is kept, and 3000 gives 2000, which
        /// is not smaller, so the result is 500.
        /// </summary>
        private int GetTableLength(uint tag)
        {
            TableRecord table = this.tables[tag];

            int length = (int)(this.Reader.Length - (long)table.Offset);
            foreach (TableRecord anotherTable in this.tables.Values)
            {
                int currLength = (int)(anotherTable.Offset - table.Offset);
                // The table itself gives 0, and tables that start earlier give negative gaps. Both
                // are skipped by the > 0 test.
                if (currLength > 0 && currLength < length)
                {
                    length = currLength;
                }
            }

            return length;
        }

        #endregion
    }
}
