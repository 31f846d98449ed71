/*
 * Shows the localized confirmation and alert boxes of the file dialogs through RadMessageBox and
 * turns each answer into a bool. Message and caption texts come from the current
 * FileDialogsLocalizationProvider. Three composite texts are built once in static fields, and the
 * rest are looked up on every call. The methods taking a dialog use it as the owner of the box,
 * while the others show the box without an owner.
 */
using Telerik.WinControls.Localization;
using System.Windows.Forms;

namespace Telerik.WinControls.FileDialogs.Helpers
{
    internal static class MessageBoxesHelper
    {
        /// <summary>
        /// Static initializers run once, when the class is initialized, so these three texts keep
        /// the strings of the provider that was current then, even if the provider is replaced
        /// later.
        /// </summary>
        private static string invalidPathString = string.Format("{0}\n{1}", LocalizationProvider<FileDialogsLocalizationProvider>.CurrentProvider.GetLocalizedString("InvalidPath"), LocalizationProvider<FileDialogsLocalizationProvider>.CurrentProvider.GetLocalizedString("CheckThePath"));
        private static string overwriteString = string.Format(" {0}\n{1}", LocalizationProvider<FileDialogsLocalizationProvider>.CurrentProvider.GetLocalizedString("FileExists"), LocalizationProvider<FileDialogsLocalizationProvider>.CurrentProvider.GetLocalizedString("ReplacementQuestion"));
        private static string createString = string.Format("{0}\n{1}", LocalizationProvider<FileDialogsLocalizationProvider>.CurrentProvider.GetLocalizedString("FileNotExist"), LocalizationProvider<FileDialogsLocalizationProvider>.CurrentProvider.GetLocalizedString("CreateQuestion"));

        /// <summary>
        /// Builds "&lt;File&gt; &lt;fileName&gt; &lt;FileNotExist&gt;\n&lt;CreateQuestion&gt;" with
        /// an empty caption and Yes/No buttons; returns true only for Yes.
        /// </summary>
        internal static bool ShowCreateConfirmBox(FileDialogFormBase dialog, string fileName)
        {
            string file = LocalizationProvider<FileDialogsLocalizationProvider>.CurrentProvider.GetLocalizedString("File");
            string message = file + " " + fileName + " " + createString;

            DialogResult result = RadMessageBox.Show(
                dialog,
                message,
                string.Empty,
                MessageBoxButtons.YesNo,
                Telerik.WinControls.RadMessageIcon.Exclamation);

            return result == DialogResult.Yes;
        }

        internal static bool ShowOverwriteConfirmBox(FileDialogFormBase dialog, string fileName)
        {
            // overwriteString begins with a space, so the name is followed by " <FileExists>",
            // with the replacement question on the next line.
            string message = fileName + overwriteString;
            string caption = LocalizationProvider<FileDialogsLocalizationProvider>.CurrentProvider.GetLocalizedString("ConfirmSave");

            DialogResult result = RadMessageBox.Show(
                dialog,
                message,
                caption,
                MessageBoxButtons.YesNo,
                Telerik.WinControls.RadMessageIcon.Exclamation);

            // Returns true only when the user chooses Yes.
            return result == DialogResult.Yes;
        }

        internal static bool ShowPathDoesNotExistConfirmBox(FileDialogFormBase dialog, string fileName)
        {
            // The name goes on the first line, then the invalid-path text and the check-the-path
            // hint on separate lines.
            string message = fileName + "\n" + invalidPathString;
            string caption = LocalizationProvider<FileDialogsLocalizationProvider>.CurrentProvider.GetLocalizedString("SaveFileDialogHeader");

            // Only an OK button and no icon are shown; the result tells whether the box ended with
            // OK.
            DialogResult result = RadMessageBox.Show(
                dialog,
                message,
                caption,
                MessageBoxButtons.OK);

            return result == DialogResult.OK;
        }

        internal static bool ShowInvalidFileCharsAlertBox(FileDialogFormBase dialog, string fileName)
        {
            string message = fileName + "\n" + LocalizationProvider<FileDialogsLocalizationProvider>.CurrentProvider.GetLocalizedString("InvalidFileName");
            string caption = LocalizationProvider<FileDialogsLocalizationProvider>.CurrentProvider.GetLocalizedString("SaveFileDialogHeader");

            DialogResult result = RadMessageBox.Show(
                dialog,
                message,
                caption,
                MessageBoxButtons.OK,
                Telerik.WinControls.RadMessageIcon.Exclamation);

            return result == DialogResult.OK;
        }

        /// <summary>
        /// Shows the caller's message without an owner window, captioned with the invalid-name
        /// text.
        /// </summary>
        internal static bool ShowInvalidFileRenameBox(string message)
        {
            string caption = LocalizationProvider<FileDialogsLocalizationProvider>.CurrentProvider.GetLocalizedString("InvalidFileName");

            DialogResult result = RadMessageBox.Show(
                message,
                caption,
                MessageBoxButtons.OK,
                Telerik.WinControls.RadMessageIcon.Exclamation);

            return result == DialogResult.OK;
        }

        /// <summary>
        /// Asks whether to keep a name with an invalid or missing extension; OK returns true and
        /// Cancel returns false.
        /// </summary>
        internal static bool ShowInvalidOrMissingFileExtension()
        {
            string message = LocalizationProvider<FileDialogsLocalizationProvider>.CurrentProvider.GetLocalizedString("InvalidOrMissingExtension") + "\n"
                           + LocalizationProvider<FileDialogsLocalizationProvider>.CurrentProvider.GetLocalizedString("InvalidExtensionConfirmation");
            string caption = LocalizationProvider<FileDialogsLocalizationProvider>.CurrentProvider.GetLocalizedString("Rename");

            DialogResult result = RadMessageBox.Show(
                message,
                caption,
                MessageBoxButtons.OKCancel,
                Telerik.WinControls.RadMessageIcon.Question);

            return result == DialogResult.OK;
        }
    }
}
