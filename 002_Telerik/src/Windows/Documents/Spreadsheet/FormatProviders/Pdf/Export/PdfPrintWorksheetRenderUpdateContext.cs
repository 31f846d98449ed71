/*
 * Carries what PDF rendering of a printed worksheet needs beyond the base print context: a chart
 * renderer and a cancellation token. Rendering code can call ThrowIfCancellationRequested between
 * steps so that an export stops early once cancellation is requested.
 */
using System.Threading;
using Telerik.Documents.Fixed.Model.ColorSpaces;
using Telerik.Documents.Media;
using Telerik.Windows.Documents.Layout;
using Telerik.Windows.Documents.Primitives;
using Telerik.Windows.Documents.Spreadsheet.Layout;
using Telerik.Windows.Documents.Spreadsheet.Layout.Layers;
using Telerik.Windows.Documents.Spreadsheet.Layout.Printing;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Theming;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.Pdf.Export
{
    internal class PdfPrintWorksheetRenderUpdateContext : PrintWorksheetRenderUpdateContext, Telerik.Documents.ISupportCancellationToken
    {
        private readonly IPdfChartRenderer chartRenderer;

        public PdfPrintWorksheetRenderUpdateContext(RadWorksheetLayout worksheetLayout, SheetViewport sheetViewport, System.Windows.Size scaleFactor, HeaderFooterRenderContext headerFooterContext, IPdfChartRenderer chartRenderer, CancellationToken cancellationToken)
            : base(worksheetLayout, sheetViewport, scaleFactor, headerFooterContext)
        {
            this.chartRenderer = chartRenderer;
            // The token is fixed at construction, since the property has no setter.
            this.CancellationToken = cancellationToken;
        }

        public IPdfChartRenderer ChartRenderer => this.chartRenderer;

        public CancellationToken CancellationToken { get; }

        /// <summary>
        /// Throws OperationCanceledException once the token is cancelled; with a default,
        /// non-cancelable token this call never throws.
        /// </summary>
        public override void ThrowIfCancellationRequested()
        {
            this.CancellationToken.ThrowIfCancellationRequested();
        }
    }
}
