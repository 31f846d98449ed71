using System;
using System.Diagnostics;

namespace QUARIZA.Telerik.Barcode.Primitives
{
    /// <summary>
    /// Defines the height and width of a rectangle.
    /// </summary>
    [DebuggerDisplay("Width={Width}, Height={Height}")]
    internal struct RadSize
    {
        /// <summary>
        /// An empty RadSize.
        /// </summary>
        internal static readonly RadSize Empty = new RadSize();

        /// <summary>
        /// An invalid RadSize.
        /// </summary>
        internal static readonly RadSize Invalid = new RadSize(-1, -1);

        /// <summary>
        /// An infinity RadSize.
        /// </summary>
        internal static readonly RadSize Infinity = new RadSize(double.PositiveInfinity, double.PositiveInfinity);

        /// <summary>
        /// The Width component of the size.
        /// </summary>
        internal double Width;

        /// <summary>
        /// The Height component of the size.
        /// </summary>
        internal double Height;

        /// <summary>
        /// Initializes a new instance of the <see cref="RadSize" /> struct.
        /// </summary>
        /// <param name="width">The width dimension.</param>
        /// <param name="height">The height dimension.</param>
        internal RadSize(double width, double height)
        {
            // Neither value is checked. Negative and infinite values are accepted, and Invalid and
            // Infinity depend on that.
            this.Width = width;
            this.Height = height;
        }

        /// <summary>
        /// Compares two sizes.
        /// </summary>
        /// <param name="size1">First instance of RadSize.</param>
        /// <param name="size2">Second instance of RadSize.</param>
        /// <returns>True, if instances are equal.</returns>
        public static bool operator ==(RadSize size1, RadSize size2)
        {
            // The comparison is exact. Infinity equals Infinity, and a NaN component never equals
            // anything, including itself.
            return size1.Width == size2.Width &&
                    size1.Height == size2.Height;
        }

        /// <summary>
        /// Compares two sizes.
        /// </summary>
        /// <param name="size1">First instance of RadSize.</param>
        /// <param name="size2">Second instance of RadSize.</param>
        /// <returns>True, if instances are not equal.</returns>
        public static bool operator !=(RadSize size1, RadSize size2)
        {
            return !(size1 == size2);
        }

        /// <summary>
        /// Determines whether the specified Object is equal to the current Object.
        /// </summary>
        /// <returns>
        /// true if the specified Object is equal to the current Object; otherwise, false.
        /// </returns>
        /// <param name="obj">The Object to compare with the current Object. </param>
        public override bool Equals(object obj)
        {
            if (obj is RadSize)
            {
                // Equals uses ==, so the same exact comparison and NaN rule apply.
                return (RadSize)obj == this;
            }

            return false;
        }

        /// <summary>
        /// Gets the hash code for this instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Indicates whether this size is valid (both width and height are positive).
        /// </summary>
        /// <returns>True if valid, else False.</returns>
        internal bool IsSizeValid()
        {
            // Both tests are strict, so Empty (0, 0) and Invalid (-1, -1) are not valid, while
            // Infinity is. NaN fails because any comparison with NaN is false.
            return this.Width > 0 && this.Height > 0;
        }
    }
}
