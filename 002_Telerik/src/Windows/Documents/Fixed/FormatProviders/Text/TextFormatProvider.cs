using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Text
{
    /// <summary>
    /// Provides methods and properties for importing and exporting plain text.
    /// </summary>
    public class TextFormatProvider
    {
        /// <summary>
        /// Exports a document to plain text.
        /// </summary>
        /// <param name="document">The document to be exported.</param>
        /// <param name="settings">The settings of the export.</param> 
        /// <returns>Returns string with the exported data.</returns>
        public string Export(RadFixedDocument document, TextFormatProviderSettings settings)
        {
            Guard.ThrowExceptionIfNull(document, "document");
            Guard.ThrowExceptionIfNull(settings, "settings");

            // Lines are joined with LinesSeparator and pages with PagesSeparator.
            return document.TextDocument.ToString(settings.LinesSeparator, settings.PagesSeparator);
        }

        /// <summary>
        /// Exports a document to plain text.
        /// </summary>
        /// <param name="document">The document to be exported.</param>
        /// <returns>Returns string with the exported data.</returns>
        public string Export(RadFixedDocument document)
        {
            // Uses TextFormatProviderSettings.Default. A null document still throws through the
            // other overload.
            return this.Export(document, TextFormatProviderSettings.Default);
        }
    }
}
