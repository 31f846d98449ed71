using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    /// <summary>
    /// Implements a set of methods for validating hyperlinks and showing message boxes appropriate for hyperlink issues.
    /// </summary>
    public static class HyperlinkHelper
    {
        private const string UrlPattern = @"^(((http|https|ftp)://)|(mailto:)|(\\\\)|(onenote:)|(www\.))(\S+)$";
        /// <summary>
        /// Only lowercase addresses match, and the top-level part must be two to four letters.
        /// </summary>
        private const string MailPattern = @"^[a-z0-9\._%-]+@[a-z0-9\.-]+\.[a-z]{2,4}$";

        /// <summary>
        /// Checks whether hyperlink match to known related schemes.
        /// </summary>
        /// <param name="hyperlink">Source hyperlink</param>
        /// <returns>Value indicating whether hyperlink is known or not.</returns>
        public static bool ValidateLinkScheme(string hyperlink)
        {
            Uri url = null;
            // Only absolute http, https and mailto URIs pass. A relative path or an ftp link
            // returns false even though ValidateLinkPattern accepts it.
            bool isValid = Uri.TryCreate(hyperlink, UriKind.Absolute, out url) && (url.Scheme == Uri.UriSchemeHttp || url.Scheme == Uri.UriSchemeHttps || url.Scheme == Uri.UriSchemeMailto);
            return isValid;
        }

        /// <summary>
        /// Checks whether a hyperlink has valid patterns.
        /// </summary>
        /// <param name="hyperlink">Source hyperlink</param>
        /// <returns>Valie indicating whether hyperlink has valid patterns or not.</returns>
        public static bool ValidateLinkPattern(string hyperlink)
        {
            return Regex.IsMatch(hyperlink, UrlPattern) || Regex.IsMatch(hyperlink, MailPattern);
        }

        /// <summary>
        /// Shows message box that informs for unsafe transitions through the passed hyperlink.
        /// </summary>
        /// <param name="hyperlink">Unsafe hyperlink</param>
        /// <param name="message">Message text for the dialog</param>
        /// <param name="caption">Caption text for the dialog</param>
        public static void ShowMessage(string hyperlink, string message, string caption)
        {
            // The hyperlink is appended directly after the message, so the message should end with
            // its own separator.
            MessageBox.Show(message + hyperlink, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
