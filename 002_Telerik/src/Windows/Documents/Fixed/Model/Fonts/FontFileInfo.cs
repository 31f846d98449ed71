using Telerik.Windows.Documents.Fixed.Model.Common;

namespace Telerik.Windows.Documents.Fixed.Model.Fonts
{
    /// <summary>
    /// Represents some info about stream containing the font program met in <see cref="FontDescriptor"/>.
    /// </summary>
    internal class FontFileInfo
    {
        /// <summary>
        /// The wrappers are readonly and built once. Callers read and set values through the same
        /// instances for the whole life of the object.
        /// </summary>
        private readonly PdfProperty<FontFileType> fileType;
        private readonly PdfProperty<FontFileSubType> fileSubType;
        /// <summary>
        /// Length1, Length2 and Length3 describe separate portions of a Type 1 program. Each is set
        /// independently of the others and of the file type.
        /// </summary>
        private readonly PdfProperty<int> length1;
        private readonly PdfProperty<int> length2;
        private readonly PdfProperty<int> length3;
        /// <summary>
        /// Nothing here parses the metadata bytes.
        /// </summary>
        private readonly PdfProperty<byte[]> metadata;

        /// <summary>
        /// Creates new instance of <see cref="FontFileInfo"/> class.
        /// </summary>
        public FontFileInfo()
        {
            // Every wrapper is created here, so no getter returns null, even before any value is
            // set.
            this.fileType = new PdfProperty<FontFileType>();
            this.fileSubType = new PdfProperty<FontFileSubType>();
            this.length1 = new PdfProperty<int>();
            this.length2 = new PdfProperty<int>();
            this.length3 = new PdfProperty<int>();
            this.metadata = new PdfProperty<byte[]>();
        }

        /// <summary>
        /// Gets the font file type.
        /// </summary>
        internal PdfProperty<FontFileType> FileType
        {
            get
            {
                // Returns the stored wrapper itself, so setting its value changes this object.
                return fileType;
            }
        }

        /// <summary>
        /// Gets the file subtype type. Maps to the SubType key of the font file stream.
        /// </summary>
        internal PdfProperty<FontFileSubType> FileSubType
        {
            get
            {
                return fileSubType;
            }
        }

        /// <summary>
        /// Gets the length (in bytes) of a Type 1 font program's cleartext portion (see 7.9.2.1, "Overview of font programs"), after it is decoded from its (optional) ASCII-Hex or ASCII85 encoding, as filtered by any other filters specified by the stream's filter dictionary (see 7.3.8.2, "Filter Concepts"). 
        /// </summary>
        internal PdfProperty<int> Length1
        {
            get
            {
                return length1;
            }
        }

        /// <summary>
        /// Gets the length (in bytes) of the encrypted portion of the Type 1 font program (see 7.4.9, "Length1, Length2, and
        /// Length3"), after it is decoded from its encoding (hexadecimal as indicated in 7.4.9, "Length1, Length2, and Length3"),
        /// as filtered by any other filters specified by the stream's filter dictionary (see 7.3.8.2, "Filter Concepts").
        /// </summary>
        internal PdfProperty<int> Length2
        {
            get
            {
                return length2;
            }
        }

        /// <summary>
        /// Gets the length (in bytes) of a Type 1 font program's fixed-content portion (see 7.9.2.1, "Overview of font programs"),
        /// after it is decoded from its encoding (hexadecimal as indicated in 7.4.9, "Length1, Length2, and Length3"), as filtered
        /// by any other filters specified by the stream's filter dictionary (see 7.3.8.2, "Filter Concepts"). For a font program with
        /// no fixed-content portion, this value needs not be specified.
        /// </summary>
        internal PdfProperty<int> Length3
        {
            get
            {
                return length3;
            }
        }

        /// <summary>
        /// Gets the data contained by the Metadata key of the font steam.
        /// </summary>
        internal PdfProperty<byte[]> Metadata
        {
            get
            {
                return metadata;
            }
        }
    }
}
