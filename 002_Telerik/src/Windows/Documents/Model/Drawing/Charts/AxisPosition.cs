/*
 * Lists the four sides of a chart where an axis can sit.
 */
namespace Telerik.Windows.Documents.Model.Drawing.Charts
{
    internal enum AxisPosition
    {
        Bottom,
        Left,
        Right,
        Top,
    }
}
