/*
 * The two PDF string syntaxes: literal in parentheses, hexadecimal in angle brackets.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types
{
    enum StringObjectType
    {
        Literal,
        Hex,
    }
}
