/*
 * Gives an object a read-only Name through a single getter.
 */
namespace Telerik.Windows.Documents.Spreadsheet.Core
{
    public interface INamedObject
    {
        string Name { get; }
    }
}
