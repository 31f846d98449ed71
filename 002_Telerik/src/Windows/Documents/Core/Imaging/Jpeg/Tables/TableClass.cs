/*
 * Huffman table classes: DCTable or ACTable.
 */
namespace Telerik.Windows.Documents.Core.Imaging.Jpeg.Tables
{
    internal enum TableClass
    {
        DCTable,
        ACTable
    }
}
