/*
 * Lists scatter drawing styles that combine plain or smooth lines with optional markers.
 */
namespace Telerik.Windows.Documents.Model.Drawing.Charts
{
    public enum ScatterStyle
    {
        None,
        Line,
        LineMarker,
        Marker,
        Smooth,
        SmoothMarker
    }
}
