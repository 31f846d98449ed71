/*
 * State carried while rendering nested content: a position matrix, the container bounds, the
 * context kind, and nullable fill and stroke alpha constants.
 */
using System.Windows;
using System.Windows.Media;

namespace Telerik.Windows.Documents.Fixed.Utilities.Rendering
{
    internal interface IContentRenderingContext
    {
        Matrix RenderedElementPositionMatrix { get; }

        Rect CurrentContainerBounds { get; }

        RenderingContextType Type { get; }

        double? AlphaConstant { get; }

        double? StrokeAlphaConstant { get; }
    }
}
