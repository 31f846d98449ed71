namespace Telerik.WinControls.Export
{
    using System.Drawing.Drawing2D;
    using Telerik.Windows.Documents.Spreadsheet.Utilities;

    /// <summary>
    /// Represents the constants of the spread export render.
    /// </summary>
    public static class SpreadConstants
    {
        /// <summary>
        /// These limits are in points for row height and in characters for column width, matching
        /// the spreadsheet's own limits.
        /// </summary>
        public static readonly double MaxRowHeight;
        public static readonly double MaxColumnWidth;

        static SpreadConstants()
        {
            MaxRowHeight = 409;
            MaxColumnWidth = 255;
        }
    }
}
