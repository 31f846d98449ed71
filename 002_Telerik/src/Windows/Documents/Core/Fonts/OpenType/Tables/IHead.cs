/*
 * Read-only view of a font header table: bounding box, flags, data and index formats, style flags,
 * units per em.
 */
using System.Windows;

namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    internal interface IHead : ITrueTypeTable
    {
        Rect BBox { get; }

        ushort Flags { get; }

        short GlyphDataFormat { get; }

        short IndexToLocFormat { get; }

        bool IsBold { get; }

        bool IsItalic { get; }

        ushort UnitsPerEm { get; }
    }
}
