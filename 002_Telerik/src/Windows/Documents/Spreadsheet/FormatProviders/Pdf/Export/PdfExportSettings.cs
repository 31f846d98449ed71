/*
 * Holds spreadsheet PDF export options: what content to export, the cell ranges for a selection
 * export, the fixed-document PDF settings and an optional chart renderer. The selection
 * constructor fixes the export to Selection and ignores the print area.
 */
using System.Collections.Generic;
using Telerik.Documents.Common.Model;
using Telerik.Windows.Documents.Model;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders;
using Telerik.Windows.Documents.Spreadsheet.Layout.Layers;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Model.Shapes;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.Pdf.Export
{
    public class PdfExportSettings : ExportWhatSettings
    {
        /// <summary>
        /// The list is created once per instance and exposed directly, so callers add ranges to it
        /// rather than replacing it.
        /// </summary>
        private readonly List<CellRange> selectedRanges;
        private Fixed.FormatProviders.Pdf.Export.PdfExportSettings pdfFileSettings;

        public PdfExportSettings(ExportWhat exportWhat, bool ignorePrintArea)
            : base(exportWhat, ignorePrintArea)
        {
            this.selectedRanges = new List<CellRange>();
            this.pdfFileSettings = new Fixed.FormatProviders.Pdf.Export.PdfExportSettings();
        }

        public PdfExportSettings(IEnumerable<CellRange> selection)
            : this(ExportWhat.Selection, true)
        {
            this.SelectedRanges.AddRange(selection);
        }

        /// <summary>
        /// The base constructor is called without arguments here, so the base's default export
        /// choice applies.
        /// </summary>
        internal PdfExportSettings()
        {
            this.selectedRanges = new List<CellRange>();
            this.pdfFileSettings = new Fixed.FormatProviders.Pdf.Export.PdfExportSettings();
        }

        public List<CellRange> SelectedRanges => this.selectedRanges;

        public Fixed.FormatProviders.Pdf.Export.PdfExportSettings PdfFileSettings { get => this.pdfFileSettings; set => this.pdfFileSettings = value; }

        /// <summary>
        /// This stays null unless set, because no default renderer is created here.
        /// </summary>
        public IPdfChartRenderer ChartRenderer { get; set; }
    }
}
