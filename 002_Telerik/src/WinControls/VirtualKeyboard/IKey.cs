using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.VirtualKeyboard
{
    /// <summary>
    /// Represents a key displayed in a VirtualKeyboard.
    /// </summary>
    public interface IKey
    {
        /// <summary>
        /// Gets a reference to the VirtualKeyboard that owns this Key.
        /// </summary>
        IVirtualKeyboardKeyInputSender Owner { get; }

        KeyType KeyType { get; }

        void SendKey();

        /// <summary>
        /// Virtual-key code as an int, matching the int overload of Send on the owner.
        /// </summary>
        int VirtualKey { get; }

        KeyInfo KeyInfo { get; set; }

        void UpdateKey();

        float FontScale { get; set; }

        RectangleF KeyRectangle { get; set; }

        /// <summary>
        /// KeyWidth and KeyHeight are floats here, while IKeyFactory takes double sizes, so values
        /// must be converted between them.
        /// </summary>
        float KeyWidth { get; set; }

        float KeyHeight { get; set; }

        void ArrangeKey(RectangleF rectangle);
    }
}
