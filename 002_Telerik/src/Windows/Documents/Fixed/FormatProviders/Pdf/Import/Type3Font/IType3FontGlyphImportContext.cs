using System.Windows;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Type3Font
{
    /// <summary>
    /// Represents data holder that holds font Type3 glyph properties.
    /// </summary>
    internal interface IType3FontGlyphImportContext
    {
        /// <summary>
        /// Gets the owner import context.
        /// </summary>
        IRadFixedDocumentImportContext Owner { get; }

        /// <summary>
        /// Gets or sets a value indicating whether the Type3 glyph is colored.
        /// </summary>
        bool IsColored { get; set; }

        /// <summary>
        /// Gets or sets the width of the Type3 glyph.
        /// </summary>
        double Width { get; set; }

        /// <summary>
        /// Gets or sets the bounding box of the Type3 glyph.
        /// </summary>
        Rect BoundingBox { get; set; }
    }
}
