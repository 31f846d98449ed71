/*
 * Reads the size of an SVG image from its XML. Byte-array and stream inputs both reach Decode.
 * Decode buffers the stream, decodes it as UTF-8 text, strips leading byte order marks and parses
 * it with external resolution turned off. The parsed document goes to SvgObject.Open.
 * EnsureDimensions then fills a zero width or height from the rounded view box before the size is
 * read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows;
using System.Xml;
using Telerik.Imaging.Svg;

namespace Telerik.Windows.Documents.Core.Imaging
{
    internal class SvgImageSizeDecoder : ImageSizeDecoderBase
    {
        private static readonly string[] supportedExtensions = new string[] { "svg" };

        public override IEnumerable<string> SupportedExtensions
        {
            get
            {
                return supportedExtensions;
            }
        }

        protected override Size DecodeSizeInternal(byte[] bytes)
        {
            Size svgImageSize;

            // The byte array is wrapped in a stream that is disposed once Decode returns.
            using (Stream svgStream = new MemoryStream(bytes))
            {
                svgImageSize = Decode(svgStream);
            }

            return svgImageSize;
        }

        protected override Size DecodeSizeInternalOverride(Stream stream)
        {
            return Decode(stream);
        }

        private static Size Decode(Stream stream)
        {
            Size svgImageSize;

            using (MemoryStream memoryStream = new MemoryStream())
            {
                // Copies from the stream's current position to its end, so a stream that has
                // already been read past its start yields only the remainder.
                stream.CopyTo(memoryStream);

                XmlDocument doc = new XmlDocument();
                // With no resolver, the parser does not fetch external DTDs or entities referenced
                // by the document.
                doc.XmlResolver = null;

                byte[] buffer = memoryStream.ToArray();
                // UTF8.GetString keeps a byte order mark as a U+FEFF character, and TrimStart
                // removes any leading ones before LoadXml sees the text.
                string str = Encoding.UTF8.GetString(buffer).TrimStart('\uFEFF');
                doc.LoadXml(str);

                SvgObject svgImage = SvgObject.Open(doc);

                EnsureDimensions(svgImage);

                // The values are taken as they stand, so a dimension that the view box could not
                // fill stays zero.
                svgImageSize = new Size(svgImage.Width.Value, svgImage.Height.Value);
            }

            return svgImageSize;
        }

        internal static void EnsureDimensions(SvgObject svgImage)
        {
            // Only a zero width is replaced. The view box width is rounded to an int, so 99.6
            // becomes 100. It is used only if positive, so a zero view box leaves the width at
            // zero.
            if (svgImage.Width == 0)
            {
                SvgViewBox svgViewBox = svgImage.ViewBox;
                int intSvgWidth = (int)Math.Round(svgViewBox.Width);

                if (intSvgWidth > 0)
                {
                    svgImage.Width = new SvgUnit(intSvgWidth);
                }
            }

            // Same rule as for width: a rounded view box height of 0 or less leaves the height at
            // zero.
            if (svgImage.Height == 0)
            {
                SvgViewBox svgViewBox = svgImage.ViewBox;
                int intSvgHeight = (int)Math.Round(svgViewBox.Height);

                if (intSvgHeight > 0)
                {
                    svgImage.Height = new SvgUnit(intSvgHeight);
                }
            }
        }
    }
}
