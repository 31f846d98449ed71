using System;

namespace Telerik.WinControls.UI.TaskBoard
{
    /// <summary>
    /// Defines the position of the accent graphic.
    /// </summary>
    [Serializable]
    public enum AccentPosition
    {
        /// <summary>
        /// Draws the graphic on the left.
        /// </summary>
        Left = 0,

        /// <summary>
        /// Draws the graphic on the top.
        /// </summary>
        Top = 1,

        /// <summary>
        /// Draws the graphic on the right.
        /// </summary>
        Right = 2,

        /// <summary>
        /// Draws the graphic at the bottom.
        /// </summary>
        Bottom = 3,
    }
}
