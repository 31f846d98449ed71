using System;

namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    /// <summary>
    /// Represents the unsupported annotations like link annotation, child link annotation, etc.
    /// </summary>
    class UnsupportedAnnotation : Annotation
    {
        private readonly AnnotationType type;

        /// <summary>
        /// Gets the type of the specific annotation.
        /// </summary>
        /// <value>The type of the annotation.</value>
        public override AnnotationType Type
        {
            get
            {
                return this.type;
            }
        }

        public UnsupportedAnnotation(AnnotationType type)
        {
            this.type = type;
        }

        /// <summary>
        /// Always false for this type, whatever its annotation type.
        /// </summary>
        internal override bool IsSupported
        {
            get
            {
                return false;
            }
        }

        internal override Annotation CreateClonedInstance(RadFixedDocumentCloneContext cloneContext)
        {
            // Cloning always throws, so any clone path that reaches one of these annotations must
            // expect NotSupportedException.
            throw new NotSupportedException(string.Format("Cannot clone unsupported annotation of type {0}.", this.Type.ToString()));
        }
    }
}
