/*
 * Applies a parent object of type TParent to the implementer.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Common
{
    interface IApplyParent<TParent>
    {
        void ApplyParent(TParent parent);
    }
}
