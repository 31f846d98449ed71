/*
 * Exposes the symbolic and nonsymbolic font flags as two separate booleans.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Fonts
{
    internal interface IFontDescriptor
    {
        bool IsSymbolic { get; }

        bool IsNonSymbolic { get; }
    }
}
