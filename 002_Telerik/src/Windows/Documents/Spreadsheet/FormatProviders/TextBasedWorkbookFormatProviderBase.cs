/*
 * Adapts strings to the stream-based Import and Export overloads inherited from
 * WorkbookFormatProviderBase. Import writes the text into a MemoryStream through a StreamWriter,
 * rewinds the stream and hands it over. Export fills a MemoryStream, rewinds it and reads it back
 * through a StreamReader. Both directions use the default UTF-8 encoding of StreamWriter and
 * StreamReader.
 */
using System;
using System.IO;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders
{
    /// <summary>
    /// An abstract base class for all file format providers that are text based - e.g. CSV.
    /// </summary>
    public abstract class TextBasedWorkbookFormatProviderBase : WorkbookFormatProviderBase, ITextBasedWorkbookFormatProvider
    {
        [Obsolete("This method is obsolete. Please use " + nameof(Import) + "(string input, TimeSpan? timeout) instead.")]
        public Workbook Import(string input)
        {
            using (MemoryStream inputStream = new MemoryStream())
            {
                using (var writer = new StreamWriter(inputStream))
                {
                    writer.Write(input);
                    // Flushing moves the writer's buffered characters into the stream, and
                    // rewinding moves the position back from the end. Without either step, Import
                    // would find nothing to read.
                    writer.Flush();
                    inputStream.Position = 0;
                    return this.Import(inputStream);
                }
            }
        }

        public Workbook Import(string input, TimeSpan? timeout)
        {
            using (MemoryStream inputStream = new MemoryStream())
            {
                using (var writer = new StreamWriter(inputStream))
                {
                    writer.Write(input);
                    writer.Flush();
                    inputStream.Position = 0;
                    // The writer, and with it the stream, is disposed only after Import returns.
                    return this.Import(inputStream, timeout);
                }
            }
        }

        [Obsolete("This method is obsolete. Please use " + nameof(Export) + "(Workbook workbook, TimeSpan? timeout) instead.")]
        public string Export(Workbook workbook)
        {
            using (MemoryStream outputStream = new MemoryStream())
            {
                this.Export(workbook, outputStream);
                // The export leaves the position at the end of the written data; ReadToEnd returns
                // text only after seeking back to the start.
                outputStream.Seek(0, SeekOrigin.Begin);
                using (StreamReader reader = new StreamReader(outputStream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        public string Export(Workbook workbook, TimeSpan? timeout)
        {
            using (MemoryStream outputStream = new MemoryStream())
            {
                this.Export(workbook, outputStream, timeout);
                // Same rewind as the obsolete overload: the stream must be read from the start.
                outputStream.Seek(0, SeekOrigin.Begin);
                using (StreamReader reader = new StreamReader(outputStream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
