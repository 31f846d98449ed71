/*
 * Holds the annotation subtype names, as they appear in PDF annotation dictionaries, so code
 * compares and writes them through one set of constants. Each value is spelled exactly as the PDF
 * name, so matching is case-sensitive. The verbatim string prefix changes nothing here because
 * none of the values contain escape characters.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations
{
    internal static class AnnotationTypes
    {
        public const string Link = @"Link";
        public const string Widget = @"Widget";
        public const string Text = @"Text";
        public const string FreeText = @"FreeText";
        public const string Line = @"Line";
        public const string Square = @"Square";
        public const string Circle = @"Circle";
        public const string Polygon = @"Polygon";
        public const string PolyLine = @"PolyLine";
        public const string Highlight = @"Highlight";
        public const string Underline = @"Underline";
        public const string Squiggly = @"Squiggly";
        public const string StrikeOut = @"StrikeOut";
        public const string Stamp = @"Stamp";
        public const string Caret = @"Caret";
        public const string Ink = @"Ink";
        public const string Popup = @"Popup";
        public const string FileAttachment = @"FileAttachment";
        public const string Sound = @"Sound";
        public const string Movie = @"Movie";
        public const string Screen = @"Screen";
        public const string PrinterMark = @"PrinterMark";
        public const string TrapNet = @"TrapNet";
        public const string Watermark = @"Watermark";
        /// <summary>
        /// A C# identifier cannot begin with a digit, so the "3D" subtype is exposed as ThreeD.
        /// </summary>
        public const string ThreeD = @"3D";
        public const string Redact = @"Redact";
    }
}
