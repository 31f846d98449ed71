namespace Telerik.Windows.Documents.Fixed.Model.Navigation
{
    /// <summary>
    /// Specifies the destination type which identifies the appearance of the destination: its page number and the geometry.
    /// </summary>
    internal enum DestinationType
    {
        /// <summary>
        /// [page, left, top, zoom] - display the page designated by page, with the coordinates (left, top) positioned at the upper-left
        /// corner of the window and the contents of the page magnified by the factor zoom.
        /// </summary>
        Location,

        /// <summary>
        /// [page, /Fit] - display the page designated by page, with its contents magnified just enough to fit the entire page within the window.
        /// </summary>
        PageFit,

        /// <summary>
        /// [page, /FitH, top] - display the page designated by page, with the vertical coordinate top positioned at the top edge of
        /// the window and the contents of the page magnified just enough to fit the entire width of the page within the window.
        /// </summary>
        PageHorizontalFit,

        /// <summary>
        /// [page, /FitV, left] - display the page designated by page, with the horizontal coordinate left positioned at the
        /// left edge of the window and the contents of the page magnified just enough to fit the entire height of the page within the window.
        /// </summary>
        PageVerticalFit,

        /// <summary>
        /// [page, /FitR, left, bottom, right, top] - display the page designated by page, with its contents magnified just enough
        /// to fit the rectangle specified by the coordinates left, bottom, right, and top entirely within the window both horizontally and vertically.
        /// </summary>
        RectangleFit,

        /// <summary>
        /// [page, /FitB] - display the page designated by page, with its contents magnified just enough to fit its bounding box
        /// entirely within the window both horizontally and vertically.
        /// </summary>
        BoundingRectangleFit,

        /// <summary>
        /// [page, /FitBH, top] - display the page designated by page, with the vertical coordinate top positioned at the top edge
        /// of the window and the contents of the page magnified just enough to fit the entire width of its bounding box within the window.
        /// </summary>
        BoundingRectangleHorizontalFit,

        /// <summary>
        /// [page, /FitBV, left] - display the page designated by page, with the horizontal coordinate left positioned at the
        /// left edge of the window and the contents of the page magnified just enough to fit the entire height of its bounding box within the window.
        /// </summary>
        BoundingRectangleVerticalFit
    }
}
