/*
 * Chooses whether OCR results are split into single words or whole lines.
 */
namespace Telerik.Windows.Documents.Ocr
{
    public enum OcrParseLevel
    {
        Word,
        Line
    }
}
