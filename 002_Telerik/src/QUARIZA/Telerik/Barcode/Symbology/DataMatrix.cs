/*
 * Turns a text value into a Data Matrix grid of dark and light modules and lays that grid out as
 * rectangles. ProcessValue converts the text to bytes with TextEncoding, passes them to DmtxEncode
 * with the chosen encodation and symbol size, and stores the resulting boolean matrix.
 * MeasureContent and CreateElements only read that stored matrix, so ProcessValue must run before
 * they reflect a value. The property setters raise a change notification only when the new value
 * differs from the current one.
 */
using QUARIZA.Telerik.Barcode.Primitives;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace QUARIZA.Telerik.Barcode.Symbology
{
    internal class DataMatrix : SymbologyBase
    {
        private bool[,] binaryMatrix;
        private Encodation encodation;
        private SymbolSize symbolSize;
        private Encoding textEncoding;

        public DataMatrix()
            : this(Symbology.Encodation.Ascii, Symbology.SymbolSize.SquareAuto, Encoding.UTF8)
        {
        }

        public DataMatrix(Encodation encodation, SymbolSize symbolSize, Encoding textEncoding)
        {
            // The matrix stays 0 by 0 until a value is processed, so measuring before ProcessValue
            // reports a zero size.
            this.binaryMatrix = new bool[0, 0];

            this.Encodation = encodation;
            this.SymbolSize = symbolSize;
            this.TextEncoding = textEncoding;
        }

        public Encodation Encodation
        {
            get { return this.encodation; }
            set
            {
                if (this.encodation != value)
                {
                    this.encodation = value;
                    this.OnPropertyChanged("Encodation");
                }
            }
        }

        public SymbolSize SymbolSize
        {
            get { return this.symbolSize; }
            set
            {
                if (this.symbolSize != value)
                {
                    this.symbolSize = value;
                    this.OnPropertyChanged("SymbolSize");
                }
            }
        }

        public Encoding TextEncoding
        {
            get { return this.textEncoding; }
            set
            {
                if (this.textEncoding != value)
                {
                    this.textEncoding = value;
                    this.OnPropertyChanged("TextEncoding");
                }
            }
        }

        public override void CreateElements(IElementFactory factory, RadRect bounds)
        {
            int width = this.binaryMatrix.GetLength(0);
            int height = this.binaryMatrix.GetLength(1);

            double xPos = bounds.X;
            double yPos = bounds.Y;

            // The module side is the largest square that fits both axes; for example, 100x80
            // bounds with a 20x20 matrix gives min(5, 4) = 4.
            double module = Math.Min(bounds.Width / width, bounds.Height / height);

            // Snap rounds the module down to whole pixels, while Manual ignores the bounds and
            // uses Module as given.
            if (this.SizingMode == SizingMode.Snap)
            {
                module = Math.Floor(module);
            }
            else if (this.SizingMode == SizingMode.Manual)
            {
                module = this.Module;
            }

            List<RadRect> rects = new List<RadRect>();

            double xCounter = 0;
            double yCounter = 0;

            // Each module is drawn at the whole-pixel floor of the module size, and the fractional
            // part is carried forward so that total size tracks the module size times the count.
            int visualModuleWidth = (int)Math.Floor(module);

            int cyPos = (int)yPos;
            // Rows and columns are walked from the highest index down, so index height-1 is drawn
            // at the top and width-1 at the left.
            for (int y = height - 1; y >= 0; y--)
            {
                int visualModuleHeight = visualModuleWidth;
                // With a module of 4.5, the carry goes 0.5, then 1.0, so rows come out 4, 5, 4, 5
                // pixels tall.
                yCounter += module - visualModuleHeight;

                int hyphenFuller = (int)yCounter;
                yCounter = yCounter % 1;
                visualModuleHeight += hyphenFuller;

                int cxPos = (int)xPos;
                for (int x = width - 1; x >= 0; x--)
                {
                    int visualModuleX = visualModuleWidth;
                    // xCounter is not reset per row, so the column carry continues from the end of
                    // the previous row.
                    xCounter += module - visualModuleX;

                    int row = (int)xCounter;
                    xCounter = xCounter % 1;
                    visualModuleX += row;

                    // Only set modules produce rectangles, but every module advances cxPos.
                    if (this.binaryMatrix[x, y])
                    {
                        RadRect rect = new RadRect(cxPos, cyPos, visualModuleX, visualModuleHeight);
                        rects.Add(rect);
                    }

                    cxPos += visualModuleX;
                }

                cyPos += visualModuleHeight;
            }

            // All rectangles are built before the factory is cleared, and they replace whatever
            // elements it held.
            factory.ClearElements();
            foreach (var item in rects)
            {
                factory.CreateBarElement(item);
            }
        }

        internal override void ProcessValue(string value)
        {
            base.ProcessValue(value);

            byte[] data = this.TextEncoding.GetBytes(value);
            Encodation encodation = this.Encodation;
            // AsciiGS1 prepends byte 0xE8 to the data and then encodes as plain Ascii.
            if (encodation == Encodation.AsciiGS1)
            {
                var extended = new List<byte>(new byte[] { 0xE8 });
                extended.AddRange(data);
                data = extended.ToArray();
                encodation = Encodation.Ascii;
            }
            DmtxEncode encDMTX = new DmtxEncode(encodation, this.SymbolSize);
            encDMTX.EncodeDataMatrix(data);
            this.binaryMatrix = encDMTX.RawData;
        }

        internal override RadSize MeasureContent(IMeasureContext context, RadSize size)
        {
            int width = this.binaryMatrix.GetLength(0);
            int height = this.binaryMatrix.GetLength(1);
            // Size is reported in modules, one unit per matrix cell, and the incoming size is not
            // used.
            return new RadSize(width, height);
        }
    }
}
