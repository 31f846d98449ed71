#define CODE_ANALYSIS

using System.Diagnostics.CodeAnalysis;

namespace Telerik.Windows.Zip
{
    /// <summary>
    /// Holds definitions regarding the transformation header
    /// </summary>
    public class TransformationHeader
    {
        /// <summary>
        /// Initializes a new instance of the TransformationHeader class
        /// </summary>
        internal TransformationHeader()
        {
            // InitData, Length and CountHeaderInCompressedSize keep their defaults of null, 0 and
            // false. Only code in this assembly can create a header. The PKZIP encryptor sets a
            // one-byte InitData only when FileTime is non-zero.
            this.Buffer = null;
            this.BytesToRead = 0;
        }

        /// <summary>
        /// Gets or sets a buffer for storing the header data
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public byte[] Buffer { get; set; }

        /// <summary>
        /// Gets or sets the total number of bytes to read
        /// </summary>
        public int BytesToRead { get; set; }

        /// <summary>
        /// Gets or sets an array of bytes to be written in the beginning of the header
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        public byte[] InitData { get; set; }

        /// <summary>
        /// Gets the length of the header so far
        /// </summary>
        public int Length { get; internal set; }

        /// <summary>
        /// Gets or sets a value indicating whether the length of the header should be counted as part of the compressed length of the data
        /// </summary>
        public bool CountHeaderInCompressedSize { get; set; }
    }
}
