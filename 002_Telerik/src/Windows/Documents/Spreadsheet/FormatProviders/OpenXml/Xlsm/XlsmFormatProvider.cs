namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsm
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading;
    using Telerik.Windows.Documents.Spreadsheet.Core;
    using Telerik.Windows.Documents.Spreadsheet.FormatProviders;
    using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
    using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Contexts;
    using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export;
    using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Import;
    using Telerik.Windows.Documents.Spreadsheet.Model;

    /// <summary>
    /// Represents a format provider that allows to export and import Excel Macro-Enabled Workbooks (*.xlsm). 
    /// </summary>
    public class XlsmFormatProvider : BinaryWorkbookFormatProviderBase
    {
        static readonly string name = "XlsmFormatProvider";
        static readonly string fileDescription = "Excel Macro-Enabled Workbook";
        /// <summary>
        /// Extensions are listed with the leading dot.
        /// </summary>
        static readonly IEnumerable<string> supportedExtensions = new string[] { ".xlsm" };
        /// <summary>
        /// One settings instance is shared by every export from every provider instance, so
        /// changing its members would affect all later exports.
        /// </summary>
        static readonly XlsxExportSettings DefaultExportSettings = new XlsxExportSettings();
        
        /// <summary>
        /// Initializes a new instance of the <see cref="XlsmFormatProvider"/> class.
        /// </summary>
        public XlsmFormatProvider()
        {
        }

        /// <summary>
        /// Gets the name of this format provider.
        /// </summary>
        public override string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Gets the description of the file type supported by this format provider.
        /// </summary>
        public override string FilesDescription
        {
            get { return fileDescription; }
        }

        /// <summary>
        /// Gets the file extensions supported by this format provider.
        /// </summary>
        public override IEnumerable<string> SupportedExtensions
        {
            get { return supportedExtensions; }
        }

        /// <summary>
        /// Gets if this format provider allows importing.
        /// </summary>
        public override bool CanImport
        {
            get { return true; }
        }

        /// <summary>
        /// Gets if this format provider allows exporting.
        /// </summary>
        public override bool CanExport
        {
            get { return true; }
        }

        /// <summary>
        /// Imports the given stream to a <see cref="Workbook"/> instance.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>The imported workbook.</returns>
        [Obsolete("This method is obsolete. Please use ImportOverride(Stream input, CancellationToken cancellationToken) instead.")]
        protected override Workbook ImportOverride(Stream input)
        {
            // Kept for older callers; passing CancellationToken.None means an import started here
            // cannot be cancelled.
            return this.ImportOverride(input, CancellationToken.None);
        }

        /// <summary>
        /// Imports the new file format.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <param name="cancellationToken">A <see cref="CancellationToken" />. You may pass this object in order to be able to cancel the import.</param>
        /// <returns>
        /// The workbook.
        /// </returns>
        protected override Workbook ImportOverride(Stream input, CancellationToken cancellationToken)
        {
            // The context creates and owns the workbook that is returned; the token travels with
            // it so the importer can stop part-way.
            XlsxWorkbookImportContext importContext = new XlsxWorkbookImportContext(cancellationToken);
            XlsxImporter importer = new XlsxImporter();

            // The range-expression cache is switched on only while the file is parsed. Because
            // this is a using block, the switch-off action also runs when Import throws or is
            // cancelled, so the workbook never leaves here with the cache enabled.
            using (UpdateScope updateScope = new UpdateScope(() => importContext.Workbook.CellReferenceRangeExpressionCache.IsEnabled = true, () => importContext.Workbook.CellReferenceRangeExpressionCache.IsEnabled = false))
            {
                importer.Import(input, importContext);
            }

            return importContext.Workbook;
        }

        /// <summary>
        /// Exports the <see cref="Workbook"/> to the provided stream in the new format.
        /// </summary>
        /// <param name="workbook">The workbook.</param>
        /// <param name="output">The output.</param>
        [Obsolete("This method is obsolete. Please use ExportOverride(Workbook workbook, Stream output, CancellationToken cancellationToken) instead.")]
        protected override void ExportOverride(Workbook workbook, Stream output)
        {
            // Kept for older callers; the export cannot be cancelled through this overload.
            this.ExportOverride(workbook, output, CancellationToken.None);
        }

        /// <summary>
        /// Exports the <see cref="Workbook" /> to the new file format.
        /// </summary>
        /// <param name="workbook">The workbook.</param>
        /// <param name="output">The output stream.</param>
        /// <param name="cancellationToken">A <see cref="CancellationToken" />. You may pass this object in order to be able to cancel the export.</param>
        protected override void ExportOverride(Workbook workbook, Stream output, CancellationToken cancellationToken)
        {
            XlsxExporter exporter = new XlsxExporter();

            // The license scope spans the whole export and is disposed even if the export throws
            // or is cancelled.
            using (LicenseCheck license = new LicenseCheck(workbook))
            {
                IXlsxWorkbookExportContext context = new XlsxWorkbookExportContext(workbook, cancellationToken);
                // This flag is the only difference from a default export context here. It marks
                // the output as a macro-enabled workbook rather than a plain one.
                context.IsMacroEnabledWorkbook = true;

                exporter.Export(output, context, XlsmFormatProvider.DefaultExportSettings);
            }
        }
    }
}
