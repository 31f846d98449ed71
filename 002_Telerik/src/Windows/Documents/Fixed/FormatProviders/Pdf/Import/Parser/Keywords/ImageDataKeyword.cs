/*
 * Handles the inline-image "ID" keyword. It pops the key/value tokens back to the begin-image
 * marker, expands abbreviated names and gathers them into a dictionary. It then works out how many
 * bytes of image data follow and pushes an inline image stream and an end marker onto the reader's
 * token stack. The length is computed from the image dimensions when the image is unfiltered, uses
 * 8 bits per component and a known color space, and fits in what remains of the stream. Otherwise
 * the stream is scanned for an "EI" keyword that is followed by whitespace and not by more binary
 * data.
 */
using System;
using System.IO;
using System.Text;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.PrimitiveParsers;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.InlineImage;
using Telerik.Windows.Documents.Fixed.PostScript.Parser.Keywords;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser.Keywords
{
    class ImageDataKeyword : Keyword
    {
        /// <summary>
        /// Bytes of the "EI" keyword; its length (2) is added when seeking past computed image
        /// data.
        /// </summary>
        private static readonly byte[] endStreamKeywordBytes;
        /// <summary>
        /// One whitespace byte after ID, added to every computed length.
        /// </summary>
        private static readonly int whiteSpaceAfterIDOperator;
        private static readonly int defaultBitsPerComponent;

        static ImageDataKeyword()
        {
            whiteSpaceAfterIDOperator = 1;
            defaultBitsPerComponent = 8;
            endStreamKeywordBytes = Encoding.UTF8.GetBytes("EI");
        }

        public override string Name
        {
            get
            {
                return "ID";
            }
        }

        public override void Complete(PostScriptReader reader, IPdfImportContext context)
        {
            Guard.ThrowExceptionIfNull(reader, "reader");
            Guard.ThrowExceptionIfNull(context, "context");

            // Set when the ColorSpace value is not a name; the data is still measured and skipped,
            // but no stream is pushed.
            bool skipCurrentStream = false;

            // A CR LF pair after ID has one byte consumed so it counts like the single whitespace
            // byte in whiteSpaceAfterIDOperator.
            this.SkipLineFeedWhenPrecededByCarriageReturn(reader.Reader);

            // Start of the image data, used both as the seek target before measuring and as the
            // stream's offset.
            long startPosition = reader.Reader.Stream.Position;
            PdfInt streamLength = null;
            PdfDictionary streamDictionary = new PdfDictionary();

            // Tokens come off a stack, so each pair pops as value first, then key, until the
            // begin-image marker is reached.
            IPdfPrimitive param = reader.PopToken();
            while (!(param is BeginInlineImage))
            {
                IPdfPrimitive value = param;
                IPdfPrimitive key = reader.PopToken();
                PdfName keyPdfName = (PdfName)key;

                // Abbreviated keys are expanded so the lookups for Width, Height, ColorSpace and
                // Filter match.
                PdfName keyExtended = new PdfName(PdfNames.GetNameFromAbbreviation(keyPdfName.Value));
                if (keyExtended.Value.Equals("ColorSpace"))
                {
                    PdfName valuePdfName = value as PdfName;
                    if (valuePdfName == null)
                    {
                        skipCurrentStream = true;
                    }
                    else
                    {
                        // A non-name ColorSpace is never stored, so the dimension-based length is
                        // not used for it and the stream is scanned instead.
                        value = new PdfName(PdfNames.GetNameFromAbbreviation(valuePdfName.Value));
                        streamDictionary[keyExtended.Value] = value;
                    }
                }
                else
                {
                    streamDictionary[keyExtended.Value] = value;
                }

                param = reader.PopToken();
            }

            // Measuring must start from the data start.
            reader.Reader.Seek(startPosition, SeekOrigin.Begin);
            int calculatedLength = CalculateStreamLength(reader.Reader, streamDictionary);
            streamLength = new PdfInt(calculatedLength);

            if (!skipCurrentStream)
            {
                reader.PushToken(new InlineImagePdfStream(context, reader.Reader.Stream, streamDictionary, streamLength, startPosition));
                reader.PushToken(new EndInlineImage());
            }
        }

        /// <summary>
        /// Example: Width 10, Height 2, DeviceRGB, no Filter gives 10*2*3+1 = 61. If 61+2 bytes
        /// remain, the reader seeks forward 63 bytes and 61 is returned. Otherwise the stream is
        /// scanned.
        /// </summary>
        internal static int CalculateStreamLength(Reader reader, PdfDictionary dictionary)
        {
            bool hasFilter = dictionary.ContainsKey("Filter");
            int calculatedLength;
            if (!hasFilter && TryCalculateStreamLengthByDimentions(dictionary, out calculatedLength) &&
                (long)calculatedLength + endStreamKeywordBytes.Length <= reader.Stream.Length - reader.Position)
            {
                reader.Seek(calculatedLength + endStreamKeywordBytes.Length, SeekOrigin.Current);
            }
            else
            {
                calculatedLength = CalculateStreamLengthIteratingTheStream(reader);
            }

            return calculatedLength;
        }

        /// <summary>
        /// Returns false when Width, Height or ColorSpace is missing, bits per component is not 8,
        /// a dimension is not positive, the color space is unknown, or the length exceeds
        /// int.MaxValue. The casts assume integer and name values.
        /// </summary>
        internal static bool TryCalculateStreamLengthByDimentions(PdfDictionary dictionary, out int calculatedLength)
        {
            calculatedLength = 0;
            bool hasInfoToCalculateStreamLength = dictionary.ContainsKey("Width") &&
                dictionary.ContainsKey("Height") &&
                dictionary.ContainsKey("ColorSpace");
            if (!hasInfoToCalculateStreamLength)
            {
                return false;
            }

            int width = ((PdfInt)dictionary["Width"]).Value;
            int height = ((PdfInt)dictionary["Height"]).Value;
            int bitsPerComponent = dictionary.ContainsKey("BitsPerComponent")
                ? ((PdfInt)dictionary["BitsPerComponent"]).Value
                : defaultBitsPerComponent;

            if (bitsPerComponent != defaultBitsPerComponent)
            {
                return false;
            }

            if (width <= 0 || height <= 0)
            {
                return false;
            }

            int emblemsPerPixelForColorSpace;
            string colorSpaceName = ((PdfName)dictionary["ColorSpace"]).Value;
            switch (colorSpaceName)
            {
                case "DeviceRGB":
                case "Lab":
                case "CalRGB":
                    emblemsPerPixelForColorSpace = 3;
                    break;
                case "DeviceGray":
                case "CalGray":
                    emblemsPerPixelForColorSpace = 1;
                    break;
                case "DeviceCMYK":
                    emblemsPerPixelForColorSpace = 4;
                    break;
                default:
                    return false;
            }

            // The product is computed in long so huge images, e.g. 50000×50000×3, are rejected
            // instead of wrapping.
            long length = (long)width * height * emblemsPerPixelForColorSpace + whiteSpaceAfterIDOperator;
            if (length > int.MaxValue)
            {
                return false;
            }

            calculatedLength = (int)length;
            return true;
        }

        /// <summary>
        /// Length runs from the current position to the byte before "EI", plus one. For example,
        /// start 100 with EI found at 161 gives 160-100+1 = 61.
        /// </summary>
        public static int CalculateStreamLengthIteratingTheStream(Reader reader)
        {
            long startPosition = reader.Position;
            long nextPdfStreamEndKeywordIndex = FindPositionBeforePdfStreamEndKeyword(reader);
            int length = (int)(nextPdfStreamEndKeywordIndex - startPosition + whiteSpaceAfterIDOperator);

            return length;
        }

        private static long FindPositionBeforePdfStreamEndKeyword(Reader reader)
        {
            long nextPdfStreamEndKeywordIndex = reader.IndexOf(endStreamKeywordBytes);
            long currentIndex = reader.Position;

            // An "EI" inside binary data is rejected and searching continues unless whitespace
            // follows it and no binary data comes after.
            while (!reader.EndOfFile &&
                (
                  !ImageStreamParser.HasNextSpaceOrReturn(reader) || !ImageStreamParser.HasNoFollowingBinData(reader, currentIndex)
                ))
            {
                nextPdfStreamEndKeywordIndex = reader.IndexOf(endStreamKeywordBytes);
            }

            // The byte just before "E", i.e. the whitespace that precedes EI.
            return nextPdfStreamEndKeywordIndex - 1;
        }

        private void SkipLineFeedWhenPrecededByCarriageReturn(Reader reader)
        {
            if (ImageStreamParser.HasCurrentCarriageReturn(reader) && ImageStreamParser.HasNextLineFeed(reader))
            {
                reader.Read();
            }
        }
    }
}
