/*
 * Lets a series report and change its grouping: standard, stacked or percent stacked.
 */
namespace Telerik.Windows.Documents.Model.Drawing.Charts
{
    public interface ISupportGrouping
    {
        SeriesGrouping Grouping { get; set; }
    }
}
