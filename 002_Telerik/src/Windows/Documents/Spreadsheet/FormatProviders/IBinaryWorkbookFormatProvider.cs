using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders
{
    /// <summary>
    /// Defines the methods that are required for a binary workbook format provider.
    /// </summary>
    public interface IBinaryWorkbookFormatProvider : IWorkbookFormatProvider
    {
        /// <summary>
        /// Imports a <see cref="Workbook"/> from the specified input.
        /// </summary>
        /// <param name="input">A byte array containing the workbook data.</param>
        /// <returns>The imported workbook.</returns>
        Workbook Import(byte[] input);

        /// <summary>
        /// Exports a <see cref="Workbook"/> to a byte array.
        /// </summary>
        /// <param name="workbook">The workbook to export.</param>
        /// <exception cref="T:System.ArgumentNullException">Thrown when workbook is null.</exception>
        /// <returns>A byte array containing the exported data.</returns>
        byte[] Export(Workbook workbook);
    }
}
