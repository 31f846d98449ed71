namespace Telerik.Windows.Documents.Fixed.Fonts
{
    /// <summary>
    /// Defines the names of the available standard fonts.
    /// </summary>
    public enum StandardFontNames
    {
        /// <summary>
        /// Represents the 'Courier' font.
        /// </summary>
        Courier,
        /// <summary>
        /// Represents the 'Courier-Bold' font.
        /// </summary>
        CourierBold,
        /// <summary>
        /// Represents the 'Courier-BoldOblique' font.
        /// </summary>
        CourierBoldOblique,
        /// <summary>
        /// Represents the 'Courier-Oblique' font.
        /// </summary>
        CourierOblique,
        /// <summary>
        /// Represents the 'Helvetica' font.
        /// </summary>
        Helvetica,
        /// <summary>
        /// Represents the 'Helvetica-Bold' font.
        /// </summary>
        HelveticaBold,
        /// <summary>
        /// Represents the 'Helvetica-BoldOblique' font.
        /// </summary>
        HelveticaBoldOblique,
        /// <summary>
        /// Represents the 'Helvetica-Oblique' font.
        /// </summary>
        HelveticaOblique,
        /// <summary>
        /// Represents the 'Times-Roman' font.
        /// </summary>
        TimesRoman,
        /// <summary>
        /// Represents the 'Times-Bold' font.
        /// </summary>
        TimesBold,
        /// <summary>
        /// Represents the 'Times-BoldItalic' font.
        /// </summary>
        TimesBoldItalic,
        /// <summary>
        /// Represents the 'Times-Italic' font.
        /// </summary>
        TimesItalic,
        /// <summary>
        /// Represents the 'Symbol' font.
        /// </summary>
        Symbol,
        /// <summary>
        /// Represents the 'ZapfDingbats' font.
        /// </summary>
        ZapfDingbats
    }
}
