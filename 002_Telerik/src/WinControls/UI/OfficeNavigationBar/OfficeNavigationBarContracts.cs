using Telerik.WinControls.Design.OfficeNavigationBar;

namespace Telerik.WinControls.UI.OfficeNavigationBar
{
    /// <summary>
    /// Represents the delegate for the CreateOptionsDialog event.
    /// </summary>
    public delegate void CreateOfficeNavigationBarOptionsDialogEventHandler(object sender, CreateOfficeNavigationBarOptionsDialogEventArgs e);

    /// <summary>
    /// Enumerates the possible positions for overflow items control
    /// </summary>
    public enum OfficeNavigationBarOverflowItemPosition
    {
        /// <summary>
        /// The overflow items are placed at the beggining of the NavigationBar
        /// </summary>
        Front,
        /// <summary>
        ///  The overflow items are placed at the end of the NavigationBar
        /// </summary>
        End
    }
}
