using System.IO;

namespace Telerik.Windows.Documents.Common.Model.Protection
{
    /// <summary>
    /// Encode and Decode write into outStream and return the byte count. off and length select the
    /// slice of data read; for example, off 4 and length 8 read bytes 4 through 11.
    /// </summary>
    internal interface IEncoder
    {
        /// <summary>
        /// Encode a byte array, return the number of bytes generated.
        /// </summary>
        /// <param name="data">Input data.</param>
        /// <param name="off">Input position.</param>
        /// <param name="length">Length of input buffer.</param>
        /// <param name="outStream">Output stream.</param>
        /// <returns>Number of encoded bytes.</returns>
        int Encode(byte[] data, int off, int length, Stream outStream);

        /// <summary>
        /// Decode a byte array.
        /// </summary>
        /// <param name="data">Input data.</param>
        /// <param name="off">Input position.</param>
        /// <param name="length">Length of input buffer.</param>
        /// <param name="outStream">Output stream.</param>
        /// <returns>Number of decoded bytes.</returns>
        int Decode(byte[] data, int off, int length, Stream outStream);

        /// <summary>
        /// Decode a string.
        /// </summary>
        /// <param name="data">Input string data.</param>
        /// <param name="outStream">Output stream.</param>
        /// <returns>Number of decoded bytes.</returns>
        int DecodeString(string data, Stream outStream);
    }
}
