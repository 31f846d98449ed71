using Telerik.Documents;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.Streams;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Collections;
using Telerik.Windows.Documents.Fixed.Model.Fonts;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export
{
    /// <summary>
    /// Represents a context holding services and information for exporting a Fixed<see cref="RadFixedDocument"/> into a Pdf file.
    /// </summary>
    internal interface IRadFixedDocumentExportContext : IPdfExportContext, ISupportCancellationToken
    {
        /// <summary>
        /// Gets the document that is being exported to Pdf.
        /// </summary>
        RadFixedDocument Document { get; }

        /// <summary>
        /// Prepares the widget appearances for export. This step includes arranging their layout and creating border boxes if they are missing.
        /// </summary>
        void PrepareWidgetAppearancesForExport();
    }
}
