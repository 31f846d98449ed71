/*
 * Creates virtual keyboard keys of three kinds: ordinary keys by code, special keys with their own
 * text and font, and numpad keys.
 */
using System.Drawing;

namespace Telerik.WinControls.VirtualKeyboard
{
    /// <summary>
    /// Provides methods for initializing Key instances.
    /// </summary>
    public interface IKeyFactory
    {
        IKey CreateKey(int keyCode, KeyType keyType, double width = 1.0d, double height = 1.0d, bool sharpStyle = false, bool showSecondaryText = false);

        IKey CreateSpecialKey(int keyCode, string displayText, KeyType keyType, double width = 1.0d, double height = 1.0d, bool sharpStyle = false, Font font = null);

        /// <summary>
        /// A numpad key takes two codes and two texts, an active and an alternate pair; width and
        /// height default to 1.0.
        /// </summary>
        IKey CreateNumpadKey(int numLockActiveCode, string activeKeyText, int alternateKeyCode, string alternateKeyText, double width = 1.0d, double height = 1.0d, bool sharpStyle = false, Font activeKeyFont = null, Font alternateKeyFont = null);
    }
}
