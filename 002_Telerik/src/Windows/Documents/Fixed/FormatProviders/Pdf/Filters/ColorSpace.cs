/*
 * Lists the PDF color space families; Undefined is the first member, so it is the enum's default
 * value.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Filters
{
    public enum ColorSpace
    {
        Undefined,
        Gray,
        RGB,
        CMYK,
        Indexed,
        ICCBased,
        Pattern,
        Separation,
        DeviceN,
        Lab,
        CalRgb,
        CalGray,
    }
}
