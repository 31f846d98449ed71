/*
 * Draws a path through an IFixedContentRenderer within the current container bounds, using the
 * given geometry properties. The parent rendering context is optional and defaults to null.
 */
using System.Windows;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Graphics;

namespace Telerik.Windows.Documents.Fixed.Utilities.Rendering.Helpers
{
    internal interface IPathRenderingHelper
    {
        void RenderPath(IFixedContentRenderer renderer, Path path, Rect currentContainerBounds, IGeometryPropertiesOwner geometryProperties,
            IContentRenderingContext parentContext = null);
    }
}
