/*
 * Lets a chart element be switched between smooth and non-smooth drawing.
 */
namespace Telerik.Windows.Documents.Model.Drawing.Charts
{
    internal interface ISupportSmooth
    {
        bool IsSmooth { get; set; }
    }
}
