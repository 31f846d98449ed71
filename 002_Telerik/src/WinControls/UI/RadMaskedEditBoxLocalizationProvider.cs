/*
 * Supplies the default English text for the masked edit box's context menu items (cut, copy,
 * paste, delete and select all), keyed by the string constants in RadMaskedEditBoxStringId.
 */
using Telerik.WinControls.Localization;

namespace Telerik.WinControls.UI
{
    public class RadMaskedEditBoxLocalizationProvider : LocalizationProvider<RadMaskedEditBoxLocalizationProvider>
    {
        /// <summary>
        /// Ids are matched exactly against the constant values, case included. Any other id returns
        /// string.Empty.
        /// </summary>
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case RadMaskedEditBoxStringId.CutMenuItem:
                    return "Cut";
                case RadMaskedEditBoxStringId.CopyMenuItem:
                    return "Copy";
                case RadMaskedEditBoxStringId.PasteMenuItem:
                    return "Paste";
                case RadMaskedEditBoxStringId.DeleteMenuItem:
                    return "Delete";
                case RadMaskedEditBoxStringId.SelectAllMenuItem:
                    return "Select All";
            }

            return string.Empty;
        }
    }
    /// <summary>
    /// Callers should pass these constants rather than typed literals, so that the ids always match
    /// the switch in GetLocalizedString.
    /// </summary>
    public class RadMaskedEditBoxStringId
    {
        public const string CutMenuItem = "CutMenuItem";
        public const string CopyMenuItem = "CopyMenuItem";
        public const string PasteMenuItem = "PasteMenuItem";
        public const string DeleteMenuItem = "DeleteMenuItem ";
        public const string SelectAllMenuItem = "SelectAllMenuItem";
    }
}
