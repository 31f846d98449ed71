/*
 * Supplies the built-in English texts for the navigation options menu item and dialog, keyed by
 * string ids. GetLocalizedString switches on the id and returns an empty string for any id it does
 * not recognise. The id constants are declared next to it so that callers and the switch share the
 * same keys.
 */
using Telerik.WinControls.Localization;

namespace Telerik.WinControls.UI
{
    public class RadOfficeNavigationBarLocalizationProvider : LocalizationProvider<RadOfficeNavigationBarLocalizationProvider>
    {
        public override string GetLocalizedString(string id)
        {
            // Matching is exact and case-sensitive, so an id that differs only in case falls to
            // default; the menu item text and the dialog title share the same wording.
            switch (id)
            {
                case RadOfficeNavigationBarStringId.NavigationOptionsMenuItemText:
                    return "Navigation Options";
                case RadOfficeNavigationBarStringId.NavigationOptionsDialogTitle:
                    return "Navigation Options";
                case RadOfficeNavigationBarStringId.NavigationOptionsDialogLabelMaxVisibleItems:
                    return "Maximum number of visible items:";
                case RadOfficeNavigationBarStringId.NavigationOptionsDialogLabelDisplayStyle:
                    return "Items display style:";
                case RadOfficeNavigationBarStringId.NavigationOptionsDialogUseCompactFont:
                    return "Use Compact Font";
                case RadOfficeNavigationBarStringId.NavigationOptionsDialogLabelDisplayInOrder:
                    return "Display in this order";
                case RadOfficeNavigationBarStringId.NavigationOptionsDialogButtonMoveUp:
                    return "Move Up";
                case RadOfficeNavigationBarStringId.NavigationOptionsDialogButtonMoveDown:
                    return "Move Down";
                case RadOfficeNavigationBarStringId.NavigationOptionsDialogButtonOK:
                    return "OK";
                case RadOfficeNavigationBarStringId.NavigationOptionsDialogButtonCancel:
                    return "Cancel";
                case RadOfficeNavigationBarStringId.NavigationOptionsDialogDropDownDisplayStyleText:
                    return "Text";
                case RadOfficeNavigationBarStringId.NavigationOptionsDialogDropDownDisplayStyleImage:
                    return "Image";
                case RadOfficeNavigationBarStringId.NavigationOptionsDialogDropDownDisplayStyleImageAndText:
                    return "Image And Text";
                // Unknown ids, and null, land here and get an empty string rather than an
                // exception.
                default:
                    return string.Empty;
            }
        }
    }

    /// <summary>
    /// Each constant's value equals its own name; because const strings can serve as case labels
    /// above, a new text needs both a constant here and a case there.
    /// </summary>
    public class RadOfficeNavigationBarStringId
    {
        public const string NavigationOptionsMenuItemText = "NavigationOptionsMenuItemText";
        public const string NavigationOptionsDialogTitle = "NavigationOptionsDialogTitle";
        public const string NavigationOptionsDialogLabelMaxVisibleItems = "NavigationOptionsDialogLabelMaxVisibleItems";
        public const string NavigationOptionsDialogLabelDisplayStyle = "NavigationOptionsDialogLabelDisplayStyle";
        public const string NavigationOptionsDialogUseCompactFont = "NavigationOptionsDialogUseCompactFont";
        public const string NavigationOptionsDialogLabelDisplayInOrder = "NavigationOptionsDialogLabelDisplayInOrder";
        public const string NavigationOptionsDialogButtonMoveUp = "NavigationOptionsDialogButtonMoveUp";
        public const string NavigationOptionsDialogButtonMoveDown = "NavigationOptionsDialogButtonMoveDown";
        public const string NavigationOptionsDialogButtonOK = "NavigationOptionsDialogButtonOK";
        public const string NavigationOptionsDialogButtonCancel = "NavigationOptionsDialogButtonCancel";
        public const string NavigationOptionsDialogDropDownDisplayStyleText = "NavigationOptionsDialogDropDownDisplayStyleText";
        public const string NavigationOptionsDialogDropDownDisplayStyleImage = "NavigationOptionsDialogDropDownDisplayStyleImage";
        public const string NavigationOptionsDialogDropDownDisplayStyleImageAndText = "NavigationOptionsDialogDropDownDisplayStyleImageAndText";
    }
}
