namespace Telerik.WinControls.VirtualKeyboard
{
    /// <summary>
    /// Determines the type of keyboard layout.
    /// </summary>
    public enum KeyboardLayoutType
    {
        /// <summary>
        /// Represents an extended keyboard layout.
        /// </summary>
        Extended,

        /// <summary>
        /// Represents a simplified keyboard layout.
        /// </summary>
        Simplified,

        /// <summary>
        /// Represents a numpad keyboard layout.
        /// </summary>
        Numpad
    }

    /// <summary>
    /// Determines how the virtual keyboard will manage the key width and height.
    /// </summary>
    public enum VirtualKeyboardKeyLayoutMode
    {
        /// <summary>
        /// Represents a key width and height allocation to fit the layout size.
        /// </summary>
        StretchToAvailableSize,

        /// <summary>
        /// Represents a uniform key size allocation.
        /// </summary>
        EqualKeySize
    }

    /// <summary>
    /// Determines a key appearance and behavior.
    /// </summary>
    public enum KeyType
    {
        /// <summary>
        /// Represents a normal character key.
        /// </summary>
        Normal,

        /// <summary>
        /// Represents a special key.
        /// </summary>
        Special,

        /// <summary>
        /// Represents a numpad key - a key which value can be altered between alternative values using the NumLock key.
        /// </summary>
        Numpad,

        /// <summary>
        /// Members take implicit values in order, from Normal 0 to Lock 4. Append new members at
        /// the end so stored numbers keep their meaning.
        /// </summary>
        Modifier,

        Lock,


    } 

    /// <summary>
    /// Tells whether a key was sent as a virtual-key code or as text.
    /// </summary>
    public enum KeySendContext
    {
        VirtualKey,
        Text
    }
}
