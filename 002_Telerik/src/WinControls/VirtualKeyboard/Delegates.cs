/*
 * Declares handler signatures for a virtual keyboard's key-sending, key-sent and layout-changed
 * events, each taking a sender and arguments.
 */
namespace Telerik.WinControls.VirtualKeyboard
{
    public delegate void VirtualKeyboardKeySendingEventHandler(object sender, VirtualKeyboardKeySendingEventArgs e);

    public delegate void VirtualKeyboardKeySentEventHandler(object sender, VirtualKeyboardKeySentEventArgs e);

    public delegate void VirtualKeyboardLayoutChangedEventHandler(object sender, VirtualKeyboardLayoutChangedEventArgs args);
}
