/*
 * Cloning in two steps: CreateInstance makes the new object, then DeepCopyProperties fills that
 * object using the same clone context.
 */
namespace Telerik.Windows.Documents.Fixed.Model
{
    interface IContextClonable<T>
    {
        T CreateInstance(RadFixedDocumentCloneContext cloneContext);

        void DeepCopyProperties(RadFixedDocumentCloneContext radFixedDocumentCloneContext, T clonedObject);
    }
}
