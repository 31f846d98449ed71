/*
 * Chooses whether array arguments contribute their first element, all elements or none.
 */
namespace Telerik.Windows.Documents.Spreadsheet.Expressions.Functions
{
    public enum ArrayArgumentInterpretation
    {
        UseFirstElement,

        UseAllElements,

        IgnoreAllElements,
    }
}
