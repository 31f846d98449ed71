/*
 * Supplies appearance forms for annotations that carry their own content and for two-state button
 * widgets. In both cases the source is wrapped as a single-state appearance set, and the base
 * class picks the form for the requested mode. The constructor passes the next provider to the
 * base class. CanProvide filters by type, and TryProvideAppearanceOverride does the lookup.
 */
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Annotations;
using Telerik.Windows.Documents.Fixed.Model.Resources;

namespace Telerik.Windows.Documents.Fixed.Utilities.Rendering.Annotations
{
    internal class ContentAnnotationAppearanceProvider : BaseAppearanceProvider
    {
        internal ContentAnnotationAppearanceProvider(BaseAppearanceProvider nextProvider)
            : base(nextProvider)
        {
        }

        protected override bool CanProvide(Annotation annotation, AnnotationAppearanceMode annotationAppearanceMode)
        {
            return annotation is IContentAnnotation || annotation is TwoStatesButtonWidget;
        }

        /// <summary>
        /// The out form starts as null and the result as false, so every path that finds no
        /// appearance reports failure with a null form.
        /// </summary>
        protected override bool TryProvideAppearanceOverride(Annotation annotation, AnnotationAppearanceMode annotationAppearanceMode, out FormSource formSource)
        {
            formSource = null;

            bool canProvide = false;
            // Content annotations are tested first, so a type that is both an IContentAnnotation
            // and a TwoStatesButtonWidget takes this branch. Null content leaves the result false.
            if (annotation is IContentAnnotation)
            {
                IContentAnnotation contentAnnotation = (IContentAnnotation)annotation;
                if (contentAnnotation.Content != null)
                {
                    SingleStateAppearances appearances = new SingleStateAppearances(contentAnnotation.Content);
                    canProvide = this.TryGetAppearanceFormSource(appearances, annotationAppearanceMode, out formSource);
                }
            }
            else if (annotation is TwoStatesButtonWidget)
            {
                TwoStatesButtonWidget twoStatesButtonWidget = (TwoStatesButtonWidget)annotation;
                SingleStateAppearances currentStateAppearances;
                if (this.TryGetTwoStatesButtonCurrentStateAppearances(twoStatesButtonWidget, out currentStateAppearances))
                {
                    canProvide = this.TryGetAppearanceFormSource(currentStateAppearances, annotationAppearanceMode, out formSource);
                }
            }

            return canProvide;
        }

        /// <summary>
        /// Wraps the widget's AppearanceState in a single-state set. A null state yields false and
        /// a null out value, so no form lookup is attempted.
        /// </summary>
        private bool TryGetTwoStatesButtonCurrentStateAppearances(TwoStatesButtonWidget twoStatesButtonWidget, out SingleStateAppearances singleStateAppearances)
        {
            singleStateAppearances = null;

            if (twoStatesButtonWidget.AppearanceState != null)
            {
                singleStateAppearances = new SingleStateAppearances(twoStatesButtonWidget.AppearanceState);
            }

            return singleStateAppearances != null;
        }
    }
}
