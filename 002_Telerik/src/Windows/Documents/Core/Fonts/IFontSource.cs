using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Documents.Fixed.Model.Fonts;

namespace Telerik.Windows.Documents.Core.Fonts
{
    internal interface IFontSource
    {
        /// <summary>
        /// Ascent, Descent and the other metrics are doubles, while GetAdvancedWidth takes an int
        /// char code.
        /// </summary>
        double Ascent { get; }

        Rect BoundingBox { get; }

        double CapHeight { get; }

        byte[] Data { get; }

        double Descent { get; }

        /// <summary>
        /// Flags come as a sequence of FontFlag values rather than a bit mask.
        /// </summary>
        IEnumerable<FontFlag> Flags { get; }

        string FontFamily { get; }

        bool IsBold { get; }

        bool IsItalic { get; }

        double ItalicAngle { get; }

        double LineGap { get; }

        double StemV { get; }

        double UnderlinePosition { get; }

        double UnderlineThickness { get; }

        /// <summary>
        /// Returns font bytes reduced to the given used char IDs, which is what subset embedding
        /// needs.
        /// </summary>
        byte[] ComputeSubset(List<uint> usedCharIDs);

        /// <summary>
        /// Takes the char code as an int, while the glyph lookups below use uint and ushort ids.
        /// </summary>
        double GetAdvancedWidth(int charCode);

        /// <summary>
        /// Gets the characters ID from the specified Unicode.
        /// </summary>
        bool TryGetCharId(uint glyphId, out uint charId);

        /// <summary>
        /// Gets the glyph ID from the specified Unicode.
        /// </summary>
        /// <param name="unicode">The Unicode.</param>
        /// <param name="glyphId">The glyph ID, else '.notdef' or 0.</param>
        /// <returns>
        /// True if font contains specified unicode, else false.
        /// </returns>
        bool TryGetGlyphId(uint unicode, out ushort glyphId);

        /// <summary>
        /// Gets the glypth ID ffor each character in the specified text.
        /// </summary> 
        /// <param name="text">The text.</param>
        /// <param name="glyphIDs">The glyph ID for each character in the text, else '.notdef' or 0.</param>
        /// <returns>
        /// True if at least one character is recognized, otherwise false.
        /// </returns>
        bool TryGetGlyphIds(string text, out ushort[] glyphIds);
    }
}
