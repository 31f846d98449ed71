namespace Telerik.Windows.Documents.Fixed.Model.Actions
{
    /// <summary>
    /// Represents a colection of events associated with an annotation.
    /// </summary>
    public abstract class AnnotationActionCollection
    {
        /// <summary>
        /// An abstract class with an internal constructor, so only this assembly derives from it.
        /// Each mouse collection starts empty. Because the setters are internal, outside code
        /// changes the contents but never replaces or nulls a collection.
        /// </summary>
        internal AnnotationActionCollection()
        {
            this.MouseEnter = new ActionCollection();
            this.MouseExit = new ActionCollection();
            this.MouseDown = new ActionCollection();
            this.MouseUp = new ActionCollection();
        }

        /// <summary>
        /// Gets the collection of actions which are associated with event that fire when mouse pointer enters the boundaries of a clickable widgets annotation.
        /// </summary>
        public ActionCollection MouseEnter { get; internal set; }

        /// <summary>
        /// Gets the collection of actions which are associated with event that fire when mouse pointer exits the boundaries of a clickable widgets annotation.
        /// </summary>
        public ActionCollection MouseExit { get; internal set; }

        /// <summary>
        /// Gets the collection of actions which are associated with event that fire when the mouse button is pressed inside the annotation's region.
        /// </summary>
        public ActionCollection MouseDown { get; internal set; }

        /// <summary>
        /// Gets the collection of actions which are associated with event that fire when the mouse button is released inside a clickable widget's annotation.
        /// </summary>
        public ActionCollection MouseUp { get; internal set; }
    }
}
