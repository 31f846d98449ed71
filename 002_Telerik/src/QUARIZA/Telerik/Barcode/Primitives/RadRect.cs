using System;
using System.Diagnostics;

namespace QUARIZA.Telerik.Barcode.Primitives
{
    /// <summary>
    /// Defines a rectangle in 2D space.
    /// </summary>
    [DebuggerDisplay("X={X}, Y={Y}, Width={Size.Width}, Height={Size.Height}")]
    internal struct RadRect
    {
        /// <summary>
        /// An empty rectangle.
        /// </summary>
        internal static readonly RadRect Empty = new RadRect();

        /// <summary>
        /// An invalid rectangle.
        /// </summary>
        internal static readonly RadRect Invalid = new RadRect(-1, -1, -1, -1);

        /// <summary>
        /// The x-coordinate of the upper-left corner of this rectangle. 
        /// </summary>
        internal double X;

        /// <summary>
        /// The y-coordinate of the upper-left corner of this rectangle.
        /// </summary>
        internal double Y;

        /// <summary>
        /// The width and height of this rectangle.
        /// </summary>
        internal RadSize Size;

        /// <summary>
        /// Initializes a new instance of the <see cref="RadRect" /> struct.
        /// </summary>
        /// <param name="x">The horizontal location of the rectangle.</param>
        /// <param name="y">The vertical location of the rectangle.</param>
        /// <param name="size">The size of the rectangle.</param>
        internal RadRect(double x, double y, RadSize size)
        {
            // Size is stored as given with no checks. Negative or zero sizes are accepted, and
            // Invalid depends on that with its -1 values.
            this.X = x;
            this.Y = y;
            this.Size = size;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RadRect" /> struct.
        /// </summary>
        /// <param name="x">The horizontal location of the rectangle.</param>
        /// <param name="y">The vertical location of the rectangle.</param>
        /// <param name="width">The width of the rectangle.</param>
        /// <param name="height">The height of the rectangle.</param>
        internal RadRect(double x, double y, double width, double height)
        {
            this.X = x;
            this.Y = y;
            this.Size = new RadSize(width, height);
        }

        /// <summary>
        /// Gets X + Size.Width.
        /// </summary>
        internal double Right
        {
            // For example, X = 10 and Width = 5 give Right = 15. With a negative width, Right lies
            // to the left of X.
            get { return this.X + this.Size.Width; }
        }

        /// <summary>
        /// Gets Y + Size.Height.
        /// </summary>
        internal double Bottom
        {
            get { return this.Y + this.Size.Height; }
        }

        /// <summary>
        /// Gets or sets the rectangle's width.
        /// </summary>
        internal double Width
        {
            get
            {
                return this.Size.Width;
            }

            // RadRect is a struct, so the setter changes only this copy's Size. Setting it on a
            // copy leaves the original unchanged.
            set
            {
                this.Size.Width = value;
            }
        }

        /// <summary>
        /// Gets or sets the rectangle's height.
        /// </summary>
        internal double Height
        {
            get
            {
                return this.Size.Height;
            }

            set
            {
                this.Size.Height = value;
            }
        }

        /// <summary>
        /// Compares two rectangles.
        /// </summary>
        /// <param name="rect1">First instance of RadRect.</param>
        /// <param name="rect2">Second instance of RadRect.</param>
        /// <returns>True, if instances are equal.</returns>
        public static bool operator ==(RadRect rect1, RadRect rect2)
        {
            // The doubles are compared exactly, so 0.1 + 0.2 and 0.3 make different rectangles. A
            // NaN coordinate makes a rectangle unequal to itself.
            return rect1.X == rect2.X &&
                    rect1.Y == rect2.Y &&
                    rect1.Size == rect2.Size;
        }

        /// <summary>
        /// Compares two rectangles.
        /// </summary>
        /// <param name="rect1">First instance of RadRect.</param>
        /// <param name="rect2">Second instance of RadRect.</param>
        /// <returns>True, if instances are not equal.</returns>
        public static bool operator !=(RadRect rect1, RadRect rect2)
        {
            return !(rect1 == rect2);
        }

        /// <summary>
        /// Produces a rectangle bounded by the specified four sides.
        /// </summary>
        /// <param name="left">The x-coordinate of the upper-left corner of the rectangle.</param>
        /// <param name="top">The y-coordinate of the upper-left corner of the rectangle.</param>
        /// <param name="right">The x-coordinate of the lower-right corner of the rectangle.</param>
        /// <param name="bottom">The y-coordinate of the lower-right corner of the rectangle.</param>
        /// <returns>The new instance of RadRect.</returns>
        public static RadRect FromLTRB(double left, double top, double right, double bottom)
        {
            // For example, (2, 3, 10, 8) gives X = 2, Y = 3, Width = 8, Height = 5. When right is
            // less than left, the width is negative.
            return new RadRect(left, top, right - left, bottom - top);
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
            if (obj is RadRect)
            {
                // Equals uses ==, so the same exact comparison applies.
                return (RadRect)obj == this;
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
        /// Expands or contracts this rectangle by the size of the given rectangle.
        /// </summary>
        /// <param name="rect">The rectangle to inflate.</param>
        /// <param name="margin">The border.</param>
        /// <returns>The new inflated rect.</returns>
        internal static RadRect Inflate(RadRect rect, RadThickness margin)
        {
            // For example, rect (10, 10, 100, 50) with Left 2, Top 3, Right 4, Bottom 5 becomes
            // (8, 7, 106, 58). Negative margins shrink the rectangle instead.
            RadRect cliprect = new RadRect(rect.X - margin.Left, rect.Y - margin.Top, rect.Size.Width + margin.HorizontalThickness, rect.Size.Height + margin.VerticalThickness);
            return cliprect;
        }

        /// <summary>
        /// Deflates the specified rectangle.
        /// </summary>
        /// <param name="rect">The rectangle to deflate.</param>
        /// <param name="margin">The borders.</param>
        /// <returns>New deflated rectangle.</returns>
        internal static RadRect Deflate(RadRect rect, RadThickness margin)
        {
            // With the same numbers as Inflate, (10, 10, 100, 50) becomes (12, 13, 94, 42).
            // Margins wider than the size give a negative width or height, which is not clamped.
            RadRect cliprect = new RadRect(rect.X + margin.Left, rect.Y + margin.Top, rect.Size.Width - margin.HorizontalThickness, rect.Size.Height - margin.VerticalThickness);
            return cliprect;
        }

        /// <summary>
        /// Performs a roundup of the values of the rectangle location and size.
        /// </summary>
        /// <param name="rect">The current rect.</param>
        /// <returns>New rounded rectangle.</returns>
        internal static RadRect Round(RadRect rect)
        {
            // Adding 0.5 and then truncating rounds half up for non-negative values: 2.5 becomes 3
            // and 2.49 becomes 2.
            return new RadRect((int)(rect.X + 0.5), (int)(rect.Y + 0.5), (int)(rect.Size.Width + 0.5), (int)(rect.Size.Height + 0.5));
        }

        /// <summary>
        /// Performs the union of 2 rectangles.
        /// </summary>
        /// <param name="r1">First rect.</param>
        /// <param name="r2">Second rect.</param>
        /// <returns>RadRect.</returns>
        internal static RadRect Union(RadRect r1, RadRect r2)
        {
            // The result spans both rectangles. Empty counts as a rectangle at the origin, so
            // Union(Empty, (10, 10, 5, 5)) gives (0, 0, 15, 15).
            return FromLTRB(Math.Min(r1.X, r2.X), Math.Min(r1.Y, r2.Y), Math.Max(r1.Right, r2.Right), Math.Max(r1.Bottom, r2.Bottom));
        }

        /// <summary>
        /// Returns a rectangle that represents the intersection of two rectangles.
        /// </summary>
        /// <param name="rect1">First rect.</param>
        /// <param name="rect2">Second rect.</param>
        /// <param name="clipRect">Intersected rectangle.</param>
        /// <returns>True if rectangles intersect.</returns>
        internal static bool TryIntersect(RadRect rect1, RadRect rect2, out RadRect clipRect)
        {
            double left = Math.Max(rect1.X, rect2.X);
            double top = Math.Max(rect1.Y, rect2.Y);
            double right = Math.Min(rect1.Right, rect2.Right);
            double bottom = Math.Min(rect1.Bottom, rect2.Bottom);
            // The comparisons are strict, so rectangles that only touch at an edge do not
            // intersect, and a zero-size rectangle never intersects. For example, (0, 0, 10, 10)
            // and (5, 5, 10, 10) give (5, 5, 5, 5).
            if ((left < right) && (top < bottom))
            {
                clipRect = new RadRect(left, top, right - left, bottom - top);
                return true;
            }
            else
            {
                // On failure the out value is Empty, not Invalid.
                clipRect = Empty;
                return false;
            }
        }

        /// <summary>
        /// Determines whether the supplied rectangle intersects this rectangle.
        /// </summary>
        /// <param name="rect">A rectangle to compare.</param>
        /// <returns>True, if intersect.</returns>
        internal bool IntersectsWith(RadRect rect)
        {
            // These comparisons are inclusive, so rectangles that share only an edge count as
            // intersecting here, while TryIntersect reports false for them.
            return (rect.X <= this.X + this.Size.Width) && (rect.X + rect.Size.Width >= this.X) &&
                   (rect.Y <= this.Y + this.Size.Height) && (rect.Y + rect.Size.Height >= this.Y);
        }

        /// <summary>
        /// Union operation.
        /// </summary>
        /// <param name="r">RadRect to perform union.</param>
        /// <returns>RadRect.</returns>
        internal RadRect Union(RadRect r)
        {
            return Union(this, r);
        }

        /// <summary>
        /// Determines whether the specified point is contained within this rectangle.
        /// </summary>
        /// <param name="x">The x-coordinate of the point.</param>
        /// <param name="y">The y-coordinate of the point.</param>
        /// <returns>True, if contains.</returns>
        internal bool Contains(double x, double y)
        {
            // Every bound is inclusive, so a point lying exactly on Right or Bottom is contained.
            return (x >= this.X) && (x <= this.X + this.Size.Width) && (y >= this.Y) && (y <= this.Y + this.Size.Height);
        }
    }
}
