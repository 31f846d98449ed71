namespace Telerik.Windows.Documents.Fixed.Model.ColorSpaces
{
    /// <summary>
    /// Represents a color that contains pure Red, Green and Blue components.
    /// </summary>
    public abstract class SimpleColor : ColorBase
    {
        /// <summary>
        /// Each subclass supplies its red, green and blue components as integers.
        /// </summary>
        internal abstract int[] GetColorComponents();
    }
}
