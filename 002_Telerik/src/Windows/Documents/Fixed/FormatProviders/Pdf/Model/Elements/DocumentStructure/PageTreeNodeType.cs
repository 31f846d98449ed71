/*
 * Separates leaf pages from intermediate nodes in a PDF page tree.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure
{
    enum PageTreeNodeType
    {
        Page,

        PageTreeNode
    }
}
