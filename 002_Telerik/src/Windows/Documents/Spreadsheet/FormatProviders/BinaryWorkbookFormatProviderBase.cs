/*
 * Adapts byte arrays to the stream-based Import and Export overloads inherited from
 * WorkbookFormatProviderBase. Imports wrap the input in a MemoryStream; exports write into a fresh
 * MemoryStream and return its bytes. Each overload forwards to the stream overload that takes the
 * same extra argument (none, a timeout or a cancellation token) and adds no logic of its own.
 */
using System;
using System.IO;
using System.Threading;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders
{
    /// <summary>
    /// An abstract base class for all binary file format providers.
    /// </summary>
    public abstract class BinaryWorkbookFormatProviderBase : WorkbookFormatProviderBase, IBinaryWorkbookFormatProvider
    {
        [Obsolete("This method is obsolete. Please use " + nameof(Import) + "(byte[] input, TimeSpan? timeout) instead.")]
        public Workbook Import(byte[] input)
        {
            // The stream is disposed only after the inherited Import returns, so the workbook is
            // fully read before the stream closes.
            using (MemoryStream stream = new MemoryStream(input))
            {
                return this.Import(stream);
            }
        }

        public Workbook Import(byte[] input, TimeSpan? timeout)
        {
            using (MemoryStream stream = new MemoryStream(input))
            {
                return this.Import(stream, timeout);
            }
        }

        [Obsolete("This method is obsolete. Please use " + nameof(Export) + "(Workbook workbook, TimeSpan? timeout) instead.")]
        public byte[] Export(Workbook workbook)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                this.Export(workbook, stream);

                // ToArray copies everything written, whatever the stream's current position, so no
                // rewind is needed first.
                return stream.ToArray();
            }
        }

        public byte[] Export(Workbook workbook, TimeSpan? timeout)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                this.Export(workbook, stream, timeout);

                return stream.ToArray();
            }
        }

        internal byte[] Export(Workbook workbook, CancellationToken cancellationToken)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                this.Export(workbook, stream, cancellationToken);

                return stream.ToArray();
            }
        }
    }
}
