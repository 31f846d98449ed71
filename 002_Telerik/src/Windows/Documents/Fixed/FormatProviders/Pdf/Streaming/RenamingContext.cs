/*
 * Groups the PDF file source and the resource-renaming export context so they can be passed around
 * together. Both are set once in the constructor and are read-only after that.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Tokens;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model.Resources;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming
{
    internal class RenamingContext
    {
        public readonly PdfFileSource FileSource;
        public readonly IResourceRenamingExportContext ExportContext;
        public readonly bool ShouldHandleDuplicatedNames;

        /// <summary>
        /// Stores both arguments exactly as given and does not check them for null.
        /// </summary>
        public RenamingContext(PdfFileSource fileSource, IResourceRenamingExportContext exportContext)
        {
            this.FileSource = fileSource;
            this.ExportContext = exportContext;
        }
    }
}
