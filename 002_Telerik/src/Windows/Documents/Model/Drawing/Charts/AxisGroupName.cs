/*
 * Names the two axis groups, primary and secondary, that chart items select between.
 */
namespace Telerik.Windows.Documents.Model.Drawing.Charts
{
    public enum AxisGroupName
    {
        Primary,
        Secondary
    }
}
