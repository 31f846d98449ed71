/*
 * Lets a chart item read and set which axis group, primary or secondary, it uses.
 */
namespace Telerik.Windows.Documents.Model.Drawing.Charts
{
    public interface ISupportAxes
    {
        AxisGroupName AxisGroupName { get; set; }
    }
}
