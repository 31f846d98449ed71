/*
 * Fallback appearance provider that accepts any non-null annotation and resolves its form from the
 * annotation's own Appearances. A single-state set is used directly, and a multi-state set is
 * indexed by its current state. The resulting set goes to the base class lookup for the requested
 * mode.
 */
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Annotations;
using Telerik.Windows.Documents.Fixed.Model.Resources;

namespace Telerik.Windows.Documents.Fixed.Utilities.Rendering.Annotations
{
    internal class DefaultAppearanceProvider : BaseAppearanceProvider
    {
        internal DefaultAppearanceProvider(BaseAppearanceProvider nextProvider)
            : base(nextProvider)
        {
        }

        protected override bool CanProvide(Annotation annotation, AnnotationAppearanceMode annotationAppearanceMode)
        {
            // Only a null annotation is refused, so this provider accepts every annotation that
            // reaches it.
            return annotation != null;
        }

        protected override bool TryProvideAppearanceOverride(Annotation annotation, AnnotationAppearanceMode annotationAppearanceMode, out FormSource formSource)
        {
            formSource = null;

            bool canProvide = false;
            SingleStateAppearances currentStateAppearances;
            if (this.TryGetCurrentAnnotationAppearances(annotation, out currentStateAppearances))
            {
                canProvide = this.TryGetAppearanceFormSource(currentStateAppearances, annotationAppearanceMode, out formSource);
            }

            return canProvide;
        }

        /// <summary>
        /// Any Appearances object that is neither single-state nor multi-state, including null,
        /// leaves the out value null and returns false.
        /// </summary>
        private bool TryGetCurrentAnnotationAppearances(Annotation annotation, out SingleStateAppearances singleStateAppearances)
        {
            singleStateAppearances = null;

            if (annotation.Appearances is SingleStateAppearances)
            {
                singleStateAppearances = annotation.Appearances as SingleStateAppearances;
            }
            else if (annotation.Appearances is MultiStateAppearances)
            {
                MultiStateAppearances multiStateAppearances = annotation.Appearances as MultiStateAppearances;
                // Picks the set for CurrentState. If the indexer yields null for that state, the
                // method reports false and no form is produced.
                singleStateAppearances = multiStateAppearances[multiStateAppearances.CurrentState];
            }

            return singleStateAppearances != null;
        }
    }
}
