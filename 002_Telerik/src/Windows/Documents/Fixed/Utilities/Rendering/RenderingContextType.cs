/*
 * Kind of content that a rendering context belongs to, from images and glyphs through forms and
 * patterns to tiling.
 */
namespace Telerik.Windows.Documents.Fixed.Utilities.Rendering
{
    internal enum RenderingContextType
    {
        Image,

        Glyph,

        Geometry,

        Form,

        Text,

        Color,

        Pattern,

        Tiling
    }
}
