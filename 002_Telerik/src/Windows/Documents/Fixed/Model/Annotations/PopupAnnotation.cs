using System;

namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    /// <summary>
    /// Popup windows are used to display text associated with annotations that do not themselves typically
    /// display text (such as line, square, or circle annotations).
    /// Popup annotations have no appearance stream of their own; instead, they rely on the appearance stream of their parent annotation.
    /// </summary>
    public class PopupAnnotation : Annotation
    {
        internal static readonly double DefaultPopupSize = 200.0;
        internal static readonly double DefaultPopupOffsetFromParent = 50.0;
        private MarkupAnnotation parentAnnotation;

        /// <summary>
        /// Leaves ParentAnnotation null until it is set.
        /// </summary>
        internal PopupAnnotation()
        {

        }

        internal PopupAnnotation(MarkupAnnotation parent)
        {
            this.parentAnnotation = parent;
        }

        /// <summary>
        /// Gets the type of the specific annotation.
        /// </summary>
        /// <value>The type of the annotation.</value>
        public override AnnotationType Type
        {
            get
            {
                return AnnotationType.Popup;
            }
        }

        /// <summary>
        /// Gets the parent <see cref="MarkupAnnotation"/> that can produce <see cref="PopupAnnotation"/>.
        /// </summary>
        /// <value>The parent <see cref="MarkupAnnotation"/> that can produce <see cref="PopupAnnotation"/>.</value>
        public MarkupAnnotation ParentAnnotation
        {
            get
            {
                return this.parentAnnotation;
            }
            set
            {
                // Setting this does not update the parent's Popup, so the link runs one way only.
                this.parentAnnotation = value;
            }
        }

        /// <summary>
        /// Gets or sets the open state of the popup. When it is set to true, the popup will be initially open when displayed.
        /// </summary>
        public bool IsOpen { get; set; }

        /// <summary>
        /// Only IsOpen is carried over. The clone has no ParentAnnotation.
        /// </summary>
        internal override Annotation CreateClonedInstance(RadFixedDocumentCloneContext cloneContext)
        {
            PopupAnnotation annotation = new PopupAnnotation();

            annotation.IsOpen = this.IsOpen;

            return annotation;
        }
    }
}
