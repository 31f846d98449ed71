/*
 * Three text directions: left-to-right, right-to-left and top-to-bottom.
 */
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Utils
{
    internal enum TextDirection
    {
        LeftToRight,
        RightToLeft,
        TopToBottom
    }
}
