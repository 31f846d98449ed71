using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders
{
    /// <summary>
    /// Represents the exception that is thrown when trying to import of file that is in unsupported format.
    /// </summary>
    public class UnsupportedFileFormatException : LocalizableException
    {
        /// <summary>
        /// The message is stored separately so Message returns the plain formatted text rather than
        /// the base class's localizable one.
        /// </summary>
        private readonly string message;

        /// <summary>
        /// Gets the message.
        /// </summary>
        public override string Message
        {
            get
            {
                return this.message;
            }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="UnsupportedFileFormatException" /> class.
        /// </summary>
        /// <param name="extension">The extension.</param>
        public UnsupportedFileFormatException(string extension)
            : base(
                string.Format("File format \"{0}\" is not supported.", extension),
                "Spreadsheet_ErrorExpressions_FormatNotSupported",
                new string[] { extension })
        {
            // Uses the same text as the base message; the resource key and extension in the base
            // allow a localized version.
            this.message = string.Format("File format \"{0}\" is not supported.", extension);
        }
    }
}
