/*
 * Import context for a PDF source that hands its settings and execution handler straight to
 * BaseImportContext. It adds no setup of its own when import begins.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.ExceptionHandling;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model.Resources;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming
{
    class PdfSourceImportContext : BaseImportContext
    {
        public PdfSourceImportContext(PdfImportSettings settings, IExecutionHandler executionHandler)
            : base(settings, executionHandler)
        {
        }

        /// <summary>
        /// Left empty, so beginning an import through this context runs no extra step beyond what
        /// the base class does.
        /// </summary>
        protected override void BeginImportOverride()
        {
        }
    }
}
