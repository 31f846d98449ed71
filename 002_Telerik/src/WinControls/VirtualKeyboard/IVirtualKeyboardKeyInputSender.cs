/*
 * Sends input on behalf of a key as a virtual-key code, Keys value, character or text, and exposes
 * Shift, NumLock and font-scaling state.
 */
using System.Windows.Forms;

namespace Telerik.WinControls.VirtualKeyboard
{
    public interface IVirtualKeyboardKeyInputSender
    {
        bool ScaleFontOnResize { get; }

        bool IsShiftActive { get; }

        bool IsNumLockActive { get; }

        string GetTextFromKeyInfo(KeyInfo keyInfo);

        void Send(IKey sender, int virtualKey);

        void Send(IKey sender, Keys key);

        void Send(IKey sender, char symbol);

        void Send(IKey sender, string text);
    }
}
