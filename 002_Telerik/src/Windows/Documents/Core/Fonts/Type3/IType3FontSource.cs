/*
 * Font source whose glyph description is wrapped in a PdfProperty.
 */
using Telerik.Windows.Documents.Fixed.Model.Common;

namespace Telerik.Windows.Documents.Core.Fonts.Type3
{
    internal interface IType3FontSource : IFontSource
    {
        PdfProperty<IType3FontGlyphDescription> GlyphDescription { get; }
    }
}
