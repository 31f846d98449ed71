using Telerik.Windows.Documents.Fixed.Model.Data;


namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    /// <summary>
    /// Represents the appearance settings for the annotation that is part of the <see cref="Telerik.Windows.Documents.Fixed.Model.InteractiveForms.ButtonField"/>.
    /// </summary>
    public class ButtonAppearanceCharacteristics : DynamicAppearanceCharacteristics
    {
        /// <summary>
        /// Leaves NormalCaption null and takes the base defaults.
        /// </summary>
        public ButtonAppearanceCharacteristics()
        {
        }

        /// <summary>
        /// The base constructor copies rotation and colours first. The caption string is then
        /// shared, which is harmless because strings are immutable.
        /// </summary>
        public ButtonAppearanceCharacteristics(ButtonAppearanceCharacteristics other)
            : base(other)
        {
            this.NormalCaption = other.NormalCaption;
        }

        /// <summary>
        /// Gets or sets the caption that is displayed in the non interactive state of the widget.
        /// </summary>
        /// <value>The normal caption.</value>
        public string NormalCaption { get; set; }
    }
}
