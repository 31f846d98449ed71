/*
 * Writes a bool as the digit string "1" for true or "0" for false.
 */
namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Utilities
{
    internal static class Extensions
    {
        public static string ToValueString(this bool b)
        {
            return b ? "1" : "0";
        }
    }
}
