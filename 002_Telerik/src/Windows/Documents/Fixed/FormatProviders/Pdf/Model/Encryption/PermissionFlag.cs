/*
 * Numbers the PDF user access permission bits counting from 1, so bit n has mask 1 << (n - 1).
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Encryption
{
    enum PermissionFlag
    {
        //// 1 and 2 are reserved
        Print = 3,
        /// <summary>
        /// Example: ModifyContent is bit 4, which gives a mask of 1 &lt;&lt; 3 = 8.
        /// </summary>
        ModifyContent = 4,
        ExtractTextAndGraphics = 5,
        ModifyAnnotationsAndForms = 6,
        //// 7 and 8 are reserved
        FillForms = 9,
        ExtractTextAndGraphicsForAccessibilityToDisabledUsers = 10,
        AssemblePagesBookmarksAndThumbnails = 11,
        PrintWithHighQuality = 12
    }
}
