using System;

namespace Telerik.Windows.Documents.Fixed.Model.Annotations.EventArgs
{
    /// <summary>
    /// Represents the arguments of the event when you click an annotation.
    /// </summary>
    public class AnnotationEventArgs : System.EventArgs
    {
        /// <summary>
        /// Gets or sets the page that generated the event.
        /// </summary>
        public RadFixedPage Page { get; set; }

        /// <summary>
        /// Gets or sets the annotation that the event is generated for.
        /// </summary>
        public Annotation Annotation { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the event is handled.
        /// </summary>
        public bool Handled { get; set; }
    }
}
