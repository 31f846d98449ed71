/*
 * Compressor for stored entries; its base copies bytes through unchanged.
 */
namespace Telerik.Windows.Zip
{
    internal class StoreCompressor : StoreTransformBase
    {
    }
}
