/*
 * Holds an annotation's static appearance in one AnnotationContentSource that is created in the
 * constructor and never replaced. Every read of Content first calls EnsureContentIsUpToDate.
 * Export wraps the content in SingleStateAppearances when a normal content source exists, and
 * import copies a single-state appearance back into the content while ignoring any other
 * appearance type.
 */
using Telerik.Windows.Documents.Fixed.Model.Resources;

namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    /// <summary>
    /// Provides a common base class for all annotations that contains static content.
    /// </summary>
    public abstract class ContentAnnotation : ContentAnnotationBase, IContentAnnotation
    {
        private readonly AnnotationContentSource content;

        internal ContentAnnotation()
        {
            this.content = new AnnotationContentSource();
        }

        #region Public Properties

        /// <summary>
        /// Gets the content.
        /// </summary>
        /// <value>The content.</value>
        public AnnotationContentSource Content
        {
            get
            {
                // Runs on every read, so export and import below also go through it.
                this.EnsureContentIsUpToDate();
                return this.content;
            }
        }

        #endregion

        #region Internal Methods

        internal override void PrepareAppearancesForExport()
        {
            // With no normal content, Appearances keeps whatever value it already had.
            if (this.Content.NormalContentSource != null)
            {
                this.Appearances = new SingleStateAppearances(this.Content);
            }
        }

        internal override void ConsumeImportedAppearances(AnnotationAppearances appearances)
        {
            if (appearances.AppearancesType == AnnotationAppearancesType.SingleStateAppearances)
            {
                var singleStateAppearance = (SingleStateAppearances)appearances;
                this.Content.Initialize(singleStateAppearance);
            }
        }

        #endregion
    }
}
