using QUARIZA.Telerik.Barcode.Primitives;

namespace QUARIZA.Telerik.Barcode.Elements
{
    /// <summary>
    /// Represents a text element.
    /// </summary>
    internal class TextElement : BarcodeElementBase
    {
        string text;

        /// <summary>
        /// Initializes a new instance of the <see cref="TextElement" /> class.
        /// </summary>
        /// <param name="bounds">Element bounds.</param>
        /// <param name="text">String that represents the text.</param>
        public TextElement(RadRect bounds, string text)
            : base(bounds)
        {
            // The text is stored as given. Null or empty text is not rejected here or in the
            // setter.
            this.text = text;
        }

        /// <summary>
        /// Gets or sets the text of the element.
        /// </summary>
        public string Text
        {
            get
            {
                return this.text;
            }

            set
            {
                this.text = value;
            }
        }
    }
}
