/*
 * Holds a non-negative integer width and height; the constructor and both setters reject negative
 * values. A default SizeI, created without the constructor, is 0 by 0.
 */
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Primitives
{
    internal struct SizeI
    {
        private int width;
        private int height;

        public SizeI(int width, int height)
        {
            // Zero is allowed, so an empty 0x0 size is valid; only negative values throw.
            Guard.ThrowExceptionIfLessThan(0, width, "width");
            Guard.ThrowExceptionIfLessThan(0, height, "height");
            this.width = width;
            this.height = height;
        }

        public int Width
        {
            get
            {
                return this.width;
            }
            set
            {
                Guard.ThrowExceptionIfLessThan(0, value, "value");
                this.width = value;
            }
        }

        public int Height
        {
            get
            {
                return this.height;
            }
            set
            {
                Guard.ThrowExceptionIfLessThan(0, value, "value");
                this.height = value;
            }
        }
    }
}
