/*
 * Exposes the CMap table that an embedded encoding reads its mappings from.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding
{
    internal interface IEmbeddedEncoding
    {
        ICMapTable CMapTable { get; }
    }
}
