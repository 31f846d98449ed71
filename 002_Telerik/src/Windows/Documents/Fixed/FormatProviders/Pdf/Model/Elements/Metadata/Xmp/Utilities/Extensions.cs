/*
 * Formats a DateTime for XMP with the round-trip "o" pattern under the invariant culture.
 */
using System;
using System.Globalization;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Utilities
{
    internal static class Extensions
    {
        public static string ToXmpDate(this DateTime date)
        {
            // The output has seven fractional-second digits. A Utc kind ends in Z, a Local kind
            // ends in an offset, and an Unspecified kind has no suffix.
            return date.ToString("o", CultureInfo.InvariantCulture);
        }
    }
}
