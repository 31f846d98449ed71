/*
 * Callback notified to update a keyboard layout for a given culture.
 */
using System.Globalization;

namespace Telerik.WinControls.VirtualKeyboard
{
    public interface IKeyboardLayoutUpdatedListener
    {
        void UpdateKeyboardLayout(CultureInfo culture);
    }
}
