namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export
{
    /// <summary>
    /// Defines the different types of font embedding.
    /// </summary>
    public enum FontEmbeddingType
    {
        /// <summary>
        /// The fonts are not embedded.
        /// The viewer app is responsible for handling the font substitution.
        /// </summary>
        None,

        /// <summary>
        /// The fonts are fully embedded in the final document.
        /// </summary>
        Full,

        /// <summary>
        /// Only the used glyphs are embedded in the final document.
        /// </summary>
        Subset
    }
}
