/*
 * Wraps another path helper for content inside Type 3 glyphs. Before delegating, it wraps the
 * geometry properties passed for each path and applies the stored owner as their parent when the
 * wrapper supports that.
 */
using System.Windows;
using Telerik.Windows.Documents.Fixed.Model;
using Path = Telerik.Windows.Documents.Fixed.Model.Graphics.Path;

namespace Telerik.Windows.Documents.Fixed.Utilities.Rendering.Helpers
{
    internal class Type3FontPathRenderingHelper : IPathRenderingHelper
    {
        private readonly IPathRenderingHelper pathRenderingHelper;
        /// <summary>
        /// The enclosing text's geometry properties, applied as parent to every path rendered
        /// through this helper.
        /// </summary>
        private readonly IGeometryPropertiesOwner geometryPropertiesOwner;

        public Type3FontPathRenderingHelper(IPathRenderingHelper pathRenderingHelper,
                                            IGeometryPropertiesOwner geometryPropertiesOwner)
        {
            this.pathRenderingHelper = pathRenderingHelper;
            this.geometryPropertiesOwner = geometryPropertiesOwner;
        }

        public void RenderPath(
            IFixedContentRenderer renderer,
            Path path,
            Rect currentContainerBounds,
            IGeometryPropertiesOwner geometryProperties,
            IContentRenderingContext parentContext = null)
        {
            // A fresh wrapper is built on every call, and the parent is applied to that wrapper
            // instead of to geometryProperties itself.
            InherentGeometryPropertiesOwner combinedProperties = new InherentGeometryPropertiesOwner(geometryProperties);
            RenderingUtils.TryApplyGeometryPropertiesParent(combinedProperties, this.geometryPropertiesOwner);

            this.pathRenderingHelper.RenderPath(renderer, path, currentContainerBounds, combinedProperties, parentContext);
        }
    }
}
