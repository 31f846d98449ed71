/*
 * Identifies a predefined encoding by its name alone, with no mapping table.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding
{
    internal interface IPredefinedEncoding
    {
        string Name { get; }
    }
}
