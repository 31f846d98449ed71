// Stands in for the shared types of the barcode library that QUARIZA's files build on
// (change notification, barcode type flags, decode results).
using System;
using System.ComponentModel;

namespace QUARIZA.Telerik.Barcode
{
    public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Single flags are powers of two below 2^31; the masks group them for the decoder.
    /// </summary>
    [Flags]
    public enum BarcodeType
    {
        Code11 = 1 << 0,
        Code128 = 1 << 1,
        Code25Interleaved = 1 << 2,
        Code25Standard = 1 << 3,
        Code39 = 1 << 4,
        Code39Extended = 1 << 5,
        Code93 = 1 << 6,
        Code93Extended = 1 << 7,
        Codebar = 1 << 8,
        CodeMSI = 1 << 9,
        EAN13 = 1 << 10,
        EAN128 = 1 << 11,
        EAN8 = 1 << 12,
        Postnet = 1 << 13,
        Planet = 1 << 14,
        IntelligentMail = 1 << 15,
        UPCA = 1 << 16,
        UPCE = 1 << 17,
        UPCSupplement2 = 1 << 18,
        UPCSupplement5 = 1 << 19,
        QR = 1 << 20,
        PDF417 = 1 << 21,
        DataMatrix = 1 << 22,
        HeightModulated1D = Postnet | Planet | IntelligentMail,
        WidthModulated1D = Code11 | Code128 | Code25Interleaved | Code25Standard | Code39 | Code39Extended | Code93 | Code93Extended
            | Codebar | CodeMSI | EAN13 | EAN128 | EAN8 | UPCA | UPCE | UPCSupplement2 | UPCSupplement5,
        OneDimensional = WidthModulated1D | HeightModulated1D,
        TwoDimensional = QR | PDF417 | DataMatrix,
    }

    public class DecodeResult
    {
        public static readonly DecodeResult Empty = new DecodeResult(0, 0, string.Empty);

        public DecodeResult(double confidence, BarcodeType type, string value)
        {
            this.Confidence = confidence;
            this.Type = type;
            this.Value = value;
        }

        /// <summary>
        /// 0 to 100.
        /// </summary>
        public double Confidence { get; }

        public BarcodeType Type { get; }

        public string Value { get; }
    }
}

namespace QUARIZA.Telerik.Barcode.Decode
{
    /// <summary>
    /// Black is 0: readers test a module's colour with != 0 for light.
    /// </summary>
    public enum ModuleColor
    {
        Black = 0,
        White = 1,
    }

    /// <summary>
    /// A vertical run of one colour in one pixel column; EndRowIndex is exclusive.
    /// </summary>
    public class SingleSegment
    {
        public SingleSegment(int columnIndex, int startRowIndex, int endRowIndex, ModuleColor segmentColor)
        {
            this.ColumnIndex = columnIndex;
            this.StartRowIndex = startRowIndex;
            this.EndRowIndex = endRowIndex;
            this.SegmentColor = segmentColor;
        }

        public int ColumnIndex { get; }

        public int StartRowIndex { get; }

        public int EndRowIndex { get; }

        public ModuleColor SegmentColor { get; }
    }
}
