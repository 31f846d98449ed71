using System;

namespace Telerik.Documents.Core.Fonts
{
    /// <summary>
    /// The font style.
    /// </summary>
    public struct FontStyle
    {
        /// <summary>
        /// A style is identified only by this number, so two instances with the same id are equal.
        /// The default value has id 0.
        /// </summary>
        private readonly int styleId;

        /// <summary>
        /// Initializes a new instance of the <see cref="FontStyle"/> struct.
        /// </summary>
        /// <param name="styleId">The style Id.</param>
        public FontStyle(int styleId)
        {
            this.styleId = styleId;
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash follows the id, consistent with Equals.
            return this.styleId.GetHashCode();
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object"/> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Only a boxed FontStyle can be equal; null and other types give false.
            if (obj == null || !(obj is FontStyle))
            {
                return false;
            }

            return this.Equals((FontStyle)obj);
        }

        /// <summary>
        /// Determines whether the specified FontStyle is equal to this instance.
        /// </summary>
        /// <param name="other">The FontStyle to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified FontStyle is equal; otherwise, <c>false</c>.
        /// </returns>
        private bool Equals(FontStyle other)
        {
            return this.styleId.Equals(other.styleId);
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="fs1">The fs1.</param>
        /// <param name="fs2">The fs2.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator ==(FontStyle fs1, FontStyle fs2)
        {
            return fs1.Equals(fs2);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="fs1">The fs1.</param>
        /// <param name="fs2">The fs2.</param>
        /// <returns>
        /// The result of the operator.
        /// </returns>
        public static bool operator !=(FontStyle fs1, FontStyle fs2)
        {
            // Defined through Equals, so it always gives the opposite of ==.
            return !fs1.Equals(fs2);
        }
    }
}
