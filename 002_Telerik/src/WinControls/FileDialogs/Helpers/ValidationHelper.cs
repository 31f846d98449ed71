using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Telerik.WinControls.FileDialogs.Helpers
{
    /// <summary>
    /// Character checks only; they do not check existence, length or reserved names.
    /// </summary>
    internal static class ValidationHelper
    {
        /// <summary>
        /// Validates the directory and return a boolean value if it is valid
        /// </summary>
        /// <param name="filePath">The file directory to be validated</param>
        /// <returns>Boolean result of the validation opeartion</returns>
        internal static bool IsValidFilePath(string filePath)
        {
            // Contains invalid characters?
            Regex containsABadCharacter = new Regex("[" + Regex.Escape(new string(Path.GetInvalidPathChars())) + "]");
            if (containsABadCharacter.IsMatch(filePath))
            {
                return false;
            }

            return true;
        }

        internal static bool IsValidFileName(string fileName)
        {
            // Contain invalid chars?
            Regex containsABadCharacter = new Regex("[" + Regex.Escape(new string(Path.GetInvalidFileNameChars())) + "]");
            if (containsABadCharacter.IsMatch(fileName))
            {
                return false;
            }

            return true;
        }
    }
}
