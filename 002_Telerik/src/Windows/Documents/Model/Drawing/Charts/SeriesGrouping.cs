/*
 * Names the three series groupings: standard, stacked and percent stacked.
 */
namespace Telerik.Windows.Documents.Model.Drawing.Charts
{
    public enum SeriesGrouping
    {
        Standard,
        Stacked,
        PercentStacked
    }
}
