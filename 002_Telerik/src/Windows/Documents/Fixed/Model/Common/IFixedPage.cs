using Telerik.Windows.Documents.Fixed.Model.Data;
using System.Windows;

namespace Telerik.Windows.Documents.Fixed.Model.Common
{
    /// <summary>
    /// Represents a fixed page.
    /// All of the page's properties are mirrored from PDF.
    /// </summary>
    public interface IFixedPage
    {
        /// <summary>
        /// Gets media box property.
        /// The media box defines the boundaries of the physical medium on which the page is intended to be displayed or printed..
        /// </summary>
        Rect MediaBox { get; }

        /// <summary>
        /// Gets crop box property.
        /// The crop box defines the region to which the contents of the page are to be clipped (cropped) 
        /// when displayed or printed. 
        /// </summary>
        Rect CropBox { get; }

        /// <summary>
        /// Gets the Rotation.
        /// </summary>
        Rotation Rotation { get; }
    }
}
