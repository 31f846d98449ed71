// Stands in for the barcode library's QR code and PDF417 symbologies: ZXing.Net builds the module
// matrix and supplies the QR tables the repo's reader looks up.
using System;
using System.Collections.Generic;
using System.Linq;
using QUARIZA.Telerik.Barcode.Primitives;
using ZXing;
using ZXing.QrCode.Internal;

namespace QUARIZA.Telerik.Barcode.Symbology
{
    internal class QRCode : SymbologyBase
    {
        /// <summary>
        /// Key: two level bits (01 L, 00 M, 11 Q, 10 H) and three mask bits. Value: the masked
        /// 15-bit format string, most significant bit first.
        /// </summary>
        internal static readonly Dictionary<string, string> FormatInformation = new Dictionary<string, string>();

        /// <summary>
        /// Alignment pattern centres for versions 2 to 40, at index version - 2.
        /// </summary>
        internal static readonly List<int[]> PositionAdjustmentPatternCoordinates = new List<int[]>();

        /// <summary>
        /// Key "{version}{L|M|Q|H}".
        /// </summary>
        internal static readonly Dictionary<string, CodeWordsBlockInfo> CodeWordsLengthTable = new Dictionary<string, CodeWordsBlockInfo>();

        private bool[,] modules = new bool[0, 0];

        static QRCode()
        {
            var levels = new[] { ErrorCorrectionLevel.L, ErrorCorrectionLevel.M, ErrorCorrectionLevel.Q, ErrorCorrectionLevel.H };
            foreach (var level in levels)
            {
                for (int mask = 0; mask < 8; mask++)
                {
                    var bits = new ZXing.Common.BitArray();
                    MatrixUtil.makeTypeInfoBits(level, mask, bits);
                    string key = Convert.ToString(level.Bits, 2).PadLeft(2, '0') + Convert.ToString(mask, 2).PadLeft(3, '0');
                    FormatInformation[key] = new string(Enumerable.Range(0, bits.Size).Select(i => bits[i] ? '1' : '0').ToArray());
                }
            }

            for (int number = 1; number <= 40; number++)
            {
                var version = ZXing.QrCode.Internal.Version.getVersionForNumber(number);
                if (number >= 2)
                {
                    PositionAdjustmentPatternCoordinates.Add(version.AlignmentPatternCenters);
                }

                foreach (var level in levels)
                {
                    var blocks = version.getECBlocksForLevel(level).getECBlocks();
                    CodeWordsLengthTable[number + level.Name] = new CodeWordsBlockInfo(blocks[0].Count, blocks[0].DataCodewords,
                        blocks.Length > 1 ? blocks[1].Count : 0, blocks.Length > 1 ? blocks[1].DataCodewords : 0);
                }
            }
        }

        /// <summary>
        /// Error correction level M, as the Swiss payment standard asks.
        /// </summary>
        internal override void ProcessValue(string value)
        {
            base.ProcessValue(value);
            var hints = new Dictionary<EncodeHintType, object>();
            if (value.Any(c => c > 0xFF))
            {
                // Text beyond Latin-1 goes as UTF-8 behind its ECI designator.
                hints.Add(EncodeHintType.CHARACTER_SET, "UTF-8");
            }

            ByteMatrix matrix = Encoder.encode(value, ErrorCorrectionLevel.M, hints).Matrix;
            this.modules = new bool[matrix.Width, matrix.Height];
            for (int x = 0; x < matrix.Width; x++)
            {
                for (int y = 0; y < matrix.Height; y++)
                {
                    this.modules[x, y] = matrix[x, y] == 1;
                }
            }
        }

        /// <summary>
        /// The size in modules.
        /// </summary>
        internal override RadSize MeasureContent(IMeasureContext context, RadSize size)
        {
            return new RadSize(this.modules.GetLength(0), this.modules.GetLength(1));
        }

        public override void CreateElements(IElementFactory factory, RadRect bounds)
        {
            this.CreateElements(factory, bounds, GetModuleRects(this, this.modules, bounds));
        }

        internal virtual void CreateElements(IElementFactory factory, RadRect bounds, List<RadRect> elements)
        {
            factory.ClearElements();
            foreach (RadRect rect in elements)
            {
                factory.CreateBarElement(rect);
            }
        }

        /// <summary>
        /// One rectangle per horizontal run of dark modules ([x, y], top left first). The module
        /// fits bounds in Stretch, is floored in Snap and is Module in Manual.
        /// </summary>
        internal static List<RadRect> GetModuleRects(SymbologyBase symbology, bool[,] modules, RadRect bounds)
        {
            int width = modules.GetLength(0);
            int height = modules.GetLength(1);
            double module = Math.Min(bounds.Width / width, bounds.Height / height);
            if (symbology.SizingMode == SizingMode.Snap)
            {
                module = Math.Floor(module);
            }
            else if (symbology.SizingMode == SizingMode.Manual)
            {
                module = symbology.Module;
            }

            var rects = new List<RadRect>();
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    if (!modules[x, y])
                    {
                        continue;
                    }

                    int start = x;
                    while (x + 1 < width && modules[x + 1, y])
                    {
                        x++;
                    }

                    rects.Add(new RadRect(bounds.X + start * module, bounds.Y + y * module, (x + 1 - start) * module, module));
                }
            }

            return rects;
        }
    }

    internal class PDF417 : SymbologyBase
    {
        private bool[,] modules = new bool[0, 0];

        internal override void ProcessValue(string value)
        {
            base.ProcessValue(value);
            var hints = new Dictionary<EncodeHintType, object> { { EncodeHintType.MARGIN, 0 } };
            var matrix = new ZXing.PDF417.PDF417Writer().encode(value, BarcodeFormat.PDF_417, 0, 0, hints);
            this.modules = new bool[matrix.Width, matrix.Height];
            for (int x = 0; x < matrix.Width; x++)
            {
                for (int y = 0; y < matrix.Height; y++)
                {
                    this.modules[x, y] = matrix[x, y];
                }
            }
        }

        internal override RadSize MeasureContent(IMeasureContext context, RadSize size)
        {
            return new RadSize(this.modules.GetLength(0), this.modules.GetLength(1));
        }

        public override void CreateElements(IElementFactory factory, RadRect bounds)
        {
            List<RadRect> rects = QRCode.GetModuleRects(this, this.modules, bounds);
            factory.ClearElements();
            foreach (RadRect rect in rects)
            {
                factory.CreateBarElement(rect);
            }
        }
    }
}
