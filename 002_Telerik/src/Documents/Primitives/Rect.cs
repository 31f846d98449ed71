using System;
using System.Diagnostics;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Documents.Primitives
{
    /// <summary>
    /// Specifies the x- and y-coordinates of the upper-left corner corner of rectangle and its height and width.
    /// </summary>
    [DebuggerDisplay("{X}, {Y}, {Width}, {Height}")]
    public struct Rect
    {
        /// <summary>
        /// Empty is marked by a negative width. The constructors and setters shown reject negative
        /// sizes, so in this code only Empty has one.
        /// </summary>
        private static readonly Rect emptyRect;
        private double x;
        private double y;
        private double width;
        private double height;

        /// <summary>
        /// The fields are written directly because the public constructor and setters reject
        /// negative sizes.
        /// </summary>
        static Rect()
        {
            emptyRect = new Rect();
            emptyRect.x = double.PositiveInfinity;
            emptyRect.y = double.PositiveInfinity;
            emptyRect.width = double.NegativeInfinity;
            emptyRect.height = double.NegativeInfinity;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Rect"/> struct.
        /// </summary>
        /// <param name="x">The x coordinate.</param>
        /// <param name="y">The y coordinate.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        public Rect(double x, double y, double width, double height)
        {
            // Zero is allowed, so a zero-area Rect is not empty.
            Guard.ThrowExceptionIfLessThan<double>(0, width, "width");
            Guard.ThrowExceptionIfLessThan<double>(0, height, "height");

            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        internal Rect(Point location, Size size)
            : this(location.X, location.Y, size.Width, size.Height)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Rect"/> struct.
        /// </summary>
        /// <param name="point1">The first point.</param>
        /// <param name="point2">The second point.</param>
        internal Rect(Point point1, Point point2)
        {
            // The two points may be any opposite corners, and the smaller coordinates become the
            // location. Example: (10, 5) and (2, 8) give x 2, y 5, width 8, height 3.
            this.x = Math.Min(point1.X, point2.X);
            this.y = Math.Min(point1.Y, point2.Y);
            this.width = Math.Max(Math.Max(point1.X, point2.X) - this.x, 0);
            this.height = Math.Max(Math.Max(point1.Y, point2.Y) - this.y, 0);
        }

        #region Properties

        /// <summary>
        /// Gets a Rect that represents an empty rectangle.
        /// </summary>
        public static Rect Empty
        {
            get { return emptyRect; }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="Rect"/> is empty.
        /// </summary>
        public bool IsEmpty
        {
            // Only the width is tested, since nothing here but Empty is given a negative width.
            get { return this.width < 0; }
        }

        /// <summary>
        /// Gets or sets the size of this <see cref="Rect"/> structure.
        /// </summary>
        /// <value>
        /// The size.
        /// </value>
        public Size Size
        {
            get
            {
                if (this.IsEmpty)
                {
                    // Empty maps to Size.Empty rather than a Size built from the negative fields,
                    // which the Size constructor would reject.
                    return Size.Empty;
                }
                else
                {
                    return new Size(this.width, this.height);
                }
            }

            set
            {
                // Assigning an empty Size turns the whole Rect, location included, into Empty.
                if (value.IsEmpty)
                {
                    this = emptyRect;
                }
                else
                {
                    // Empty has infinite coordinates, so a size alone cannot turn it into a usable
                    // rectangle. Assign a whole Rect instead.
                    if (this.IsEmpty)
                    {
                        throw new InvalidOperationException("Rect_CannotModifyEmptyRect");
                    }

                    this.width = value.Width;
                    this.height = value.Height;
                }
            }
        }

        /// <summary>
        /// Gets or sets the x-coordinate of the upper-left corner of the rectangular region defined by this <see cref="Rect"/> structure.
        /// </summary>
        /// <value>
        /// The x-coordinate.
        /// </value>
        public double X
        {
            get
            {
                return this.x;
            }

            set
            {
                // The position and size setters all refuse to change Empty, so Empty can only be
                // replaced, never edited in place.
                Guard.ThrowExceptionIfTrue(this.IsEmpty, "Cannot modify empty rectangle.");

                this.x = value;
            }
        }

        /// <summary>
        /// Gets or sets the y-coordinate of the upper-left corner of the rectangular region defined by this <see cref="Rect"/> structure.
        /// </summary>
        /// <value>
        /// The y-coordinate.
        /// </value>
        public double Y
        {
            get
            {
                return this.y;
            }

            set
            {
                Guard.ThrowExceptionIfTrue(this.IsEmpty, "Cannot modify empty rectangle.");

                this.y = value;
            }
        }

        /// <summary>
        /// Gets or sets the width of the rectangular region defined by this <see cref="Rect"/> structure.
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
                Guard.ThrowExceptionIfTrue(this.IsEmpty, "Cannot modify empty rectangle.");
                // Zero is accepted. A negative width would be read as empty by IsEmpty.
                Guard.ThrowExceptionIfLessThan<double>(0, value, "value");

                this.width = value;
            }
        }

        /// <summary>
        /// Gets or sets the height of the rectangular region defined by this <see cref="Rect"/> structure.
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
                Guard.ThrowExceptionIfTrue(this.IsEmpty, "Cannot modify empty rectangle.");
                Guard.ThrowExceptionIfLessThan<double>(0, value, "value");

                this.height = value;
            }
        }

        /// <summary>
        /// Gets the x-coordinate of the left edge of the rectangular region defined by this <see cref="Rect"/> structure.
        /// </summary>
        /// <value>
        /// The x-coordinate of the left side of the rectangle.
        /// </value>
        public double Left
        {
            get { return this.X; }
        }

        /// <summary>
        /// Gets the y-coordinate of the top edge of the rectangular region defined by this <see cref="Rect"/> structure.
        /// </summary>
        /// <value>
        /// The y-coordinate of the top side of the rectangle.
        /// </value>
        public double Top
        {
            get { return this.Y; }
        }

        /// <summary>
        /// Gets the x-coordinate of the right edge of the rectangular region defined by this <see cref="Rect"/> structure.
        /// </summary>
        /// <value>
        /// The x-coordinate of the right side of the rectangle.
        /// </value>
        public double Right
        {
            get
            {
                if (this.IsEmpty)
                {
                    // Empty reports negative infinity here, because X + Width on Empty would be
                    // positive infinity plus negative infinity, which is NaN.
                    return double.NegativeInfinity;
                }
                else
                {
                    return this.X + this.Width;
                }
            }
        }

        /// <summary>
        /// Gets the y-coordinate of the bottom edge of the rectangular region defined by this <see cref="Rect"/> structure.
        /// </summary>
        /// <value>
        /// The y-coordinate of the bottom side of the rectangle.
        /// </value>
        public double Bottom
        {
            get
            {
                if (this.IsEmpty)
                {
                    return double.NegativeInfinity;
                }
                else
                {
                    return this.Y + this.Height;
                }
            }
        }

        /// <summary>
        /// Gets the point for the upper left corner of the rectangular region defined by this <see cref="Rect"/> structure.
        /// </summary>
        public Point TopLeft
        {
            get
            {
                return new Point(this.Left, this.Top);
            }
        }

        /// <summary>
        /// Gets the point for the upper right corner of the rectangular region defined by this <see cref="Rect"/> structure.
        /// </summary>
        public Point TopRight
        {
            get
            {
                return new Point(this.Right, this.Top);
            }
        }

        /// <summary>
        /// Gets the point for the lower left corner of the rectangular region defined by this <see cref="Rect"/> structure.
        /// </summary>
        public Point BottomLeft
        {
            get
            {
                return new Point(this.Left, this.Bottom);
            }
        }

        /// <summary>
        /// Gets the point for the lower right corner of the rectangular region defined by this <see cref="Rect"/> structure.
        /// </summary>
        public Point BottomRight
        {
            get
            {
                return new Point(this.Right, this.Bottom);
            }
        }

        /// <summary>
        /// Gets or sets the point for the left and top of this <see cref="Rect"/> structure.
        /// </summary>
        public Point Location
        {
            get
            {
                return this.TopLeft;
            }

            // Both setters throw on an empty Rect. X is checked first, so nothing changes when it
            // throws.
            set
            {
                // Set Left and Top
                this.X = value.X;
                this.Y = value.Y;
            }
        }

        #endregion

        #region Operators
        /// <summary>
        /// Compares for equality.
        /// </summary>
        /// <param name="firstRect">Rect structure on the left side of the equal sign.</param>
        /// <param name="secondRect">Rect structure on the right side of the equal sign</param>
        /// <returns>True if the Rect structures are equal, false otherwise.</returns>
        public static bool operator ==(Rect firstRect, Rect secondRect)
        {
            // Compares the raw doubles with ==, so two Empty values are equal because their
            // infinities match. A NaN field makes a Rect unequal to itself here, while Equals uses
            // double.Equals, which treats NaN as equal to NaN.
            return firstRect.X == secondRect.X
                && firstRect.Y == secondRect.Y
                && firstRect.Width == secondRect.Width
                && firstRect.Height == secondRect.Height;
        }

        /// <summary>
        /// Compares for inequality.
        /// </summary>
        /// <param name="firstRect">The firstRect.</param>
        /// <param name="secondRect">The secondRect.</param>
        /// <returns>True if the Rect structures are not equal, false otherwise.</returns>
        public static bool operator !=(Rect firstRect, Rect secondRect)
        {
            return !(firstRect == secondRect);
        }
        #endregion

        #region System.Object overrides

        /// <summary>
        /// Returns a hash code for this Rect structure.
        /// </summary>
        public override int GetHashCode()
        {
            // Every empty Rect hashes to 0, in line with Equals treating all empty values as
            // equal.
            if (this.IsEmpty)
            {
                return 0;
            }

            // Perform field-by-field XOR of HashCodes
            return this.X.GetHashCode() ^
                   this.Y.GetHashCode() ^
                   this.Width.GetHashCode() ^
                   this.Height.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is Rect))
            {
                return false;
            }

            return this.Equals((Rect)obj);
        }
        #endregion

        /// <summary>
        /// Determines whether the specified Rect is equal to this instance.
        /// </summary>
        /// <param name="other">The Rect to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified Rect is equal; otherwise, <c>false</c>.
        /// </returns>
        private bool Equals(Rect other)
        {
            // Any two empty Rects are equal even if their x or y differ, because the width sign
            // alone decides emptiness.
            if (this.IsEmpty)
            {
                return other.IsEmpty;
            }
            else
            {
                return this.X.Equals(other.X) &&
                       this.Y.Equals(other.Y) &&
                       this.Width.Equals(other.Width) &&
                       this.Height.Equals(other.Height);
            }
        }

        /// <summary>
        /// Determines whether the specified point is within this rectangle.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns>True if the point is within this rectangle; false otherwise.</returns>
        internal bool Contains(Point point)
        {
            return this.Contains(point.X, point.Y);
        }

        /// <summary>
        /// Gets a value indicating whether the specified x- and y-coordinates are contained within this rectangle.
        /// </summary>
        /// <param name="x">The x-coordinate.</param>
        /// <param name="y">The y-coordinate.</param>
        /// <returns>True if this rectangle contains the specified point; false otherwise.</returns>
        public bool Contains(double x, double y)
        {
            if (IsEmpty)
            {
                return false;
            }

            // Edges are inclusive, so (10, 10, 5, 5) contains (15, 15). The test subtracts from
            // the point instead of using Right and Bottom.
            return this.X <= x &&
                   this.X >= x - this.Width &&
                   this.Y <= y &&
                   this.Y >= y - this.Height;
        }

        /// <summary>
        /// Determines whether this <see cref="Rect"/> instance contains the specified rectangle.
        /// </summary>
        public bool Contains(Rect rect)
        {
            // An empty Rect neither contains nor is contained, not even by another empty one.
            if (this.IsEmpty || rect.IsEmpty)
            {
                return false;
            }

            return this.x <= rect.x &&
                   this.y <= rect.y &&
                   this.x + this.width >= rect.x + rect.width &&
                   this.y + this.height >= rect.y + rect.height;
        }

        /// <summary>
        /// Determines whether this <see cref="Rect"/> instance intersects the specified rectangle.
        /// </summary>
        public bool IntersectsWith(Rect rect)
        {
            if (this.IsEmpty || rect.IsEmpty)
            {
                return false;
            }

            // Bounds are inclusive, so rectangles that only share an edge intersect, and Intersect
            // then yields a zero width or height.
            return rect.Left <= this.Right &&
                   rect.Right >= this.Left &&
                   rect.Top <= this.Bottom &&
                   rect.Bottom >= this.Top;
        }

        /// <summary>
        /// Intersects this <see cref="Rect" /> with the specified rectangle.
        /// </summary>
        public void Intersect(Rect rect)
        {
            if (this.IntersectsWith(rect))
            {
                // Example: (0, 0, 10, 10) with (5, 5, 10, 10) gives (5, 5, 5, 5).
                double left = Math.Max(this.Left, rect.Left);
                double top = Math.Max(this.Top, rect.Top);

                // Max with 0 to prevent double weirdness from causing us to be (-epsilon..0)
                this.width = Math.Max(Math.Min(this.Right, rect.Right) - left, 0);
                this.height = Math.Max(Math.Min(this.Bottom, rect.Bottom) - top, 0);

                // x and y are assigned last because the Right and Bottom reads above use the
                // current x and y; moving these two lines up would give the wrong width and
                // height.
                this.x = left;
                this.y = top;
            }
            else
            {
                // With no overlap the result is Empty, not a zero-size Rect.
                this = Empty;
            }
        }

        /// <summary>
        /// Incorporates specified rectangle with this rectangle.
        /// </summary>
        public void Union(Rect otherRect)
        {
            if (this.IsEmpty)
            {
                // An empty left side simply takes the other Rect, which may itself be Empty.
                this = otherRect;
            }
            else if (!otherRect.IsEmpty)
            {
                // Example: (0, 0, 2, 2) with (5, 1, 1, 4) gives (0, 0, 6, 5).
                double left = Math.Min(this.X, otherRect.X);
                double top = Math.Min(this.Y, otherRect.Y);

                double newRight = Math.Max(this.Right, otherRect.Right);
                double newWidth = Math.Max(newRight - left, 0);

                double newBottom = Math.Max(this.Bottom, otherRect.Bottom);
                double newHeight = Math.Max(newBottom - top, 0);

                // The property setters run their checks. This Rect is not empty here and the sizes
                // are clamped at zero, so the checks pass.
                this.X = left;
                this.Y = top;
                this.Width = newWidth;
                this.Height = newHeight;
            }
        }

        /// <summary>
        /// Join two rectangles.
        /// </summary>
        /// <param name="rect1"> The first rectangle.</param>
        /// <param name="rect2"> The second rectangle.</param>
        /// <returns>The union rectangle.</returns>
        internal static Rect Union(Rect rect1, Rect rect2)
        {
            // rect1 is a copy of the caller's value, so the caller's Rect is left unchanged.
            rect1.Union(rect2);
            return rect1;
        }

        internal void Offset(double offsetX, double offsetY)
        {
            // Empty has infinite coordinates, so moving it is refused.
            if (this.IsEmpty)
            {
                throw new InvalidOperationException("Rect is empty.");
            }

            this.x = this.x + offsetX;
            this.y = this.y + offsetY;
        }

        /// <summary>
        /// Inflates this instance with the specified width and height.
        /// </summary>
        /// <param name="size">The size.</param>
        internal void Inflate(Size size)
        {
            this.Inflate(size.Width, size.Height);
        }

        /// <summary>
        /// Inflates this instance with the specified width and height.
        /// </summary>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        internal void Inflate(double width, double height)
        {
            if (this.IsEmpty)
            {
                throw new InvalidOperationException("Cannot inflate an empty Rect.");
            }

            // Each side moves out by the given amount, so width and height grow by twice that
            // amount. Example: (10, 10, 20, 20) inflated by 5, 5 gives (5, 5, 30, 30).
            this.x -= width;
            this.y -= height;

            this.width += width;
            this.width += width;
            this.height += height;
            this.height += height;

            // Written as !(>= 0) so that NaN also counts as negative. Shrinking past zero, e.g.
            // width 20 inflated by -15, gives -10, and the whole Rect becomes Empty.
            if (!(this.width >= 0) || !(this.height >= 0))
            {
                this = emptyRect;
            }
        }

        /// <summary>
        /// Inflates the specified rectangle.
        /// </summary>
        /// <param name="rect">The rect.</param>
        /// <param name="size">The size.</param>
        /// <returns>The resulting rectangle.</returns>
        internal static Rect Inflate(Rect rect, Size size)
        {
            // rect is a copy of the caller's value, so only the returned Rect is inflated.
            rect.Inflate(size.Width, size.Height);
            return rect;
        }

        /// <summary>
        /// Inflates the specified rectangle.
        /// </summary>
        /// <param name="rect">The rect.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <returns>The resulting rectangle.</returns>
        internal static Rect Inflate(Rect rect, double width, double height)
        {
            rect.Inflate(width, height);
            return rect;
        }

        /// <summary>
        /// Transforms the specified rectangle using the specified 2d matrix.
        /// </summary>
        /// <param name="rect">The rectangle.</param>
        /// <param name="matrix">The matrix.</param>
        /// <returns>The transformed rectangle.</returns>
        internal static Rect Transform(Rect rect, Matrix matrix)
        {
            // rect is a local copy passed by reference, so the caller's Rect is unchanged and the
            // result is returned.
            matrix.TransformRect(ref rect);
            return rect;
        }

        /// <summary>
        /// Transforms this rectangle using the specified 2d matrix.
        /// </summary>
        /// <param name="matrix">The matrix.</param>
        internal void Transform(Matrix matrix)
        {
            // this is passed by reference, so the matrix can update this instance in place.
            matrix.TransformRect(ref this);
        }
    }
}
