/*
 * Holds the one-letter conditions that decide when a PDF icon is scaled to fit its annotation
 * rectangle.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations
{
    internal static class IconScaleConditions
    {
        public const string AlwaysScale = "A";
        public const string ScaleIfBiggerThanAnnotationRectangle = "B";
        public const string ScaleIfSmallerThanAnnotationRectangle = "S";
        public const string NeverScale = "N";
    }
}
