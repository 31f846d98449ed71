using System;
using System.Linq;
using Telerik.Windows.Documents.FormatProviders;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders
{
    /// <summary>
    /// Every member, obsolete or not, must still be implemented, and callers of the obsolete ones
    /// get compiler warnings. With the four stream members inherited from IWorkbookFormatProvider,
    /// a text provider implements eight Import and Export methods. Export(Workbook) here and in
    /// IBinaryWorkbookFormatProvider differ only in return type, so one class implementing both
    /// needs explicit implementation.
    /// </summary>
    public interface ITextBasedWorkbookFormatProvider : IWorkbookFormatProvider
    {
        /// <summary>
        /// Imports a <see cref="Workbook"/> from the specified input.
        /// </summary>
        /// <param name="input">The input from which to import.</param>
        /// <returns>The imported workbook.</returns>
        [Obsolete("This method is obsolete. Please use Import(string input, TimeSpan? timeout) instead.")]
        Workbook Import(string input);

        /// <summary>
        /// Imports a <see cref="Workbook"/> from the specified input and timeout period.
        /// </summary>
        /// <param name="input">The input from which to import a document.</param>
        /// <param name="timeout">A timeout for the import process. If the value is null a default timeout will be used.</param>
        /// <returns>The imported workbook.</returns>
        Workbook Import(string input, TimeSpan? timeout);

        /// <summary>
        /// Exports a <see cref="Workbook"/> to string.
        /// </summary>
        /// <param name="workbook">The workbook to export.</param>
        /// <returns>A string containing the exported data.</returns>
        [Obsolete("This method is obsolete. Please use Export(Workbook workbook, TimeSpan? timeout) instead.")]
        string Export(Workbook workbook);

        /// <summary>
        /// Exports a <see cref="Workbook"/> to string.
        /// </summary>
        /// <param name="workbook">The workbook to export.</param>
        /// <param name="timeout">
        /// A timeout for the export process. If the value is null a default timeout will be used.
        /// </param>
        /// <returns>A string containing the exported data.</returns>
        string Export(Workbook workbook, TimeSpan? timeout);
    }
}
