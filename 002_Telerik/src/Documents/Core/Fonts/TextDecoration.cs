namespace Telerik.Documents.Core.Fonts 
{
    /// <summary>
    /// Describes style embellishments that can be applied to text.
    /// </summary>
    internal class TextDecoration
    {
        /// <summary>
        /// Gets or sets the location of a text decoration.
        /// </summary>
        public TextDecorationLocation Location { get; set; }
    }
}
