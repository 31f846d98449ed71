/*
 * Builds the text page for one fixed page, attached to its parent text document.
 */
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.Windows.Documents.Fixed.Text
{
    internal interface ITextPageProvider
    {
        TextPage CreateTextPage(RadFixedPage fixedPage, TextDocument parent);
    }
}
