using Telerik.Windows.Documents.Core.Fonts;

namespace Telerik.Windows.Documents.Core.TextMeasurer
{
    /// <summary>
    /// Exposes methods for precise text measurement.
    /// </summary>
    public interface ITextMeasurer
    {
        /// <summary>
        /// Measures the given piece of text using the provided text properties and font properties.
        /// </summary>
        /// <param name="textProperties">The text properties.</param>
        /// <param name="fontProperties">The font properties.</param>
        /// <returns>
        /// Text measurement that contains information about the measured text, such as its width, height and others.
        /// </returns>
        TextMeasurementInfo MeasureText(TextProperties textProperties, FontProperties fontProperties);
    }
}
