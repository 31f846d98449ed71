/*
 * Parses the version 0 kerning table into a list of subtables and, for a given glyph pair, merges
 * each subtable's value into one horizontal and one vertical point. GetKerning relies on the list
 * that Read creates, so it must be called after Read. Only subtables for which
 * KerningSubTable.ReadSubTable returns non-null are kept. Those same subtables are the only ones
 * consulted and the only ones written back.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.TrueTypeTables
{
    internal class Kerning : TrueTypeTableBase
    {
        private const int Version = 0;

        private List<KerningSubTable> subTables;

        public Kerning(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        public override uint Tag
        {
            get
            {
                return Tags.KERN_TABLE;
            }
        }

        /// <summary>
        /// Sorts each subtable by IsHorizontal, HasMinimumValues and IsCrossStream. An ordinary
        /// value is added to its running total, but when Override is set it replaces the total.
        /// Subtables are visited in stored order. For example, inline horizontal values of +10,
        /// then +5, then an override of -3, then +2 give horizontalX = -1. Minimum subtables keep
        /// only the last value seen, and they are applied after the loop.
        /// </summary>
        public KerningInfo GetKerning(ushort leftGlyphIndex, ushort rightGlyphIndex)
        {
            double horizontalX = 0;
            double verticalY = 0;
            double horizontalY = 0;
            double verticalX = 0;

            short? crossStreamHorizontalMinumumX = null;
            short? crossStreamHorizontalMinimumY = null;
            short? inlineStreamHorizontalMinumumX = null;
            short? inlineStreamHorizontalMinimumY = null;

            for (int i = 0; i < this.subTables.Count; i++)
            {
                KerningSubTable subTable = this.subTables[i];

                // A pair a subtable does not list normally yields 0 (as in format 0), so it adds
                // nothing.
                short value = subTable.GetValue(leftGlyphIndex, rightGlyphIndex);

                if (subTable.IsHorizontal)
                {
                    if (subTable.HasMinimumValues)
                    {
                        if (subTable.IsCrossStream)
                        {
                            crossStreamHorizontalMinumumX = value;
                        }
                        else
                        {
                            inlineStreamHorizontalMinumumX = value;
                        }
                    }
                    else if (subTable.IsCrossStream)
                    {
                        if (subTable.Override)
                        {
                            horizontalY = value;
                        }
                        else
                        {
                            horizontalY += value;
                        }
                    }
                    else
                    {
                        if (subTable.Override)
                        {
                            horizontalX = value;
                        }
                        else
                        {
                            horizontalX += value;
                        }
                    }
                }
                else
                {
                    // Vertical minimums are stored crosswise to the horizontal case. A
                    // cross-stream minimum goes into the variable that is later compared with
                    // verticalY, the cross-stream total. An inline minimum goes into the one
                    // compared with verticalX.
                    if (subTable.HasMinimumValues)
                    {
                        if (subTable.IsCrossStream)
                        {
                            inlineStreamHorizontalMinimumY = value;
                        }
                        else
                        {
                            crossStreamHorizontalMinimumY = value;
                        }
                    }
                    else if (subTable.IsCrossStream)
                    {
                        if (subTable.Override)
                        {
                            verticalY = value;
                        }
                        else
                        {
                            verticalY += value;
                        }
                    }
                    else
                    {
                        if (subTable.Override)
                        {
                            verticalX = value;
                        }
                        else
                        {
                            verticalX += value;
                        }
                    }
                }
            }

            // apply minimums
            if (inlineStreamHorizontalMinumumX.HasValue && inlineStreamHorizontalMinumumX > horizontalX)
            {
                // A minimum can only raise a total. A sum of -8 with a minimum of -5 becomes -5,
                // while a sum of 3 stays 3.
                horizontalX = inlineStreamHorizontalMinumumX.Value;
            }

            if (crossStreamHorizontalMinumumX.HasValue && crossStreamHorizontalMinumumX > horizontalY)
            {
                horizontalY = crossStreamHorizontalMinumumX.Value;
            }

            if (crossStreamHorizontalMinimumY.HasValue && crossStreamHorizontalMinimumY > verticalX)
            {
                verticalX = crossStreamHorizontalMinimumY.Value;
            }

            if (inlineStreamHorizontalMinimumY.HasValue && inlineStreamHorizontalMinimumY > verticalY)
            {
                verticalY = inlineStreamHorizontalMinimumY.Value;
            }

            // In each point, one coordinate holds the non-cross-stream total and the other holds
            // the cross-stream total. The values are unscaled subtable values.
            KerningInfo kerning = new KerningInfo();
            kerning.HorizontalKerning = new Point(horizontalX, horizontalY);
            kerning.VerticalKerning = new Point(verticalX, verticalY);

            return kerning;
        }

        public override void Read(OpenTypeFontReader reader)
        {
            ushort version = reader.ReadUShort();
            // The version is checked only by a debug assertion, and reading continues in release
            // builds.
            Debug.Assert(version == Kerning.Version);

            ushort nTables = reader.ReadUShort();
            this.subTables = new List<KerningSubTable>(nTables);
            for (int i = 0; i < nTables; i++)
            {
                KerningSubTable subTable = KerningSubTable.ReadSubTable(this.FontSource, reader);
                // Skipped subtables make the count written later smaller than the count read here.
                if (subTable != null)
                {
                    this.subTables.Add(subTable);
                }
            }
        }

        public override void Write(FontWriter writer)
        {
            // Always writes version 0 and the number of kept subtables. Each subtable then writes
            // its own header and body.
            ushort version = 0;
            writer.WriteUShort(version);

            ushort nTables = (ushort)this.subTables.Count;
            writer.WriteUShort(nTables);

            for (int i = 0; i < this.subTables.Count; i++)
            {
                KerningSubTable subTable = this.subTables[i];
                subTable.Write(writer);
            }
        }
    }

    internal class KerningInfo
    {
        public Point HorizontalKerning
        {
            get;
            set;
        }

        public Point VerticalKerning
        {
            get;
            set;
        }
    }
}
