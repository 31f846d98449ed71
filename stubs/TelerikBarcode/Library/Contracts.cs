// Stands in for the barcode library's contracts and helpers that sit beside QUARIZA's files and
// use its primitives: measuring, element factory, symbology interface, 2D modules, pixel
// segmenting and the emblem cut-out. Compiled into the QUARIZA library.
using System;
using System.Collections.Generic;
using QUARIZA.Telerik.Barcode.Primitives;
using QUARIZA.Telerik.Barcode.Decode;

namespace QUARIZA.Telerik.Barcode
{
    internal interface IMeasureContext
    {
        RadSize MeasureString(string text);
    }

    internal interface IElementFactory
    {
        void ClearElements();

        void CreateBarElement(RadRect bounds);

        void CreateTextElement(RadRect bounds, string text);
    }
}

namespace QUARIZA.Telerik.Barcode.Symbology
{
    internal interface ISymbology
    {
        SizingMode SizingMode { get; set; }

        int Module { get; set; }

        void ProcessValue(string value);

        RadSize MeasureContent(IMeasureContext context, RadSize size);

        void ArrangeContent(IMeasureContext context, RadRect bounds);

        void CreateElements(IElementFactory factory, RadRect bounds);

        DecodeResult DecodeValue(string encodedString);
    }
}

namespace QUARIZA.Telerik.Barcode.Decode
{
    /// <summary>
    /// One sampled module; the reader only asks its colour.
    /// </summary>
    internal class Module2D
    {
        public Module2D(ModuleColor color, double width, RadPoint leftTop, RadPoint rightTop, RadPoint leftBottom, RadPoint rightBottom)
        {
            this.Color = color;
        }

        public ModuleColor Color { get; }
    }

    /// <summary>
    /// Cuts the pixel matrix ([row, column], ARGB) into vertical runs of one colour, columns left
    /// to right and rows top to bottom.
    /// </summary>
    internal abstract class DecoderBase
    {
        protected DecoderBase(int[,] pixelMatrix)
        {
            this.PixelMatrix = pixelMatrix;
            this.SingleSegmentList = new List<SingleSegment>();
            int rows = pixelMatrix.GetLength(0);
            int columns = pixelMatrix.GetLength(1);
            for (int column = 0; column < columns; column++)
            {
                int start = 0;
                for (int row = 1; row <= rows; row++)
                {
                    if (row == rows || BarcodeDecoder.IsPixelLight(pixelMatrix[row, column]) != BarcodeDecoder.IsPixelLight(pixelMatrix[start, column]))
                    {
                        ModuleColor color = BarcodeDecoder.IsPixelLight(pixelMatrix[start, column]) ? ModuleColor.White : ModuleColor.Black;
                        this.SingleSegmentList.Add(new SingleSegment(column, start, row, color));
                        start = row;
                    }
                }
            }
        }

        internal int[,] PixelMatrix { get; }

        internal List<SingleSegment> SingleSegmentList { get; }
    }

    /// <summary>
    /// Reads pixel rows as strings of '1' (dark) and '0' (light) for the 1D symbologies' DecodeValue.
    /// </summary>
    internal class Decoder1D : DecoderBase
    {
        public Decoder1D(int[,] pixelMatrix)
            : base(pixelMatrix)
        {
        }

        /// <summary>
        /// Each distinct row with dark pixels, top to bottom.
        /// </summary>
        internal IEnumerable<string> DecodeWidthModulatedSegments()
        {
            var rows = new List<string>();
            for (int row = 0; row < this.PixelMatrix.GetLength(0); row++)
            {
                var line = new System.Text.StringBuilder();
                for (int column = 0; column < this.PixelMatrix.GetLength(1); column++)
                {
                    line.Append(BarcodeDecoder.IsPixelLight(this.PixelMatrix[row, column]) ? '0' : '1');
                }

                string text = line.ToString();
                if (text.Contains("1") && !rows.Contains(text))
                {
                    rows.Add(text);
                }
            }

            return rows;
        }

        /// <summary>
        /// Plain stand-in: no reader for Postnet, Planet or Intelligent Mail, so no segments.
        /// </summary>
        internal IEnumerable<string> DecodeHeightModulatedSegments()
        {
            return new string[0];
        }
    }
}

namespace QUARIZA.Telerik.Barcode.Primitives
{
    internal static class DirtyRectsCalculator
    {
        /// <summary>
        /// The parts of the bars that lie outside the box: a bar crossing it is split into the
        /// pieces above, below, left and right of the overlap.
        /// </summary>
        internal static IEnumerable<RadRect> CalculateVisibleBars(List<RadRect> bars, RadRect box)
        {
            foreach (RadRect bar in bars)
            {
                RadRect cut;
                if (!RadRect.TryIntersect(bar, box, out cut))
                {
                    yield return bar;
                    continue;
                }

                if (cut.Y > bar.Y) yield return new RadRect(bar.X, bar.Y, bar.Width, cut.Y - bar.Y);
                if (cut.Bottom < bar.Bottom) yield return new RadRect(bar.X, cut.Bottom, bar.Width, bar.Bottom - cut.Bottom);
                if (cut.X > bar.X) yield return new RadRect(bar.X, cut.Y, cut.X - bar.X, cut.Height);
                if (cut.Right < bar.Right) yield return new RadRect(cut.Right, cut.Y, bar.Right - cut.Right, cut.Height);
            }
        }
    }
}
