/*
 * A named generator fills a worksheet series across the given cell indexes, given an initial index
 * count.
 */
using Telerik.Windows.Documents.Spreadsheet.Core;

namespace Telerik.Windows.Documents.Spreadsheet.DataSeries.AutoFill
{
    internal interface IAutoFillGenerator : INamedObject
    {
        void FillSeries(Model.Worksheet worksheet, Model.CellIndex[] indexes, int initialIndexesCount);
    }
}
