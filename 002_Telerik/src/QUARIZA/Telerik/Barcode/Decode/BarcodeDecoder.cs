/*
 * Decodes barcodes from a matrix of packed ARGB pixels. Decode reads the requested BarcodeType
 * flags. For one-dimensional groups it builds a Decoder1D over the pixels, pulls width- or
 * height-modulated segment strings from it, and passes each segment to DecodeString. DecodeString
 * runs every single-flag symbology in that group on the segment. For two-dimensional flags Decode
 * adds one DecoderQRCode result. The symbology cache is filled in the constructor and only read
 * after that.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using QUARIZA.Telerik.Barcode.Symbology;

namespace QUARIZA.Telerik.Barcode.Decode
{
    internal class BarcodeDecoder
    {
        /// <summary>
        /// Keyed by single-flag BarcodeType values; DecodeString indexes this directly, so a type
        /// passing its filter needs an entry here.
        /// </summary>
        readonly Dictionary<BarcodeType, ISymbology> symbologyCache;

        public BarcodeDecoder()
        {
            this.symbologyCache = new Dictionary<BarcodeType, ISymbology>
            {
                { BarcodeType.Code11, new Code11() },
                { BarcodeType.Code128, new Code128() },
                { BarcodeType.Code25Interleaved, new Code25Interleaved() },
                { BarcodeType.Code25Standard, new Code25Standard() },
                { BarcodeType.Code39, new Code39() },
                { BarcodeType.Code39Extended, new Code39Extended() },
                { BarcodeType.Code93, new Code93() },
                { BarcodeType.Code93Extended, new Code93Extended() },
                { BarcodeType.Codebar, new Codabar() },
                { BarcodeType.CodeMSI, new CodeMSI() },
                { BarcodeType.EAN13, new EAN13() },
                { BarcodeType.EAN128, new EAN128() },
                { BarcodeType.EAN8, new EAN8() },
                { BarcodeType.Postnet, new Postnet() },
                { BarcodeType.Planet, new Planet() },
                { BarcodeType.IntelligentMail, new IntelligentMail() },
                { BarcodeType.UPCA, new UPCA() },
                { BarcodeType.UPCE, new UPCE() },
                { BarcodeType.UPCSupplement2, new UPCSupplement2() },
                { BarcodeType.UPCSupplement5, new UPCSupplement5() },
                { BarcodeType.QR, new QRCode() },
                { BarcodeType.PDF417, new PDF417() },
                { BarcodeType.DataMatrix, new DataMatrix() },
            };
        }

        internal static bool IsPowerOfTwo(int number)
        {
            // True only when the base-2 log is whole: 8 gives 3.0 for both sides, while 6 gives
            // about 2.58, so ceiling 3 and floor 2 differ. Zero yields negative infinity on both
            // sides and returns true.
            return Math.Ceiling(Math.Log(number, 2)) == Math.Floor(Math.Log(number, 2));
        }

        internal static bool IsPixelLight(int pixel)
        {
            // Pixels are packed ARGB: alpha in the top byte, then red, green, blue.
            byte r = (byte)((pixel >> 16) & 0xff);
            byte g = (byte)((pixel >> 8) & 0xff);
            byte b = (byte)((pixel >> 0) & 0xff);
            byte a = (byte)((pixel >> 24) & 0xff);

            // Mostly transparent pixels count as light whatever their color.
            if (a < 247)
            {
                return true;
            }

            // Light when the channel sum reaches 400 of a possible 765: (150,150,100) is light,
            // (130,130,130) at 390 is dark.
            if ((r + g + b) >= 400)
            {
                return true;
            }

            return false;
        }

        internal static bool IsClose(double value1, double value2, double delta)
        {
            return Math.Abs(value1 - value2) < delta;
        }

        internal List<DecodeResult> Decode(int[,] pixelMatrix, BarcodeType types)
        {
            var result = new List<DecodeResult>();
            if ((types & BarcodeType.OneDimensional) != 0)
            {
                var decoder = new Decoder1D(pixelMatrix);
                if ((types & BarcodeType.WidthModulated1D) != 0)
                {
                    foreach (var segment in decoder.DecodeWidthModulatedSegments())
                    {
                        // Masking restricts the tried symbologies to width-modulated ones; each
                        // segment adds one result per matching symbology.
                        result.AddRange(this.DecodeString(segment, types & BarcodeType.WidthModulated1D));
                    }
                }

                if ((types & BarcodeType.HeightModulated1D) != 0)
                {
                    foreach (var segment in decoder.DecodeHeightModulatedSegments())
                    {
                        result.AddRange(this.DecodeString(segment, types & BarcodeType.HeightModulated1D));
                    }
                }
	        }

            if ((types & BarcodeType.TwoDimensional) != 0)
            {
                var decoder = new DecoderQRCode(pixelMatrix);
                // Added once whenever any two-dimensional flag is set, whichever 2D types were
                // asked for.
                result.Add(decoder.Decode());
            }

            return result;
        }

        internal IEnumerable<DecodeResult> DecodeString(string encodedString, BarcodeType types)
        {
            foreach (BarcodeType type in Enum.GetValues(typeof(BarcodeType)))
            {
                // Keeps only types wholly inside the mask that are a single nonzero bit, so group
                // values such as WidthModulated1D are skipped; the zero check comes first because
                // IsPowerOfTwo reports zero as true.
                if ((types & type) != type || (ulong)type == 0 || !IsPowerOfTwo((int)(ulong)type))
                {
                    continue;
                }

                // Runs lazily, only as the caller enumerates, as AddRange does in Decode.
                yield return this.symbologyCache[type].DecodeValue(encodedString);
            }
        }
    }
}
