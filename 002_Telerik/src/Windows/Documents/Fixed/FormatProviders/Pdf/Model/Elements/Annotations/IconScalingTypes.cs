/*
 * Holds the PDF icon scaling type names; "A" also appears in IconScaleConditions.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations
{
    internal static class IconScalingTypes
    {
        public const string FitExactly = "A";
        public const string Proportional = "P";
    }
}
