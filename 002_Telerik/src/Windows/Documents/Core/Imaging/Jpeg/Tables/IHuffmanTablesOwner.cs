/*
 * Supplies a Huffman table by class and index.
 */
namespace Telerik.Windows.Documents.Core.Imaging.Jpeg.Tables
{
    internal interface IHuffmanTablesOwner
    {
        HuffmanTable GetHuffmanTable(TableClass tableClass, int tableIndex);
    }
}
