/*
 * Distinguishes linear gradients from path gradients in gradient information.
 */
namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Contexts
{
    internal enum GradientInfoType
    {
        Linear,
        Path,
    }
}
