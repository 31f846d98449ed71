using System;
using System.Diagnostics;

namespace QUARIZA.Telerik.Barcode.Primitives
{
    /// <summary>
    /// Defines the thickness.
    /// </summary>
    [DebuggerDisplay("Left={Left}, Top={Top}, Right={Right}, Bottom={Bottom}, HorizontalThickness={HorizontalThickness}, VerticalThickness={VerticalThickness}")]
    internal struct RadThickness
    {
        /// <summary>
        /// The default struct has all four fields at zero, which is the state IsDefault reports.
        /// </summary>
        private double left;
        private double top;
        private double right;
        private double bottom;

        /// <summary>
        /// Initializes a new instance of the <see cref="RadThickness" /> struct.
        /// </summary>
        /// <param name="uniformSize">The uniform size.</param>
        internal RadThickness(double uniformSize)
            : this(uniformSize, uniformSize, uniformSize, uniformSize)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RadThickness" /> struct.
        /// </summary>
        /// <param name="horizontalSize">Size of the horizontal.</param>
        /// <param name="verticalSize">Size of the vertical.</param>
        internal RadThickness(double horizontalSize, double verticalSize)
            : this(horizontalSize, verticalSize, horizontalSize, verticalSize)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RadThickness" /> struct.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="top">The top.</param>
        /// <param name="right">The right.</param>
        /// <param name="bottom">The bottom.</param>
        internal RadThickness(double left, double top, double right, double bottom)
            : this()
        {
            // The call to this() zero-fills the fields first, because a struct constructor cannot
            // call property setters until every field is assigned. The two-value constructor sends
            // its horizontal size to Left and Right.
            this.Left = left;
            this.Top = top;
            this.Right = right;
            this.Bottom = bottom;
        }

        /// <summary>
        /// Gets or sets the left border.
        /// </summary>
        internal double Left
        {
            get { return this.left; }

            set { this.left = value; }
        }

        /// <summary>
        /// Gets or sets the top border.
        /// </summary>
        internal double Top
        {
            get { return this.top; }

            set { this.top = value; }
        }

        /// <summary>
        /// Gets or sets the right border.
        /// </summary>
        internal double Right
        {
            get { return this.right; }

            set { this.right = value; }
        }

        /// <summary>
        /// Gets or sets the bottom border.
        /// </summary>
        internal double Bottom
        {
            get { return this.bottom; }

            set { this.bottom = value; }
        }

        /// <summary>
        /// Gets a value indicating the horizontal thickness of this instance.
        /// </summary>
        internal double HorizontalThickness
        {
            // For example, Left = 2 and Right = 4 give 6. Inflate and Deflate use this value to
            // grow or shrink the width.
            get { return this.Left + this.Right; }
        }

        /// <summary>
        /// Gets a value indicating the vertical thickness of this instance.
        /// </summary>
        internal double VerticalThickness
        {
            get { return this.Top + this.Bottom; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is default.
        /// </summary>
        internal bool IsDefault
        {
            get
            {
                // The test is exact. Negative zero compares equal to 0.0, so it still counts as
                // default.
                return this.Left == 0.0 && this.Top == 0.0 && this.Right == 0.0 && this.Bottom == 0.0;
            }
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="RadSize"/> to <see cref="RadThickness"/>.
        /// </summary>
        /// <param name="size">The size.</param>
        /// <returns>The result of the conversion.</returns>
        public static implicit operator RadThickness(RadSize size)
        {
            // Width goes to Left and Right, and Height goes to Top and Bottom. For example,
            // RadSize(3, 5) gives a horizontal thickness of 6 and a vertical thickness of 10.
            return new RadThickness(size.Width, size.Height, size.Width, size.Height);
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="System.Double"/> to <see cref="RadThickness"/>.
        /// </summary>
        /// <param name="uniformSize">Size of the uniform.</param>
        /// <returns>The result of the conversion.</returns>
        public static implicit operator RadThickness(double uniformSize)
        {
            // This lets a plain number stand in wherever a thickness is expected. For example, 2
            // sets all four sides to 2.
            return new RadThickness(uniformSize);
        }

        /// <summary>
        /// Compares two RadThickness objects.
        /// </summary>
        /// <param name="left">First instance of RadThickness.</param>
        /// <param name="right">Second instance of RadThickness.</param>
        /// <returns>True, if instances are equal.</returns>
        public static bool operator ==(RadThickness left, RadThickness right)
        {
            // This uses Double.Equals, unlike the == in RadRect and RadSize. Under Double.Equals
            // NaN equals NaN, so a thickness containing NaN still equals itself.
            return left.Equals(right);
        }

        /// <summary>
        /// Compares two RadThickness objects.
        /// </summary>
        /// <param name="left">First instance of RadThickness.</param>
        /// <param name="right">Second instance of RadThickness.</param>
        /// <returns>True, if instances are not equal.</returns>
        public static bool operator !=(RadThickness left, RadThickness right)
        {
            return !left.Equals(right);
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
            if (obj == null)
            {
                return false;
            }

            if (obj is RadThickness)
            {
                // The typed overload compares the four sides with Double.Equals.
                return this.Equals((RadThickness)obj);
            }

            return false;
        }

        /// <summary>
        /// Gets the hash code for this instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // The multiply-and-XOR can overflow. The unchecked block makes it wrap instead of
                // throwing when checked arithmetic is enabled.
                int hashCode = this.Left.GetHashCode();
                hashCode = (hashCode * 397) ^ this.Top.GetHashCode();
                hashCode = (hashCode * 397) ^ this.Right.GetHashCode();
                hashCode = (hashCode * 397) ^ this.Bottom.GetHashCode();
                return hashCode;
            }
        }

        private bool Equals(RadThickness other)
        {
            return this.Left.Equals(other.Left) &&
                this.Top.Equals(other.Top) &&
                this.Right.Equals(other.Right) &&
                this.Bottom.Equals(other.Bottom);
        }
    }
}
