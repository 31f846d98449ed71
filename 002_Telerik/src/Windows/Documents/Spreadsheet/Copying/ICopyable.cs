/*
 * Makes an object of type T from this one, given a CopyContext.
 */
namespace Telerik.Windows.Documents.Spreadsheet.Copying
{
    internal interface ICopyable<T>
    {
        T Copy(CopyContext context);
    }
}
