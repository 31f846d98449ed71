/*
 * Distinguishes value, category and date axes by the kind of data they plot.
 */
namespace Telerik.Windows.Documents.Model.Drawing.Charts
{
    public enum AxisType
    {
        Value,
        Category,
        Date,
    }
}
