/*
 * Checks and reads the size of TIFF images. IsValidImage accepts input longer than five bytes
 * whose header passes IsSignatureValid against either of two signatures. The first signature is
 * tested before the second, and the two are the little-endian and big-endian byte-order markers.
 * Size decoding from bytes or a stream goes through Decode. Decode lets the WPF BitmapDecoder
 * choose the codec and takes the pixel dimensions of the first frame. If WPF reports the format as
 * not supported, the base class's default not-decoded size is returned instead of an exception.
 */
extern alias PresentationCore;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using PresentationCore::System.Windows.Media.Imaging;

namespace Telerik.Windows.Documents.Core.Imaging
{
    internal class TifImageSizeDecoder : ImageSizeDecoderBase
    {
        /// <summary>
        /// Input of this many bytes or fewer is rejected as invalid without any signature check.
        /// </summary>
        private const int TifImageSizeMinimumBytesCount = 5;

        private static readonly byte[] signature = new byte[] { 73, 73, 42, 00 /*49 49 2A 00 --> Little Endian, i.e. the byte order is from the least significant to the most significant.*/ };
        private static readonly byte[] signature1 = new byte[] { 77, 77, 00, 42  /*4D 4D 00 2A --> Big Endian, i.e. the byte order is from the most significant to the least significant.*/ };

        private static readonly IEnumerable<string> supportedExtensions = new string[] { "tif", "tiff" };

        public override IEnumerable<string> SupportedExtensions
        {
            get
            {
                return supportedExtensions;
            }
        }

        public override bool? IsValidImage(Stream stream)
        {
            // Stream.Length throws on a stream that cannot seek, so this check needs a seekable
            // stream.
            var isValid = stream.Length > TifImageSizeMinimumBytesCount
                ? IsSignatureValid(stream, signature) || IsSignatureValid(stream, signature1)
                : false;

            return isValid;
        }

        public override bool? IsValidImage(byte[] bytes)
        {
            // For example, a 5-byte array fails the length test and yields false, while a 6-byte
            // array is passed on to the signature checks.
            var isValid = bytes.Length > TifImageSizeMinimumBytesCount
                ? IsSignatureValid(bytes, signature) || IsSignatureValid(bytes, signature1)
                : false;

            return isValid;
        }

        protected override Size DecodeSizeInternalOverride(Stream stream)
        {
            return Decode(stream);
        }

        protected override Size DecodeSizeInternal(byte[] bytes)
        {
            Size tifImageSize;

            using (Stream stream = new MemoryStream(bytes))
            {
                tifImageSize = Decode(stream);
            }

            return tifImageSize;
        }

        private static Size Decode(Stream stream)
        {
            try
            {
                BitmapDecoder decoder = BitmapDecoder.Create(stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.Default);
                // A TIFF may hold several pages, and only the first frame's size is reported.
                BitmapFrame firstFrame = decoder.Frames[0];
                // PixelWidth and PixelHeight are counts of pixels, so the image's DPI does not
                // change the result.
                Size tifImageSize = new Size(firstFrame.PixelWidth, firstFrame.PixelHeight);

                return tifImageSize;
            }
            catch (NotSupportedException)
            {
                // Only NotSupportedException is turned into the default size, and any other
                // decoder error reaches the caller.
                return ImageSizeDecoderBase.DefaultNotDecodedImageSize;
            }
        }
    }
}
