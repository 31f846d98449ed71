using System;
using System.Windows;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model.ColorSpaces
{
    /// <summary>
    /// Represents a Linear Gradient that could be used as Shading colors or Pattern colors.
    /// </summary>
    public class LinearGradient : Gradient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LinearGradient"/> class.
        /// </summary>
        /// <param name="startPoint">The start point of the gradient where the starting color is supposed to start.</param>
        /// <param name="endPoint">The end point of the gradient where the ending color is supposed to end.</param>
        public LinearGradient(Point startPoint, Point endPoint) : base(startPoint, endPoint)
        {
        }

        internal override GradientType GradientType
        {
            get
            {
                return GradientType.Linear;
            }
        }

        /// <summary>
        /// Determines whether the specified object instance is equal to the current object instance.
        /// </summary>
        /// <param name="other">The object to compare with the current object.</param>
        /// <returns>True if the two objects are equal; otherwise - false.</returns>
        public override bool Equals(ColorBase other)
        {
            // A RadialGradient is not a LinearGradient, so the two gradient kinds never compare
            // equal, even when their points match.
            LinearGradient otherGradient = other as LinearGradient;

            if (otherGradient == null)
            {
                return false;
            }

            // Adds no state of its own, so equality rests entirely on the base comparison, and the
            // inherited hash code stays consistent with it.
            return base.Equals(other);
        }
    }
}
