/*
 * Reads an OpenType class definition table, which maps glyph ids to class numbers through
 * GetClassDef. ReadClassDefTable reads the leading format number, creates the format 1 or format 2
 * subclass and records where the table began. It then lets that subclass read the rest of the
 * table; any other format throws an ArgumentException.
 */
using System;
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.OpenType;
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    internal abstract class ClassDef : TableBase
    {
        internal abstract ushort GetClassDef(uint glyphId);

        protected ClassDef(OpenTypeFontSourceBase fontFile) : base(fontFile)
        {
        }
        
        /// <summary>
        /// Reads the class definition table.
        /// </summary>
        /// <param name="fontSource">The font source.</param>
        /// <param name="reader">The reader.</param>
        /// <returns>ClassDef</returns>
        internal static ClassDef ReadClassDefTable(OpenTypeFontSourceBase fontSource, OpenTypeFontReader reader)
        {
            ClassDef classDef = CreateClassDefTable(fontSource, reader);

            if (classDef != null)
            {
                // The reader now sits just past the format field, which is where each subclass's
                // Read begins.
                classDef.Read(reader);
            }

            return classDef;
        }

        private static ClassDef CreateClassDefTable(OpenTypeFontSourceBase fontSource, OpenTypeFontReader reader)
        {
            // Taken before the format is read, so Offset marks the start of the table rather than
            // the field after it.
            long currentPosition = reader.Position;
            ushort format = reader.ReadUShort();

            ClassDef classDef;
            switch (format)
            {
                case 1:
                    {
                        classDef = new ClassDefFormat1(fontSource);
                        break;
                    }
                case 2:
                    {
                        classDef = new ClassDefFormat2(fontSource);
                        break;
                    }
                default:
                    {
                        throw new ArgumentException(string.Format("Wrong ClassDef format: {0}", format));
                    }
            }

            classDef.Offset = currentPosition;

            return classDef;
        }
    }
}
