/*
 * Chooses whether bars run horizontally as bars or vertically as columns.
 */
namespace Telerik.Windows.Documents.Model.Drawing.Charts
{
    public enum BarDirection
    {
        Bar,
        Column,
    }
}
