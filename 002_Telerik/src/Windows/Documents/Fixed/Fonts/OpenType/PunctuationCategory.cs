/*
 * Punctuation categories: neutral or directional, with Unknown as the default.
 */
namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType
{
    internal enum PunctuationCategory
    {
        Unknown,
        Neutral,
        Directional
    }
}
