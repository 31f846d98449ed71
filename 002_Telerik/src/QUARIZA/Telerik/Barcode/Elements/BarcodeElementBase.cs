using QUARIZA.Telerik.Barcode.Primitives;

namespace QUARIZA.Telerik.Barcode.Elements
{
    /// <summary>
    /// Represents the base class for all barcode elements.
    /// </summary>
    internal abstract class BarcodeElementBase
    {
        RadRect bounds;

        /// <summary>
        /// Initializes a new instance of the <see cref="BarcodeElementBase" /> class.
        /// </summary>
        /// <param name="bounds">Element bounds.</param>
        public BarcodeElementBase(RadRect bounds)
        {
            // RadRect is a struct, so the element holds its own copy. Changing one dimension means
            // reading Bounds, editing the copy and assigning it back, because element.Bounds.Width
            // = x does not compile.
            this.bounds = bounds;
        }

        /// <summary>
        /// Gets or sets the element bounds.
        /// </summary>
        public RadRect Bounds
        {
            get { return this.bounds; }
            set { this.bounds = value; }
        }
    }
}
