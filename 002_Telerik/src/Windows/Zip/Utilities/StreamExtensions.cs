using System;
using System.IO;
using System.Threading.Tasks;

namespace Telerik.Windows.Zip.Utilities
{
    public static class StreamExtensions
    {
        /// <summary>
        /// Reads a given number of bytes from the current stream and writes the data to
        /// read bytes array. Reading will be performed in exactly the same way as Read method.
        /// </summary>
        /// <param name="stream">The current stream instance.</param>
        /// <param name="buffer">Buffer to write the data into.</param>
        /// <param name="offset">The byte offset in buffer at which to begin writing data.</param>
        /// <param name="count">Number of bytes to read.</param>
        /// <returns>
        /// Returns the buffer that the data was written into.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// It is triggered when buffer is null.
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// It is triggered when offset or count is less than 0,
        /// or when offset + count > buffer.Length.
        /// </exception>
        /// <exception cref="EndOfStreamException">
        /// It is triggered if there is not enough bytes to read in the stream.
        /// </exception>
        public static byte[] ReadExactly(this Stream stream, byte[] buffer, int offset, int count)
        {
            ValidateBufferArguments(buffer, offset, count);

            int totalRead = 0;
            while (totalRead < count)
            {
                // A zero-byte read means the stream has ended, so the loop throws instead of
                // spinning forever.
                int read = stream.Read(buffer, offset + totalRead, count - totalRead);

                if (read == 0)
                {
                    throw new EndOfStreamException();
                }

                totalRead += read;
            }

            // Guards against the loop exiting with totalRead past count.
            if (totalRead != count)
            {
                throw new EndOfStreamException("Reading beyond of end of file.");
            }

            return buffer;
        }

        /// <summary>
        /// Reads the bytes from the current stream and writes them to another stream.
        /// </summary>
        /// <param name="source">The current stream instance.</param>
        /// <param name="destination">The stream to which the contents of the current stream will be copied.</param>
        /// <param name="timeout">The optional timeout.</param>
        public static void CopyTo(this Stream source, Stream destination, TimeSpan? timeout)
        {
            // Without a timeout the token is never cancelled, so the copy runs to completion.
            using (var cancellationTokenSource = new System.Threading.CancellationTokenSource())
            {
                if (timeout.HasValue)
                {
                    cancellationTokenSource.CancelAfter(timeout.Value);
                }

                // Wait() blocks the caller. A timeout or copy failure surfaces as an
                // AggregateException wrapping the underlying exception, and a timeout wraps a
                // cancellation exception. The source is disposed only after the copy ends.
                source.CopyToAsync(destination, cancellationTokenSource.Token).Wait();
            }
        }

        /// <summary>
        /// Asynchronously reads the bytes from the current stream and writes them to another stream.
        /// </summary>
        /// <param name="source">The current stream instance.</param>
        /// <param name="destination">The stream to which the contents of the current stream will be copied.</param>
        /// <param name="cancellationToken">The token to observe for cancellation.</param>
        /// <returns>A task that represents the asynchronous copy operation.</returns>
        public static Task CopyToAsync(this Stream source, Stream destination, System.Threading.CancellationToken cancellationToken)
        {
            // A smaller buffer avoids allocating 81920 bytes for a short remaining seekable
            // stream.
            int bufferSize = GetCopyBufferSize(source);

            return source.CopyToAsync(destination, bufferSize, cancellationToken);
        }

        // Same value as FileStream.s_DefaultCopyBufferSize.
        private static int GetCopyBufferSize(Stream stream)
        {
            const int defaultCopyBufferSize = 81920;

            int bufferSize = defaultCopyBufferSize;

            if (stream.CanSeek)
            {
                long length = stream.Length;
                long position = stream.Position;

                if (length <= position)
                {
                    // There are no bytes left in the stream to copy.
                    // However, because CopyTo{Async} is virtual, we need to
                    // ensure that any override is still invoked to provide its
                    // own validation, so we use the smallest legal buffer size here.
                    bufferSize = 1;
                }
                else
                {
                    // Example: length 1000, position 200 gives remaining 800 and an 800-byte
                    // buffer. With 200000 remaining, the buffer stays at 81920.
                    long remaining = length - position;
                    if (remaining > 0)
                    {
                        // In the case of a positive overflow, stick to the default size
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
                throw new ArgumentOutOfRangeException(
                    "offset",
                    string.Format("{0} should be greater than {1}.", "offset", 0));
            }

            // The cast makes a negative count huge; for example, -1 becomes 4294967295 and always
            // fails. The comparison is done as long, so an offset past the buffer end gives a
            // negative bound that every count exceeds.
            if ((uint)count > (buffer.Length - offset))
            {
                throw new ArgumentOutOfRangeException(
                    "count",
                    string.Format("{0} should be greater than {1}.", "count", (buffer.Length - offset)));
            }
        }
    }
}
