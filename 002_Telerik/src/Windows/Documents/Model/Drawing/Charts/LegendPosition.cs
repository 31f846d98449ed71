/*
 * Lists the four chart sides where a legend may be placed.
 */
namespace Telerik.Windows.Documents.Model.Drawing.Charts
{
    public enum LegendPosition
    {
        Right,
        Bottom,
        Left,
        Top
    }
}
