/*
 * Holds the one-letter highlighting mode names that PDF link and widget annotations use to
 * describe their appearance when clicked.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations
{
    internal static class HighlightingModes
    {
        public const string NoHighlighting = "N";
        public const string InvertContentOfAnnotationRectangle = "I";
        public const string InvertBorderOfAnnotationRectangle = "O";
        public const string UseAnnotationPushAppearance = "P";
        public const string UseAnnotationToggleAppearance = "T";
    }
}
