/*
 * Draws a text fragment through an IFixedContentRenderer within the current container bounds,
 * using the given text properties. The parent rendering context is optional and defaults to null.
 */
using System.Windows;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Text;

namespace Telerik.Windows.Documents.Fixed.Utilities.Rendering.Helpers
{
    internal interface ITextRenderingHelper
    {
        void RenderTextFragment(IFixedContentRenderer renderer, TextFragment textFragment, Rect currentContainerBounds, 
            ITextPropertiesOwner textProperties, IContentRenderingContext parentContext = null);
    }
}
