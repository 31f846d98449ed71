/*
 * Writes the unlicensed-use notice into CSV output as a single record with one field, but only
 * when LicensingMessages returns a message.
 */
using System.Linq;
using Telerik.Windows.Documents.Licensing;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.TextBased.Core;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.TextBased
{
    internal static class LicenseCheck
    {
        public static void Validate(CsvWriter writer)
        {
            var licenseMessage = LicensingMessages.DocumentProcessingUnlicensedMessage;
            if (licenseMessage != null)
            {
                writer.WriteRecord(Enumerable.Repeat(licenseMessage, 1), false);
            }
        }
    }
}
