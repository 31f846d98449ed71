/*
 * Reads text from image bytes, either as one string or keyed by rectangle, at the granularity
 * ParseLevel selects.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Telerik.Windows.Documents.Ocr
{
    public interface IOcrProvider
    {
        string GetAllTextFromImage(byte[] imageBytes);

        Dictionary<Rectangle, string> GetTextFromImage(byte[] imageBytes);

        OcrParseLevel ParseLevel { get; set; }
    }
}
