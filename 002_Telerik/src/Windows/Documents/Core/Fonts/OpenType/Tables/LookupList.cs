using System.IO;
using Telerik.Windows.Documents.Core.Fonts.Utils;
using Telerik.Windows.Documents.Fixed.Fonts.OpenType.LayoutInformation;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    /// <summary>
    /// A list of lookup instances. Inherits the <see cref="T:Telerik.Windows.Documents.Core.Fonts.OpenType.TableBase"/> class.      
    /// </summary>
    internal class LookupList : TableBase
    {
        /// <summary>
        /// The lookup offsets.
        /// </summary>
        private ushort[] lookupOffsets;

        /// <summary>
        /// The lookups.
        /// </summary>
        private Lookup[] lookups;

        /// <summary>
        /// Initializes a new instance of the <see cref="LookupList"/> class.
        /// </summary>
        /// <param name="fontFile">A font file.</param>
        public LookupList(OpenTypeFontSourceBase fontFile)
            : base(fontFile)
        {
        }

        /// <summary>
        /// Reads a <see cref="T:Telerik.Windows.Documents.Fixed.Fonts.OpenType.LayoutInformation.Lookup"/> from the specified offset.
        /// </summary>
        /// <param name="reader">The <see cref="BigEndianReader"/>.</param>
        /// <param name="offset">The <see cref="Lookup"/> offset.</param>
        /// <returns>
        /// The <see cref="Lookup"/>.
        /// </returns>
        private Lookup ReadLookup(OpenTypeFontReader reader, ushort offset)
        {
            reader.BeginReadingBlock();

            long lookupOffset = this.Offset + offset;
            reader.Seek(lookupOffset, System.IO.SeekOrigin.Begin);

            // The lookup type is the first information in the lookup data.
            ushort lookupType = reader.ReadUShort();

            if (!Lookup.IsSupported(lookupType))
            {
                reader.EndReadingBlock();
                return null;
            }

            Lookup lookup = new Lookup(this.FontSource, lookupType);
            lookup.Offset = lookupOffset;

            lookup.Read(reader);

            reader.EndReadingBlock();

            return lookup;
        }

        /// <summary>
        /// Gets the lookup at the specified index. 
        /// </summary>
        /// <param name="index">The index.</param>
        public Lookup GetLookup(ushort index)
        {
            if (this.lookups[index] == null && this.lookupOffsets != null)
            {
                this.lookups[index] = this.ReadLookup(this.Reader, this.lookupOffsets[index]);
            }

            return this.lookups[index];
        }

        /// <summary>
        /// Reads the data from this instance.
        /// </summary>
        /// <param name="reader">An instance of <see cref="BigEndianReader"/>.</param>
        public override void Read(OpenTypeFontReader reader)
        {
            // Total number of lookups defined in this lookup list.
            ushort lookupCount = reader.ReadUShort();

            // Lookup array located after lookups count.
            this.lookupOffsets = new ushort[lookupCount];
            this.lookups = new Lookup[lookupCount];
            for (int i = 0; i < lookupCount; i++)
            {
                this.lookupOffsets[i] = reader.ReadUShort();
            }
        }

        /// <summary>
        /// Overriden by subclasses. This method writes the lookup list
        /// to a new font.
        /// </summary>
        /// <param name="writer">An instance of the <see cref="FontWriter"/> class.</param>
        public override void Write(FontWriter writer)
        {
            writer.WriteUShort((ushort)this.lookupOffsets.Length);
            for (ushort i = 0; i < this.lookupOffsets.Length; i++)
            {
                var lookup = this.GetLookup(i);
                if (lookup == null)
                {
                    writer.WriteUShort(Tags.NULL_TYPE);
                }
                else
                {
                    lookup.Write(writer);
                }
            }
        }
    }
}
