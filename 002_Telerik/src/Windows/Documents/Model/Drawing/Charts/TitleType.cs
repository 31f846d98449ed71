/*
 * Tells whether a chart title comes from a formula or from plain text.
 */
namespace Telerik.Windows.Documents.Model.Drawing.Charts
{
    public enum TitleType
    {
        Formula,
        Text,
    }
}
