/*
 * Lets a chart element get and replace its Marker through one property.
 */
namespace Telerik.Windows.Documents.Model.Drawing.Charts
{
    internal interface ISupportMarker
    {
        Marker Marker { get; set; }
    }
}
