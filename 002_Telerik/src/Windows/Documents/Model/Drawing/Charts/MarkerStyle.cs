/*
 * Lists eleven marker shape options, including Auto and None alongside drawn shapes such as
 * Circle.
 */
namespace Telerik.Windows.Documents.Model.Drawing.Charts
{
    public enum MarkerStyle
    {
        Auto,
        Circle,
        Dash,
        Diamond,
        Dot,
        None,
        Plus,
        Square,
        Star,
        Triangle,
        X
    }
}
