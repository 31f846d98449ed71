/*
 * Receives the pixels of an image one at a time as palette indices.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    internal interface IIndexedPixelContainer
    {
        void Add(byte index);
    }
}
