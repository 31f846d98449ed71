using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Telerik.Windows.Documents.Fixed.Exceptions;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Filters
{
    /// <summary>
    /// Represents a filter that use the Flate algorithm.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Flate")]
    public class FlateDecode : IPdfFilter
    {
        private const int NoCompression = 0;
        private const int Shrunk = 1;
        private const int ReducedWithCompressionFactor1 = 0x02;
        private const int ReducedWithCompressionFactor2 = 0x03;
        private const int ReducedWithCompressionFactor3 = 0x04;
        private const int ReducedWithCompressionFactor4 = 0x05;
        private const int CompressionMask = 0x0F;
        private const int CMF = 0x78;
        private const int DefaultCompressionFlag = 0x9C;
        private static readonly int[] ReservedMethods = { 7, 11, 13, 15, 17 };
        /// <summary>
        /// Accepted first header bytes; each has 8 (deflate) in the low four bits and a different
        /// window size in the high four.
        /// </summary>
        private static readonly HashSet<byte> MagicNumbers = new HashSet<byte>
            {
                0x78, 0x08, 0x18, 0x28, 0x38, 0x48, 0x58, 0x68
            };

        /// <summary>
        /// Gets the <see cref="IPdfFilter"/> name.
        /// </summary>
        public string Name
        {
            get
            {
                return "FlateDecode";
            }
        }

        /// <summary>
        /// Decodes the specified data according to the filter.
        /// </summary>
        /// <param name="decodedObject">The object to decode.</param>
        /// <param name="data">The data to decode.</param>
        /// <param name="parms">Parameters to decode with.</param>
        /// <returns>The decoded data.</returns>
        public byte[] Decode(PdfObject decodedObject, byte[] data, DecodeParameters parms)
        {
            // Empty input is returned as is, since there is no header byte to inspect.
            if (data.Length == 0)
            {
                return data;
            }

            // Only a first byte from MagicNumbers counts as compressed; any other stream is
            // returned untouched rather than rejected.
            if (!IsDataCompressed(data[0]))
            {
                //// The data is not compressed.
                return data;
            }

            bool isMethodReserved = IsMethodReserved(data[0]);
            if (isMethodReserved)
            {
                throw new NotSupportedReservedMethodException("Cannot decode stream with a reserved compression method.");
            }

            bool isMethodSupported = IsMethodSupported(data[0]);
            if (!isMethodSupported)
            {
                throw new NotSupportedCompressionMethodException("Cannot decode stream with a not supported compression method.");
            }

            // DeflateStream reads raw deflate data, so the two-byte zlib header has to be dropped
            // before inflating.
            data = RemoveZlibHeader(data);

            //// Pass true to keep the input data stream open
            using (MemoryStream ms = new MemoryStream(data))
            {
                //// See http://stackoverflow.com/questions/1433297/inflatestream-throws-an-invalid-data-exception-when-trying-to-decompress-dotnetz
                //// http://blogs.msdn.com/b/bclteam/archive/2006/05/10/592521.aspx
                //// http://www.ietf.org/rfc/rfc1950.txt
                byte[] result = null;
                using (DeflateStream dest = new DeflateStream(ms, CompressionMode.Decompress, true))
                {
                    result = dest.ReadAllBytes();
                }

                // The predictor works on the inflated bytes, so it must run after decompression
                // and only when parameters are given.
                if (parms != null)
                {
                    result = Predictor.Decode(result, parms);
                }

                return result;
            }
        }

        /// <summary>
        /// Encodes the specified data according to the filter.
        /// </summary>
        /// <param name="encodedObject">The object to encode.</param>
        /// <param name="data">The data to encode.</param>
        /// <returns>The encoded data.</returns>
        public byte[] Encode(PdfObject encodedObject, byte[] data)
        {
            byte[] compressedData = CompressWithZlibHeader(data);
            return compressedData;
        }

        internal static bool IsDataCompressed(byte method)
        {
            // The low four bits hold the method, for example 0x78 & 0x0F = 8.
            int compressionMethod = method & CompressionMask;
            if (compressionMethod == NoCompression || !FlateDecode.MagicNumbers.Contains(method))
            {
                return false;
            }

            return true;
        }

        internal static bool IsMethodReserved(byte method)
        {
            if (FlateDecode.ReservedMethods.Contains(method & CompressionMask))
            {
                return true;
            }

            return false;
        }

        internal static bool IsMethodSupported(byte method)
        {
            // Methods 1 to 5 are rejected; every other low-nibble value is accepted here.
            switch (method & CompressionMask)
            {
                case FlateDecode.Shrunk:
                case FlateDecode.ReducedWithCompressionFactor1:
                case FlateDecode.ReducedWithCompressionFactor2:
                case FlateDecode.ReducedWithCompressionFactor3:
                case FlateDecode.ReducedWithCompressionFactor4:
                    return false;
            }

            return true;
        }

        private static byte[] CompressWithZlibHeader(byte[] inputData)
        {
            using (MemoryStream outputStream = new MemoryStream())
            {
                outputStream.WriteByte(FlateDecode.CMF);
                // The two header bytes must meet the zlib check that (CMF * 256 + FLG) is a
                // multiple of 31: 0x78 * 256 + 0x9C = 30876 = 31 * 996.
                outputStream.WriteByte(FlateDecode.DefaultCompressionFlag);

                //// Pass true to keep the output stream open
                using (DeflateStream deflateOutputStream = new DeflateStream(outputStream, CompressionMode.Compress, true))
                {
                    deflateOutputStream.Write(inputData, 0, inputData.Length);
                }

                // Where the deflate stream wrote nothing (empty input), the data still needs its
                // final block: an empty one with fixed codes, 03 00.
                if (outputStream.Length == 2)
                {
                    outputStream.Write(new byte[] { 0x03, 0x00 }, 0, 2);
                }

                // The zlib stream ends with the big-endian Adler-32 checksum of the input.
                uint a = 1, b = 0;
                foreach (byte value in inputData)
                {
                    a = (a + value) % 65521;
                    b = (b + a) % 65521;
                }

                outputStream.Write(new byte[] { (byte)(b >> 8), (byte)b, (byte)(a >> 8), (byte)a }, 0, 4);

                // ToArray runs only after the deflate stream is disposed, which writes the final
                // block; leaveOpen keeps outputStream usable for this read.
                byte[] resultData = outputStream.ToArray();
                return resultData;
            }
        }

        private static byte[] RemoveZlibHeader(byte[] compressedData)
        {
            // Arrays of two bytes or fewer, or whose first byte is not in MagicNumbers, come back
            // unchanged; otherwise Skip builds a new array.
            if (compressedData.Length > 2 &&
                FlateDecode.MagicNumbers.Contains(compressedData[0]))
            {
                return compressedData.Skip(2).ToArray();
            }
            return compressedData;
        }
    }
}
