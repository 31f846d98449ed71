/*
 * Wraps another text helper for text inside Type 3 glyphs. Before delegating, it wraps the given
 * text properties and applies the stored owner as their parent, for text and geometry separately.
 */
using System.Windows;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Text;

namespace Telerik.Windows.Documents.Fixed.Utilities.Rendering.Helpers
{
    internal class Type3FontTextRenderingHelper : ITextRenderingHelper
    {
        private readonly ITextRenderingHelper textRenderingHelper;
        /// <summary>
        /// The enclosing fragment's text properties, applied as parent to every nested fragment.
        /// </summary>
        private readonly ITextPropertiesOwner textPropertiesOwner;

        public Type3FontTextRenderingHelper(ITextRenderingHelper textRenderingHelper,
                                            ITextPropertiesOwner textPropertiesOwner)
        {
            this.textRenderingHelper = textRenderingHelper;
            this.textPropertiesOwner = textPropertiesOwner;
        }

        public void RenderTextFragment(IFixedContentRenderer renderer,
                                       TextFragment textFragment,
                                       Rect currentContainerBounds,
                                       ITextPropertiesOwner textProperties,
                                       IContentRenderingContext parentContext = null)
        {
            // A new wrapper per call, so the parent is applied to the wrapper and not to
            // textProperties itself.
            InherentTextPropertiesOwner combinedProperties = new InherentTextPropertiesOwner(textProperties);
            RenderingUtils.TryApplyTextPropertiesParent(combinedProperties, this.textPropertiesOwner);
            // The geometry part is handled in its own call, taking the stored owner's geometry
            // properties as its parent.
            RenderingUtils.TryApplyGeometryPropertiesParent(combinedProperties.GeometryProperties, this.textPropertiesOwner.GeometryProperties);

            this.textRenderingHelper.RenderTextFragment(renderer, textFragment, currentContainerBounds, combinedProperties, parentContext);
        }
    }
}
