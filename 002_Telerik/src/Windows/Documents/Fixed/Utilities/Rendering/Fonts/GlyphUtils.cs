/*
 * Loads glyph outlines or Type 3 glyph content on demand. The already-loaded check and the load
 * run together under one lock, so repeated calls skip work that is already done.
 */
using System;
using Telerik.Windows.Documents.Core.Fonts;
using Telerik.Windows.Documents.Core.Fonts.Glyphs;
using Telerik.Windows.Documents.Core.Fonts.Type3;
using Telerik.Windows.Documents.Fixed.Fonts.Glyphs;

namespace Telerik.Windows.Documents.Fixed.Utilities.Rendering.Fonts
{
    internal static class GlyphUtils
    {
        /// <summary>
        /// One shared lock for every path glyph, so outline loading is serialized across all font
        /// programs.
        /// </summary>
        private static readonly object LockObject = new object();

        internal static bool TryLoadPathGlyph(IPathGlyph glyph, double fontSize, IFontProgram fontProgram)
        {
            return TryLoadGlyph(
                () =>
                {
                    fontProgram.LoadGlyphOutlines(glyph, fontSize);
                    return glyph.Outlines != null;
                },
                () => glyph.Outlines != null,
                LockObject);
        }

        internal static bool TryLoadType3FontGlyph(IType3FontGlyph glyph, double fontSize, IType3FontGlyphDescription glyphDescription)
        {
            // Type 3 glyphs lock on their own GlyphSource instead of the shared object. Such a
            // glyph counts as loaded once its source content has at least one element.
            return TryLoadGlyph(
                () => glyphDescription.TryLoadGlyphContent(glyph, fontSize),
                () => glyph.GlyphSource.Content.Count > 0,
                glyph.GlyphSource);
        }

        private static bool TryLoadGlyph(Func<bool> tryLoadGlyph, Func<bool> isGlyphLoaded, object lockObject)
        {
            lock (lockObject)
            {
                // The check runs inside the lock, so two threads cannot both load the same glyph.
                // The loader runs only when the check fails.
                bool glyphLoaded = isGlyphLoaded();

                if (!glyphLoaded)
                {
                    glyphLoaded = tryLoadGlyph();
                }

                return glyphLoaded;
            }
        }
    }
}
