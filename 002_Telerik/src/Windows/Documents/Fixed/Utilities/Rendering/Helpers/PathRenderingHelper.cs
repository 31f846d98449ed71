/*
 * Renders a path's geometry under the path's position transform. It packages the path, its
 * geometry properties, that matrix, the container bounds and the parent context into a geometry
 * rendering context for the renderer.
 */
using System.Windows;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Path = Telerik.Windows.Documents.Fixed.Model.Graphics.Path;

namespace Telerik.Windows.Documents.Fixed.Utilities.Rendering.Helpers
{
    internal class PathRenderingHelper : IPathRenderingHelper
    {
        public void RenderPath(
            IFixedContentRenderer renderer,
            Path path,
            Rect currentContainerBounds,
            IGeometryPropertiesOwner geometryProperties,
            IContentRenderingContext parentContext = null)
        {
            // A path without geometry draws nothing, and no transform is pushed.
            if (path.Geometry != null)
            {
                // The pushed transform is popped when the using block disposes it, after the
                // geometry has been rendered.
                using (renderer.PushTransform(path.Position.Matrix))
                {
                    GeometryRenderingContext geometryRenderingContext = new GeometryRenderingContext(
                        path, geometryProperties, path.Position.Matrix, currentContainerBounds, parentContext);
                    renderer.RenderGeometry(geometryRenderingContext);
                }
            }
        }
    }
}
