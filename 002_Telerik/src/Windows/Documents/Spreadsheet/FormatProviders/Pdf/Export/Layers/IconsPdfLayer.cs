/*
 * Adapts the shared icons layer to PDF output: the layer decides what to render and passes it to
 * the PDF icon renderer it was built with, which draws through the editor.
 */
using Telerik.Windows.Documents.Fixed.Model.Editing;
using Telerik.Windows.Documents.Spreadsheet.Layout;
using Telerik.Windows.Documents.Spreadsheet.Layout.Layers;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.Pdf.Export.Layers
{
    internal class IconsPdfLayer: PdfLayerBase
    {
        private readonly IconsLayer iconsLayer;
        private readonly PdfIconRenderer iconsRenderer;

        public IconsPdfLayer()
        {
            this.iconsRenderer = new PdfIconRenderer();
            this.iconsLayer = new IconsLayer(this.iconsRenderer);
        }

        public override string Name => "Icons";

        public override void UpdateRenderOverride(PdfPrintWorksheetRenderUpdateContext updateContext, FixedContentEditor editor)
        {
            // The editor must be set before UpdateRender, because the layer's renderer draws
            // through it; each update call supplies the editor to use.
            this.iconsRenderer.Editor = editor;
            this.iconsLayer.UpdateRender(updateContext);
        }
    }
}
