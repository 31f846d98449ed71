/*
 * Stream helpers for reading a fixed number of bytes, copying asynchronously with a buffer sized
 * to what is left, and reading a whole seekable stream into an array. ReadExactly throws instead
 * of returning a short read.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace Telerik.Windows.Documents.Utilities
{
    internal static class StreamExtensions
    {
        private const int DefaultCopyBufferSize = 81920;

        public static byte[] ReadExactly(this Stream stream, byte[] buffer, int offset, int count)
        {
            ValidateBufferArguments(buffer, offset, count);
            // From here count is the end index; for example offset 2 and count 5 make it 7, and
            // the loop fills indexes 2 through 6.
            count += offset;

            while (offset < count)
            {
                // Each read asks only for what is still missing, so if the first read returns 3 of
                // 5, the next asks for 2.
                int bytesRead = stream.Read(buffer, offset, count - offset);
                // A zero-byte read means the stream ended before the requested range was filled.
                if (bytesRead == 0)
                {
                    throw new EndOfStreamException();
                }

                offset += bytesRead;
            }

            if (offset != count)
            {
                throw new EndOfStreamException("Reading beyond of end of file.");
            }

            return buffer;
        }

        public static Task CopyToAsync(this Stream source, Stream destination, System.Threading.CancellationToken cancellationToken)
        {
            // The buffer size only affects how the copy is chunked, not which bytes are copied.
            int bufferSize = GetCopyBufferSize(source);
            return source.CopyToAsync(destination, bufferSize, cancellationToken);
        }

        private static int GetCopyBufferSize(Stream stream)
        {
            int bufferSize = DefaultCopyBufferSize;
            // Non-seekable streams have no known length and keep the 81920-byte default.
            if (stream.CanSeek)
            {
                long length = stream.Length;
                long position = stream.Position;
                if (length <= position)
                {
                    // There are no bytes left in the stream to copy.
                    // The buffer size just needs to be non-zero.
                    bufferSize = 1;
                }
                else
                {
                    long remaining = length - position;
                    if (remaining > 0)
                    {
                        // Caps the buffer at the bytes left; length 1000 at position 200 gives
                        // 800, so small streams do not get an oversized buffer.
                        bufferSize = (int)Math.Min(bufferSize, remaining);
                    }
                }
            }
            return bufferSize;
        }

        private static void ValidateBufferArguments(byte[] buffer, int offset, int count)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }

            if (offset < 0)
            {
                throw new ArgumentOutOfRangeException("offset", string.Format("{0} should be greater than {1}.", "offset", 0));
            }

            // Count must fit between offset and the end of the buffer; a 10-byte buffer at offset
            // 4 allows at most 6.
            if (count < 0 || count > buffer.Length - offset)
            {
                throw new ArgumentOutOfRangeException("count", string.Format("{0} should be greater than {1}.", "count", buffer.Length - offset));
            }
        }

        public static byte[] ConvertToBytes(this Stream stream)
        {
            MemoryStream ms = new MemoryStream();
            long originalPosition = stream.Position;
            // Rewinds so the whole stream is copied whatever its current position, which needs a
            // seekable stream; the position is restored afterwards.
            stream.Position = 0;

            stream.CopyTo(ms);
            var arr = ms.ToArray();

            stream.Position = originalPosition;
            return arr;
        }
    }
}
