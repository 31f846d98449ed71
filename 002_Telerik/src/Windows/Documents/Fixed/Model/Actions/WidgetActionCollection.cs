namespace Telerik.Windows.Documents.Fixed.Model.Actions
{
    /// <summary>
    /// Represents a collection of actions that are associated with different events on a widget (form field or link) object.
    /// </summary>
    public class WidgetActionCollection : AnnotationActionCollection
    {
        /// <summary>
        /// The base constructor runs first and creates the four mouse collections. This adds the
        /// six focus and page collections, all empty. The setters are internal, so outside code can
        /// change their contents but cannot replace them.
        /// </summary>
        internal WidgetActionCollection() : base()
        {          
            this.OnFocus = new ActionCollection();
            this.OnBlur = new ActionCollection();
            this.OnPageOpen = new ActionCollection();
            this.OnPageClose = new ActionCollection();
            this.OnPageVisible = new ActionCollection();
            this.OnPageInvisible = new ActionCollection();
        }

        /// <summary>
        /// Get the collection of actions that are performed when the widget has received focus.
        /// </summary>
        public ActionCollection OnFocus { get; internal set; }

        /// <summary>
        /// Get the collection of actions that are performed when the widget has lost focus.
        /// </summary>
        public ActionCollection OnBlur { get; internal set; }

        /// <summary>
        /// Get the collection of actions that are performed when the containing page is opened.
        /// </summary>
        public ActionCollection OnPageOpen { get; internal set; }

        /// <summary>
        /// Get the collection of actions that are performed when the containing page is closed.
        /// </summary>
        public ActionCollection OnPageClose { get; internal set; }

        /// <summary>
        /// Get the collection of actions that are performed when the containing page becomes visible.
        /// </summary>
        public ActionCollection OnPageVisible { get; internal set; }

        /// <summary>
        /// Get the collection of actions that are performed when the containing page becomes invisible.
        /// </summary>
        public ActionCollection OnPageInvisible { get; internal set; }
    }
}
