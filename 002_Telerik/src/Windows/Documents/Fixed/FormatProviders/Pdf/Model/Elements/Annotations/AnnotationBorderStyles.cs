/*
 * Holds the single-letter border style names used in PDF annotation border style dictionaries.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations
{
    internal static class AnnotationBorderStyles
    {
        public const string Solid = "S";
        public const string Dashed = "D";
        public const string Beveled = "B";
        public const string Inset = "I";
        /// <summary>
        /// The member name matches its value.
        /// </summary>
        public const string U = "U";
    }
}
