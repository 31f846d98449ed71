using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders
{
    /// <summary>
    /// Defines the methods used to import and export workbooks.
    /// </summary>
    public interface IWorkbookFormatProvider
    {
        /// <summary>
        /// Gets the name of the format provider.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the description for the document files used with this provider. The value is used in open and save file dialogs.
        /// </summary>
        string FilesDescription { get; }

        /// <summary>
        /// Gets a list of the file extensions supported by this provider.
        /// </summary>
        IEnumerable<string> SupportedExtensions { get; }

        /// <summary>
        /// Gets a value indicating whether can import or not.
        /// </summary>
        /// <value><c>true</c> if [is import supported]; otherwise, <c>false</c>.</value>
        bool CanImport { get; }

        /// <summary>
        /// Gets a value indicating whether the provider can export.
        /// </summary>
        /// <value><c>true</c> if [is export supported]; otherwise, <c>false</c>.</value>
        bool CanExport { get; }

        /// <summary>
        /// Imports a <see cref="Workbook"/> from the specified input stream.
        /// </summary>
        /// <param name="input">The stream from which to import.</param>
        /// <exception cref="T:System.ArgumentNullException">Thrown when input is null.</exception>
        /// <returns>The imported workbook.</returns>
        [System.Obsolete("This method is obsolete. Please use Import(Stream input, TimeSpan? timeout) instead.")]
        Workbook Import(Stream input);

        /// <summary>
        /// Imports a <see cref="Workbook"/> from the specified input stream and timeout period.
        /// </summary>
        /// <param name="input">The input stream from which to import a document.</param>
        /// <param name="timeout">A timeout for the import process. If the value is null a default timeout will be used.</param>
        /// <exception cref="T:System.ArgumentNullException">Thrown when input is null.</exception>
        /// <returns>The imported workbook.</returns>
        Workbook Import(Stream input, TimeSpan? timeout);

        /// <summary>
        /// Exports a <see cref="Workbook"/> to the specified output stream.
        /// </summary>
        /// <param name="workbook">The workbook to export.</param>
        /// <param name="output">Where to save the document's data.</param>
        /// <exception cref="T:System.ArgumentNullException">Thrown when workbook is null.</exception>
        /// <exception cref="System.ArgumentNullException">Thrown when output is null.</exception>
        [Obsolete("This method is obsolete. Please use Export(Workbook workbook, Stream output, TimeSpan? timeout) instead.")]
        void Export(Workbook workbook, Stream output);

        /// <summary>
        /// Exports a <see cref="Workbook"/> to the specified output stream.
        /// </summary>
        /// <param name="workbook">The workbook to export.</param>
        /// <param name="output">Where to save the document's data.</param>
        /// <param name="timeout">A timeout for the export process. If the value is null a default timeout will be used.</param>
        /// <exception cref="T:System.ArgumentNullException">Thrown when workbook is null.</exception>
        /// <exception cref="System.ArgumentNullException">Thrown when output is null.</exception>
        void Export(Workbook workbook, Stream output, TimeSpan? timeout);
    }
}
