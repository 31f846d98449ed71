/*
 * Lets a chart element get or assign its Trendline through one property.
 */
namespace Telerik.Windows.Documents.Model.Drawing.Charts
{
    internal interface ISupportTrendline
    {
        Trendline Trendline { get; set; }
    }
}
