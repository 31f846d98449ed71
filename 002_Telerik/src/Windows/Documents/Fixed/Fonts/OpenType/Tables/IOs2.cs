/*
 * Font table exposing bold and italic style flags.
 */
using Telerik.Windows.Documents.Core.Fonts.OpenType.Tables;

namespace Telerik.Windows.Documents.Fixed.Fonts.OpenType.Tables
{
    internal interface IOs2 : ITrueTypeTable
    {
        bool IsBold { get; }

        bool IsItalic { get; }
    }
}
