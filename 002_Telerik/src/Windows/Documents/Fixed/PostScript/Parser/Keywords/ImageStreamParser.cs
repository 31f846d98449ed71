/*
 * Byte-level probes used while parsing inline image data. They look at bytes around the reader's
 * position so a caller can decide whether image data has ended. HasNoFollowingBinData samples up
 * to ten bytes ahead and rewinds afterwards. A stray control byte, or a complete first word other
 * than Q, EMC or S, means the data still looks binary.
 */
using System.IO;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.PostScript.Parser.Keywords
{
    internal class ImageStreamParser
    {
        /// <summary>
        /// Sample size for HasNoFollowingBinData; a full sample also turns on the long-word check.
        /// </summary>
        private static readonly int maxBinCharTestLength = 10;

        internal static bool HasNextSpaceOrReturn(Reader reader)
        {
            // Returns false at end of file instead of peeking past it.
            bool isSpaceOrReturn = !reader.EndOfFile && IsSpaceOrReturn(reader.Peek());

            return isSpaceOrReturn;
        }

        internal static bool HasNextLineFeed(Reader reader)
        {
            bool isLineFeed = !reader.EndOfFile && Characters.IsLineFeed(reader.Peek());

            return isLineFeed;
        }

        internal static bool HasCurrentCarriageReturn(Reader reader)
        {
            bool isCarriageReturn;

            using (reader.BeginReadingBlock())
            {
                // Steps back one byte so the peek sees the byte just read, not the next one.
                reader.Stream.Seek(-1, SeekOrigin.Current);
                isCarriageReturn = Characters.IsCarriageReturn(reader.Peek());
            }

            return isCarriageReturn;
        }

        /// <summary>
        /// startOffset is where two leading bytes are read to choose between Unicode and PDF text
        /// decoding for the sampled word.
        /// </summary>
        internal static bool HasNoFollowingBinData(Reader reader, long startOffset)
        {
            bool isNotBinaryData = true;
            byte[] bytes = new byte[maxBinCharTestLength];
            int readCount = reader.Read(bytes, 0, maxBinCharTestLength);
            int begin = -1;
            int end = -1;

            if (readCount > 0)
            {
                for (int i = 0; i < readCount; i++)
                {
                    byte currentByte = bytes[i];
                    // Bytes 0x01-0x08, 0x0B, 0x0C and 0x0E-0x1F mark binary; NUL, tab, line feed
                    // and carriage return are allowed.
                    if (currentByte != 0x00 &&
                        currentByte < 0x09 ||
                       (currentByte > 0x0a &&
                        currentByte < 0x20 &&
                        currentByte != 0x0d))
                    {
                        isNotBinaryData = false;
                        break;
                    }

                    // Locates the first word: begin is its first non-delimiter byte and end is the
                    // first delimiter after it. Example: bytes ' Q\n' give begin 1 and end 2, so
                    // the word is Q.
                    bool isValidByte = !Characters.IsNull(currentByte) &&
                                       !Characters.IsHorizontalTab(currentByte) &&
                                       !Characters.IsWhiteSpace(currentByte) &&
                                       !Characters.IsLineFeed(currentByte) &&
                                       !Characters.IsCarriageReturn(currentByte);

                    if (begin == -1 && isValidByte)
                    {
                        begin = i;
                    }
                    else if (begin != -1 && end == -1 && !isValidByte)
                    {
                        end = i;
                    }
                }

                if (end != -1 && begin != -1)
                {
                    byte[] beginBytes;
                    using (reader.BeginReadingBlock())
                    {
                        reader.Seek(startOffset, SeekOrigin.Begin);
                        beginBytes = reader.Read(2);
                    }

                    bool isUnicode = PdfString.IsUnicode(beginBytes);
                    string sequence = isUnicode ? PdfString.GetUtfEncodedTextString(bytes) : PdfString.GetPdfEncodedTextString(bytes);
                    string actualSequence = new string(sequence.ToCharArray(), begin, end - begin);
                    // Only these operator names count as text after the data; any other complete
                    // word means the sample is still binary.
                    if (!"Q".Equals(actualSequence) && !"EMC".Equals(actualSequence) && !"S".Equals(actualSequence))
                    {
                        isNotBinaryData = false;
                    }
                }

                // With a full sample, a word running to the end or longer than three bytes also
                // counts as binary; a shorter read skips this check.
                if (readCount == maxBinCharTestLength)
                {
                    if (begin != -1 && end == -1)
                    {
                        end = maxBinCharTestLength;
                    }

                    if (end != -1 && begin != -1 && end - begin > 3)
                    {
                        isNotBinaryData = false;
                    }
                }

                // Rewinds by the number of bytes read, so the caller's position is unchanged.
                reader.Seek(-readCount, SeekOrigin.Current);
            }

            return isNotBinaryData;
        }

        private static bool IsSpaceOrReturn(byte b)
        {
            return Characters.IsLineFeed(b) || Characters.IsCarriageReturn(b) || Characters.IsWhiteSpace(b);
        }
    }
}
