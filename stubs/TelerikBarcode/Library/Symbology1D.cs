// Stands in for the barcode library's 1D symbologies: ZXing.Net writes and reads the bars where
// it has a writer and reader. Code11, Code25Standard, the UPC supplements, Postnet, Planet and
// Intelligent Mail have none served, so they are plain stand-ins that encode and read nothing.
using System;
using System.Collections.Generic;
using QUARIZA.Telerik.Barcode.Primitives;
using ZXing;
using ZXing.OneD;

namespace QUARIZA.Telerik.Barcode.Symbology
{
    internal abstract class Symbology1D : SymbologyBase
    {
        private readonly BarcodeType type;
        private readonly OneDimensionalCodeWriter writer;
        private readonly OneDReader reader;
        private readonly string prefix;
        private readonly string codeSet;
        private bool showText;
        private RadAlignment horizontalTextAlignment;
        private RadAlignment verticalTextAlignment;
        private bool[] bars = new bool[0];
        private RadSize textSize;

        protected Symbology1D(BarcodeType type, OneDimensionalCodeWriter writer, OneDReader reader, string prefix = "", string codeSet = null)
        {
            this.type = type;
            this.writer = writer;
            this.reader = reader;
            this.prefix = prefix;
            this.codeSet = codeSet;
        }

        internal bool ShowText
        {
            get { return this.showText; }
            set
            {
                if (this.showText != value)
                {
                    this.showText = value;
                    this.OnPropertyChanged("ShowText");
                }
            }
        }

        internal RadAlignment HorizontalTextAlignment
        {
            get { return this.horizontalTextAlignment; }
            set
            {
                if (this.horizontalTextAlignment != value)
                {
                    this.horizontalTextAlignment = value;
                    this.OnPropertyChanged("HorizontalTextAlignment");
                }
            }
        }

        internal RadAlignment VerticalTextAlignment
        {
            get { return this.verticalTextAlignment; }
            set
            {
                if (this.verticalTextAlignment != value)
                {
                    this.verticalTextAlignment = value;
                    this.OnPropertyChanged("VerticalTextAlignment");
                }
            }
        }

        internal override void ProcessValue(string value)
        {
            base.ProcessValue(value);
            if (this.writer == null)
            {
                throw new NotSupportedException(this.GetType().Name + " is not available in this barcode library stand-in.");
            }

            var hints = new Dictionary<EncodeHintType, object>();
            if (this.codeSet != null)
            {
                hints.Add(EncodeHintType.FORCE_CODE_SET, this.codeSet);
            }

            this.bars = this.writer.encode(this.prefix + value, hints);
        }

        internal override void ArrangeContent(IMeasureContext context, RadRect bounds)
        {
            this.textSize = this.ShowText ? context.MeasureString(this.Value) : new RadSize(0, 0);
        }

        /// <summary>
        /// Bars take the full height less the text, which sits below them (End) or above (Start).
        /// </summary>
        public override void CreateElements(IElementFactory factory, RadRect bounds)
        {
            double module = bounds.Width / this.bars.Length;
            if (this.SizingMode == SizingMode.Snap)
            {
                module = Math.Max(1, Math.Floor(module));
            }
            else if (this.SizingMode == SizingMode.Manual)
            {
                module = this.Module;
            }

            bool textOnTop = this.VerticalTextAlignment == RadAlignment.Start;
            double barsTop = textOnTop ? bounds.Y + this.textSize.Height : bounds.Y;
            double barsHeight = bounds.Height - this.textSize.Height;
            factory.ClearElements();
            for (int x = 0; x < this.bars.Length; x++)
            {
                if (!this.bars[x])
                {
                    continue;
                }

                int start = x;
                while (x + 1 < this.bars.Length && this.bars[x + 1])
                {
                    x++;
                }

                factory.CreateBarElement(new RadRect(bounds.X + start * module, barsTop, (x + 1 - start) * module, barsHeight));
            }

            if (this.ShowText)
            {
                double free = this.bars.Length * module - this.textSize.Width;
                double textX = bounds.X + (this.HorizontalTextAlignment == RadAlignment.Start ? 0 : this.HorizontalTextAlignment == RadAlignment.Center ? free / 2 : free);
                double textY = textOnTop ? bounds.Y : bounds.Bottom - this.textSize.Height;
                factory.CreateTextElement(new RadRect(textX, textY, this.textSize.Width, this.textSize.Height), this.Value);
            }
        }

        /// <summary>
        /// The string is one pixel row, '1' dark and '0' light.
        /// </summary>
        internal override DecodeResult DecodeValue(string encodedString)
        {
            if (this.reader == null)
            {
                return DecodeResult.Empty;
            }

            var row = new ZXing.Common.BitArray(encodedString.Length);
            for (int i = 0; i < encodedString.Length; i++)
            {
                if (encodedString[i] == '1')
                {
                    row[i] = true;
                }
            }

            Result result;
            try
            {
                result = this.reader.decodeRow(0, row, null);
            }
            catch (NullReferenceException)
            {
                // ZXing's UPC/EAN readers fail this way when the row has no start guard.
                result = null;
            }

            return result == null ? DecodeResult.Empty : new DecodeResult(100, this.type, result.Text);
        }
    }

    internal class Codabar : Symbology1D { public Codabar() : base(BarcodeType.Codebar, new CodaBarWriter(), new CodaBarReader()) { } }
    internal class Code11 : Symbology1D { public Code11() : base(BarcodeType.Code11, null, null) { } }
    internal class Code25Standard : Symbology1D { public Code25Standard() : base(BarcodeType.Code25Standard, null, null) { } }
    internal class Code25Interleaved : Symbology1D { public Code25Interleaved() : base(BarcodeType.Code25Interleaved, new ITFWriter(), new ITFReader()) { } }
    internal class Code39 : Symbology1D { public Code39() : base(BarcodeType.Code39, new Code39Writer(), new Code39Reader()) { } }
    internal class Code39Extended : Symbology1D { public Code39Extended() : base(BarcodeType.Code39Extended, new Code39Writer(), new Code39Reader(false, true)) { } }
    internal class Code93 : Symbology1D { public Code93() : base(BarcodeType.Code93, new Code93Writer(), new Code93Reader()) { } }
    internal class Code93Extended : Symbology1D { public Code93Extended() : base(BarcodeType.Code93Extended, new Code93Writer(), new Code93Reader()) { } }
    internal class Code128 : Symbology1D { public Code128() : base(BarcodeType.Code128, new Code128Writer(), new Code128Reader()) { } }
    internal class Code128A : Symbology1D { public Code128A() : base(BarcodeType.Code128, new Code128Writer(), new Code128Reader(), "", "A") { } }
    internal class Code128B : Symbology1D { public Code128B() : base(BarcodeType.Code128, new Code128Writer(), new Code128Reader(), "", "B") { } }
    internal class Code128C : Symbology1D { public Code128C() : base(BarcodeType.Code128, new Code128Writer(), new Code128Reader(), "", "C") { } }
    internal class CodeMSI : Symbology1D { public CodeMSI() : base(BarcodeType.CodeMSI, new MSIWriter(), new MSIReader()) { } }
    internal class EAN8 : Symbology1D { public EAN8() : base(BarcodeType.EAN8, new EAN8Writer(), new EAN8Reader()) { } }
    internal class EAN13 : Symbology1D { public EAN13() : base(BarcodeType.EAN13, new EAN13Writer(), new EAN13Reader()) { } }

    /// <summary>
    /// GS1-128: Code 128 after a leading FNC1, which ZXing writes for '\u00f1'.
    /// </summary>
    internal class EAN128 : Symbology1D { public EAN128() : base(BarcodeType.EAN128, new Code128Writer(), new Code128Reader(), "\u00f1") { } }
    internal class EAN128A : Symbology1D { public EAN128A() : base(BarcodeType.EAN128, new Code128Writer(), new Code128Reader(), "\u00f1", "A") { } }
    internal class EAN128B : Symbology1D { public EAN128B() : base(BarcodeType.EAN128, new Code128Writer(), new Code128Reader(), "\u00f1", "B") { } }
    internal class EAN128C : Symbology1D { public EAN128C() : base(BarcodeType.EAN128, new Code128Writer(), new Code128Reader(), "\u00f1", "C") { } }

    /// <summary>
    /// UPC-A is EAN-13 with number system 0.
    /// </summary>
    internal class UPCA : Symbology1D { public UPCA() : base(BarcodeType.UPCA, new EAN13Writer(), new UPCAReader(), "0") { } }
    internal class UPCE : Symbology1D { public UPCE() : base(BarcodeType.UPCE, new UPCEWriter(), new UPCEReader()) { } }
    internal class UPCSupplement2 : Symbology1D { public UPCSupplement2() : base(BarcodeType.UPCSupplement2, null, null) { } }
    internal class UPCSupplement5 : Symbology1D { public UPCSupplement5() : base(BarcodeType.UPCSupplement5, null, null) { } }
    internal class Postnet : Symbology1D { public Postnet() : base(BarcodeType.Postnet, null, null) { } }
    internal class Planet : Symbology1D { public Planet() : base(BarcodeType.Planet, null, null) { } }
    internal class IntelligentMail : Symbology1D { public IntelligentMail() : base(BarcodeType.IntelligentMail, null, null) { } }
}
