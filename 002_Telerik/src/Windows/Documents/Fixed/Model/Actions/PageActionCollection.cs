namespace Telerik.Windows.Documents.Fixed.Model.Actions
{
    /// <summary>
    /// Represents a collection of actions that are associated with different events on a page object.
    /// </summary>
    public class PageActionCollection
    {
        /// <summary>
        /// Both collections start empty rather than null, so callers can add actions without null
        /// checks.
        /// </summary>
        internal PageActionCollection()
        {
            this.OnPageOpen = new ActionCollection();
            this.OnPageClose = new ActionCollection();
        }

        /// <summary>
        /// Get the collection of actions that are performed when the containing page is opened.
        /// </summary>
        public ActionCollection OnPageOpen { get; internal set; }

        /// <summary>
        /// Get the collection of actions that are performed when the containing page is closed.
        /// </summary>
        public ActionCollection OnPageClose { get; internal set; }
    }
}
