/*
 * Lists the eight chart kinds, from bar and column through bubble.
 */
namespace Telerik.Windows.Documents.Model.Drawing.Charts
{
    public enum ChartType
    {
        Bar,
        Column,
        Pie,
        Line,
        Area,
        Doughnut,
        Scatter,
        Bubble,
    }
}
