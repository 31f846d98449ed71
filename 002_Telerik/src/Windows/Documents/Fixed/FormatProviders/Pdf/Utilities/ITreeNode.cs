/*
 * A tree node that carries a value and a link to its parent node.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities
{
    interface ITreeNode<T>
    {
        T NodeValue { get; }

        ITreeNode<T> ParentNode { get; }
    }
}
