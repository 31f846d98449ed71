/*
 * Supplies a parent object of type T on request.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Common
{
    interface IPropertyParentProvider<T>
    {
        T ProvideParent();
    }
}
