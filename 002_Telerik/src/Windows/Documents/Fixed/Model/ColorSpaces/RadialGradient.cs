using System;
using System.Windows;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model.ColorSpaces
{
    /// <summary>
    /// Represents a Radial Gradient that could be used as Shading colors or Pattern colors.
    /// </summary>
    public class RadialGradient : Gradient, IRadialGradient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RadialGradient"/> class.
        /// </summary>
        /// <param name="startPoint">The start point of the gradient where the starting color is supposed to start.</param>
        /// <param name="endPoint">The end point of the gradient where the ending color is supposed to end.</param>
        /// <param name="startRadius">The radius (length) of the start circle.</param>
        /// <param name="endRadius">The radius (length) of the end circle.</param>
        public RadialGradient(Point startPoint, Point endPoint, double startRadius, double endRadius) : base(startPoint, endPoint)
        {
            // Radii are stored as given, with no check against negative values.
            this.StartRadius = startRadius;
            this.EndRadius = endRadius;
        }

        /// <summary>
        /// Gets or sets the radius of the beginning circle. Must be non-negative.
        /// </summary>
        public double StartRadius { get; set; }

        /// <summary>
        /// Gets or sets the radius of the ending circle. Must be non-negative.
        /// </summary>
        public double EndRadius { get; set; }

        internal override GradientType GradientType
        {
            get
            {
                return GradientType.Radial;
            }
        }

        /// <summary>
        /// Determines whether the specified object instance is equal to the current object instance.
        /// </summary>
        /// <param name="other">The object to compare with the current object.</param>
        /// <returns>True if the two objects are equal; otherwise - false.</returns>
        public override bool Equals(ColorBase other)
        {
            RadialGradient otherGradient = other as RadialGradient;

            if (otherGradient == null)
            {
                return false;
            }

            // The cheap radius comparison runs before the shared start and end point comparison in
            // the base.
            if (this.StartRadius == otherGradient.StartRadius && this.EndRadius == otherGradient.EndRadius)
            {
                return base.Equals(otherGradient);
            }

            return false;
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // Builds on the base hash so that equal gradients, which also have equal radii, hash
            // alike.
            int hash = base.GetHashCode();

            // In the default unchecked context an overflow wraps around and does not throw.
            hash = (hash * 23) + this.StartRadius.GetHashCode();
            hash = (hash * 23) + this.EndRadius.GetHashCode();

            return hash;
        }
    }
}
