using System.Collections.Generic;
using Telerik.Windows.Documents.Spreadsheet.Formatting.FormatStrings.Tree;

namespace Telerik.Windows.Documents.Spreadsheet.Formatting.FormatStrings.Builders
{
    /// <summary>
    /// Builds number format strings.
    /// </summary>
    public static class NumberFormatStringBuilder
    {
        /// <summary>
        /// Builds the custom currency format strings.
        /// </summary>
        /// <param name="decimalPlaces">The decimal places.</param>
        /// <param name="useThousandSeparator">True if thousand separator should be used, otherwise - false.</param>
        /// <returns>The custom currency format strings.</returns>
        public static List<string> BuildFormatStrings(
            int decimalPlaces,
            bool useThousandSeparator)
        {
            // The currency symbol argument is empty and the culture comes from FormatHelper rather
            // than the thread culture; decimalPlaces and useThousandSeparator are passed through
            // unchanged.
            return BuildersHelper.GetCurrencyStringsForCurrentCulture(FormatHelper.CultureHelper.CultureInfo, string.Empty, decimalPlaces, useThousandSeparator);
        }
    }
}
