namespace Telerik.WinControls.UI.Menu
{
    /// <summary>
    /// Defines layout of the MenuElement background when<see cref="RadMenuBrightnessElement.BackGroundImage"/> is specified
    /// </summary>
    public enum BackGroundLayout
    {
        /// <summary>
        /// No layout
        /// </summary>
        None,
        /// <summary>
        /// Fit to the control width, alignes to vertical top
        /// </summary>
        TileHorizontal,
        /// <summary>
        /// Fit to the control height, alignes to horizontal center
        /// </summary>
        TileVertical,
        /// <summary>
        /// Fit both width and height
        /// </summary>
        Tile,
        /// <summary>
        /// Fit both width and height, alignes to center
        /// </summary>
        Center,
        /// <summary>
        /// Stretch to the menu item width, retain aspect ratio and alignes to vertical top
        /// </summary>
        StretchHorizontal,
        /// <summary>
        /// Stretch to the menu item height, retain aspect ratio and alignes to horizontal center
        /// </summary>
        StretchVertical,
        /// <summary>
        /// Stretch to fit both width and height
        /// </summary>
        Stretch,
        /// <summary>
        /// Stretch to fit both width and height. Keep aspect ratio and alignes to center
        /// </summary>
        Zoom
    }
}
