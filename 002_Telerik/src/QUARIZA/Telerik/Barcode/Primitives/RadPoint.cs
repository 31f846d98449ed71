using System.Diagnostics;

namespace QUARIZA.Telerik.Barcode.Primitives
{
    /// <summary>
    /// Defines a point in 2D space.
    /// </summary>
    [DebuggerDisplay("{{X}, {Y}}")]
    internal struct RadPoint
    {
        /// <summary>
        /// An empty RadPoint.
        /// </summary>
        internal static readonly RadPoint Empty = new RadPoint();
        /// <summary>
        /// Horizontal coordinate in 2D space.
        /// </summary>
        internal double X;
        /// <summary>
        /// Vertical coordinate in 2D space.
        /// </summary>
        internal double Y;

        /// <summary>
        /// Initializes a new instance of the <see cref="RadPoint" /> struct.
        /// </summary>
        /// <param name="x">Horizontal coordinate.</param>
        /// <param name="y">Vertical coordinate.</param>
        internal RadPoint(double x, double y)
        {
            // RadPoint defines no equality operators. Empty is the default value with both
            // coordinates zero, so a point at the origin holds the same values as Empty.
            this.X = x;
            this.Y = y;
        }
    }
}
