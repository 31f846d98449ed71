/*
 * Lists the four directions a data series fill can run in.
 */
namespace Telerik.Windows.Documents.Spreadsheet.DataSeries
{
    public enum FillDirection
    {
        Left,
        Up,
        Right,
        Down,
    }
}
