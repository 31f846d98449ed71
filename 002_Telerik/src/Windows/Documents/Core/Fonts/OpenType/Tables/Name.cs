using Telerik.Windows.Documents.Core.Fonts.Utils;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    /// <summary>
    /// Contains font family names. Inherits abstract class
    /// TrueTypeTableBase.
    /// </summary>
    internal abstract class Name : TrueTypeTableBase
    {
        /// <summary>
        /// The record length.
        /// </summary>
        protected readonly uint recordLength;

        /// <summary>
        /// Gets the font family.
        /// </summary>
        public abstract string FontFamily { get; }

        /// <summary>
        /// Reads the specific version of the Name table from the existing font file.
        /// </summary>
        /// <param name="reader">
        /// The reader.
        /// </param>
        /// <param name="recordLength">
        /// The record length.
        /// </param>
        /// <returns>
        /// Returns null when there is a not supported value for this table version.;
        /// </returns>
        internal static Name ReadNameTable(OpenTypeFontSourceBase fontSource, OpenTypeFontReader reader, uint recordLength)
        {
            ushort format = reader.ReadUShort();
            Name nameTable;
            if (format == 0)
            {
                nameTable = new NameFormat0(fontSource);
            }
            else if (format == 1)
            {
                nameTable = new NameFormat1(fontSource);
            }
            else
            {
                return null;
            }

            nameTable.InitialLength = recordLength;
            nameTable.Read(reader);
            return nameTable;
        }

        internal abstract string ReadName(ushort languageID, ushort nameID);

        internal abstract bool ContainsFontFamilyName(string fontFamilyName);

        /// <summary>
        /// Initializes a new instance of the <see cref="Name"/> class.
        /// </summary>
        /// <param name="fontFile">
        /// The font file.
        /// </param>
        public Name(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {
        }

        /// <summary>
        /// Gets the name table tag.
        /// </summary>
        public override uint Tag 
        {
            get { return Tags.NAME_TABLE; }
        }
    }
}
