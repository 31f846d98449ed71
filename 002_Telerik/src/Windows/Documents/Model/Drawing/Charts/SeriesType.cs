/*
 * Lists six series kinds; ChartType's Column and Doughnut have no separate member here.
 */
namespace Telerik.Windows.Documents.Model.Drawing.Charts
{
    public enum SeriesType
    {
        Bar,
        Line,
        Pie,
        Area,
        Scatter,
        Bubble
    }
}
