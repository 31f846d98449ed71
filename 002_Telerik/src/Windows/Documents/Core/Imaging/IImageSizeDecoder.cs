/*
 * Reads image dimensions from a stream or byte array, optionally against a container size, and
 * reports which file extensions it handles.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows;
using Telerik.Windows.Documents.Core.Imaging.GIF;
using Telerik.Windows.Documents.Core.Imaging.Jpeg;
using Telerik.Windows.Documents.Core.Imaging.Png;
using Telerik.Windows.Documents.Core.Imaging.SVG;

namespace Telerik.Windows.Documents.Core.Imaging
{
    internal interface IImageSizeDecoder
    {
        bool CanDecode(string imageTypeExtension);

        Size DecodeSize(Stream stream);

        Size DecodeSize(Stream stream, Size container);

        Size DecodeSize(byte[] bytes);

        /// <summary>
        /// The result is a nullable bool, so besides true and false a null can come back, and
        /// callers must handle it.
        /// </summary>
        bool? IsValidImage(Stream stream);

        bool? IsValidImage(byte[] bytes);

        IEnumerable<string> SupportedExtensions { get; }
    }
}
