using System.ComponentModel;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces
{
    enum IccDataColorSpace
    {
        /// <summary>
        /// Each description is a four-character ICC profile colour space signature, padded with
        /// trailing spaces where the name is shorter, for example "RGB " with one space.
        /// </summary>
        [Description("XYZ ")]
        XYZData,

        [Description("Lab ")]
        LabData,

        [Description("Luv ")]
        LuvData,

        [Description("YCbr")]
        YCbCrData,

        [Description("Yxy ")]
        YxyData,

        [Description("RGB ")]
        RgbData,

        [Description("GRAY")]
        GrayData,

        [Description("HSV ")]
        HsvData,

        [Description("HLS ")]
        HlsData,

        [Description("CMYK")]
        CmykData,

        [Description("CMY ")]
        CmyData,

        [Description("2CLR")]
        Colour2Data,

        [Description("3CLR")]
        Colour3Data,

        [Description("4CLR")]
        Colour4Data,

        [Description("5CLR")]
        Colour5Data,

        [Description("6CLR")]
        Colour6Data,

        [Description("7CLR")]
        Colour7Data,

        [Description("8CLR")]
        Colour8Data,

        [Description("9CLR")]
        Colour9Data,

        /// <summary>
        /// From ten components on, the leading character runs from A to F, so Colour10Data through
        /// Colour15Data map to ACLR through FCLR.
        /// </summary>
        [Description("ACLR")]
        Colour10Data,

        [Description("BCLR")]
        Colour11Data,

        [Description("CCLR")]
        Colour12Data,

        [Description("DCLR")]
        Colour13Data,

        [Description("ECLR")]
        Colour14Data,

        [Description("FCLR")]
        Colour15Data,
    }
}
