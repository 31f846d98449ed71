using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI.PipsPager
{
    /// <summary>
    /// Represents the delegate for the CreatePipItem event.
    /// </summary>
    public delegate void CreatePipItemEventHandler(object sender, CreatePipItemEventArgs e);

    /// <summary>
    /// Represents the delegate for the SelectedPipChanged event.
    /// </summary>
    public delegate void SelectedPipChangedEventHandler(object sender, SelectedPipChangedEventArgs e);
}
