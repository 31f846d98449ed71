namespace Telerik.Windows.Documents.Fixed.Model.Graphics
{
    /// <summary>
    /// Specifies the algorithm which determines whether a point is inside a path.
    /// </summary>
    public enum FillRule
    {
        /// <summary>
        /// Specifies the nonzero algorithm. With this algorithm, you first extend a ray out to 
        /// infinity in any direction from your testing point and initialize it to zero. Then go 
        /// through the path and each time you find a point where your ray intersects the drawing 
        /// of the path, you add one if it's clockwise (heading up) or subtract one if it's 
        /// counterclockwise (heading down). After you go through each point of intersection, if
        /// the winding number is nonzero, the testing point must be inside the drawing of the path.
        /// If the winding number is zero, the testing point is outside the drawing of the path.
        /// </summary>
        Nonzero = 1,

        /// <summary>
        /// Specifies the even-odd algorithm. With this algorithm, you first extend a ray out to 
        /// infinity in any direction from your testing point so that it touches at least one point of
        /// the drawing of the path. Then you count how many points of intersection there are between 
        /// your testing point and the point of infinity. If the result is even, the testing point 
        /// is outside the path. If the result is odd, the testing point is inside the path. 
        /// </summary>
        EvenOdd = 0
    }
}
