/*
 * Creates a chart source for each chart shape it is given, with no caching, so two calls for the
 * same shape return two distinct sources.
 */
using Telerik.Windows.Documents.Media;
using Telerik.Windows.Documents.Primitives;
using Telerik.Windows.Documents.Spreadsheet.Layout;
using Telerik.Windows.Documents.Spreadsheet.Layout.Layers;
using Telerik.Windows.Documents.Spreadsheet.Model.Shapes;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.Pdf.Export.Layers
{
    internal class ChartPdfSourceFactory : IShapeSourceFactory<FloatingChartShape>
    {
        public IShapeSource GetShapeSource(FloatingChartShape shape)
        {
            return new ChartPdfSource(shape);
        }
    }
}
