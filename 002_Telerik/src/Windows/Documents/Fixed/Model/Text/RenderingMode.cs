/*
 * The eight members follow the order of the PDF text rendering modes, so their default values 0 to
 * 7 line up with them.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Text
{
    public enum RenderingMode
    {
        Fill, 

        Stroke,

        FillAndStroke,

        None,

        FillAndAddToClippingPath,

        StrokeAndAddToClippingPath,

        FillStrokeAndAddToClippingPath,

        AddToClippingPath
    }
}
