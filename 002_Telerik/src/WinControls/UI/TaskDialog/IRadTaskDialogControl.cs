namespace Telerik.WinControls.UI.TaskDialog
{
    /// <summary>
    /// A control hosted on a task dialog page; BoundPage is the page it is attached to.
    /// </summary>
    public interface IRadTaskDialogControl
    {
        /// <summary>
        /// Gets or sets the value to be associated with the element
        /// </summary>
        object Tag { get; set; }

        /// <summary>
        /// Gets the <see cref="RadTaskDialogPage"/> that this control belongs to.
        /// </summary>
        RadTaskDialogPage BoundPage { get; }
    }
}
