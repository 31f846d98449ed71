/*
 * Wraps a floating chart shape as a shape source for PDF export, exposing the chart and a lock
 * flag reachable only through the interface.
 */
using Telerik.Windows.Documents.Spreadsheet.Layout.Layers;
using Telerik.Windows.Documents.Spreadsheet.Model.Shapes;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.Pdf.Export.Layers
{
    internal class ChartPdfSource : IShapeSource
    {
        private readonly FloatingChartShape chartShape;

        public ChartPdfSource(FloatingChartShape chartShape)
        {
            this.chartShape = chartShape;
        }

        public FloatingChartShape ChartShape => this.chartShape;

        /// <summary>
        /// Explicit implementation of the interface, so the flag can be read or set only through an
        /// IShapeSource reference.
        /// </summary>
        bool IShapeSource.IsLocked { get; set; }
    }
}
