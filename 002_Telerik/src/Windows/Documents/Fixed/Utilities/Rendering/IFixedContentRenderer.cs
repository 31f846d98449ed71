/*
 * Drawing surface for fixed content. Transforms and clips are pushed and handed back as
 * IDisposable objects, which suits using blocks, and content is drawn from text, glyph, geometry
 * or image rendering contexts.
 */
using System;
using System.Windows.Media;
using Telerik.Windows.Documents.Fixed.Model.Graphics;

namespace Telerik.Windows.Documents.Fixed.Utilities.Rendering
{
    internal interface IFixedContentRenderer
    {
        IDisposable PushTransform(Matrix matrix);

        IDisposable PushClipping(GeometryBase geometry);

        void RenderText(TextRenderingContext renderingContext);

        void RenderGlyph(GlyphRenderingContext renderingContext);

        void RenderGeometry(GeometryRenderingContext renderingContext);

        void RenderImage(ImageRenderingContext renderingContext);
    }
}
