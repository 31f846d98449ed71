using System;

namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    /// <summary>
    /// Represents the stamp annotation that is used for "rubber stamping" functionality.
    /// </summary>
    public class StampAnnotation : MarkupAnnotation
    {
        /// <summary>
        /// Name starts null. Any string is accepted, and StampAnnotationPredefinedNames lists the
        /// predefined ones.
        /// </summary>
        internal StampAnnotation()
        {
        }

        /// <summary>
        /// Gets the type of the specific annotation.
        /// </summary>
        /// <value>The type of the annotation.</value>
        public override AnnotationType Type
        {
            get
            {
                return AnnotationType.Stamp;
            }
        }

        #region Name

        /// <summary>
        /// Gets or sets the name of the stamp annotation.
        /// </summary>
        /// <value>The name of the stamp annotation.</value>
        public string Name { get; set; }

        #endregion

        internal override Annotation CreateClonedInstance(RadFixedDocumentCloneContext cloneContext)
        {
            StampAnnotation annotation = new StampAnnotation();

            // Markup properties are copied before Name, which is the only stamp-specific state.
            base.CopyPropertiesTo(annotation, cloneContext);

            annotation.Name = this.Name;

            return annotation;
        }
    }
}
