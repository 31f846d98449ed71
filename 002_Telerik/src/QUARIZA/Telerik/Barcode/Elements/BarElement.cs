using QUARIZA.Telerik.Barcode.Primitives;

namespace QUARIZA.Telerik.Barcode.Elements
{
    /// <summary>
    /// Represents a visual bar element.
    /// </summary>
    internal class BarElement : BarcodeElementBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BarElement" /> class.
        /// </summary>
        /// <param name="bounds">Element bounds.</param>
        public BarElement(RadRect bounds)
            : base(bounds)
        {
        }
    }
}
