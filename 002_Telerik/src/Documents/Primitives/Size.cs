using System;
using System.Diagnostics;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Documents.Primitives
{
    /// <summary>
    /// The Size describes a size with width and height.
    /// </summary>
    [DebuggerDisplay("{Width}, {Height}")]
    public struct Size
    {
        /// <summary>
        /// Empty uses negative infinity for both sides, and IsEmpty tests only the width.
        /// </summary>
        private static readonly Size emptySize;
        private double width;
        private double height;

        /// <summary>
        /// The fields are written directly because the constructor and setters reject negative
        /// values.
        /// </summary>
        static Size()
        {
            emptySize = new Size();
            emptySize.width = double.NegativeInfinity;
            emptySize.height = double.NegativeInfinity;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Size"/> struct.
        /// </summary>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        public Size(double width, double height)
        {
            // Zero is allowed, so a 0 by 0 Size is not empty.
            Guard.ThrowExceptionIfLessThan<double>(0, width, "width");
            Guard.ThrowExceptionIfLessThan<double>(0, height, "height");

            this.width = width;
            this.height = height;
        }

        #region Properties

        /// <summary>
        /// Gets a size that represents an empty size.
        /// </summary>
        public static Size Empty
        {
            get { return emptySize; }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="Size"/> is empty.
        /// </summary>
        public bool IsEmpty
        {
            get { return this.width < 0; }
        }

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        /// <value>
        /// The width.
        /// </value>
        public double Width
        {
            get
            {
                return this.width;
            }

            set
            {
                Guard.ThrowExceptionIfLessThan<double>(0, value, "value");

                this.width = value;
            }
        }

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        /// <value>
        /// The height.
        /// </value>
        public double Height
        {
            get
            {
                return this.height;
            }

            set
            {
                Guard.ThrowExceptionIfLessThan<double>(0, value, "value");

                this.height = value;
            }
        }
        #endregion

        #region Operators
        /// <summary>
        /// Compares for equality.
        /// </summary>
        /// <param name="firstSize">The first size.</param>
        /// <param name="secondSize">The second size.</param>
        /// <returns>
        /// True if the sizes are equal; false otherwise.
        /// </returns>
        public static bool operator ==(Size firstSize, Size secondSize)
        {
            // Uses raw double ==, so two Empty values compare equal because their infinities
            // match.
            return firstSize.Width == secondSize.Width && firstSize.Height == secondSize.Height;
        }

        /// <summary>
        /// Compares for inequality.
        /// </summary>
        /// <param name="firstSize">The first size.</param>
        /// <param name="secondSize">The second size.</param>
        /// <returns>True if the sizes are not equal; false otherwise.</returns>
        public static bool operator !=(Size firstSize, Size secondSize)
        {
            return !(firstSize == secondSize);
        }
        #endregion

        #region System.Object overrides

        /// <summary>
        /// Returns a hash code for this <see cref="Size"/> structure.
        /// </summary>
        /// <returns>An integer value that specifies a hash value for this Size structure.</returns>
        public override int GetHashCode()
        {
            // Every empty Size hashes to 0, in line with Equals treating all empty sizes as equal.
            if (this.IsEmpty)
            {
                return 0;
            }

            // Perform field-by-field XOR of HashCodes
            return this.Width.GetHashCode() ^ this.Height.GetHashCode();
        }

        /// <summary>
        /// Specifies whether this <see cref="Size"/> contains the same coordinates as the specified System.Object.
        /// </summary>
        /// <param name="obj">The System.Object to test.</param>
        /// <returns>True if obj is a Size and has the same coordinates as this Size; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            if (obj != null && obj is Size)
            {
                return this.Equals((Size)obj);
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified <see cref="Size"/> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="Size"/> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified Size is equal; otherwise, <c>false</c>.
        /// </returns>
        private bool Equals(Size other)
        {
            // For an empty Size, emptiness alone decides equality and the heights are not
            // compared.
            if (this.IsEmpty)
            {
                return other.IsEmpty;
            }
            else
            {
                return this.Width.Equals(other.Width) &&
                       this.Height.Equals(other.Height);
            }
        }

        public override string ToString()
        {
            // Example: a 3 by 4 Size prints "Width: 3, Height: 4", and Empty prints its negative
            // infinities.
            return string.Format("Width: {0}, Height: {1}", this.Width, this.Height);
        }
        #endregion
    }
}
