using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    /// <summary>
    /// Represents the appearences of a specific annotation.
    /// </summary>
    internal abstract class AnnotationAppearances
    {
        /// <summary>
        /// Gets the type of the appearances.
        /// </summary>
        /// <value>The type of the appearances.</value>
        public abstract AnnotationAppearancesType AppearancesType
        {
            // Each subclass reports a fixed kind. Consumers check this before casting to the
            // matching appearances class.
            get;
        }

        /// <summary>
        /// Clones the specified clone context.
        /// </summary>
        /// <param name="cloneContext">The clone context.</param>
        /// <returns>Cloned instance of the appearance.</returns>
        public abstract AnnotationAppearances Clone(RadFixedDocumentCloneContext cloneContext);
    }
}
