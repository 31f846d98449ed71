using System.Collections.Generic;
using System.Linq;
using QUARIZA.Telerik.Barcode;
using QUARIZA.Telerik.Barcode.Decode;
using QUARIZA.Telerik.Barcode.Elements;
using QUARIZA.Telerik.Barcode.Primitives;
using QUARIZA.Telerik.Barcode.Symbology;
using Telerik.WinForms.UI.Barcode;
using Telerik.WinForms.UI.Barcode.Primitives;
using Xunit;
using ZXing;
using ZXing.Common;
using ByteMatrix = ZXing.QrCode.Internal.ByteMatrix;
using Encoder = ZXing.QrCode.Internal.Encoder;
using ErrorCorrectionLevel = ZXing.QrCode.Internal.ErrorCorrectionLevel;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BarcodeTests
{
    const int White = -1;
    const int Black = unchecked((int)0xFF000000);

    class FixedWidthFont : IMeasureContext
    {
        public RadSize MeasureString(string text) => new RadSize(text.Length * 6, 10);
    }

    static List<BarcodeElementBase> Generate(SymbologyBase symbology, string value, double width, double height, IMeasureContext context = null)
    {
        var model = new BarcodeModel(symbology) { Value = value };
        model.ProcessValue();
        RadSize size = model.Measure(new RadSize(width, height), context);
        return model.GenerateElements(new RadRect(0, 0, size.Width, size.Height), context).ToList();
    }

    /// <summary>
    /// ARGB pixels [row, column] on white with a margin; a pixel is black when a bar covers its centre.
    /// </summary>
    static int[,] Rasterise(IEnumerable<BarcodeElementBase> elements, int width, int height, int margin)
    {
        var pixels = new int[height + 2 * margin, width + 2 * margin];
        for (int r = 0; r < pixels.GetLength(0); r++)
            for (int c = 0; c < pixels.GetLength(1); c++)
                pixels[r, c] = White;
        foreach (var bar in elements.OfType<BarElement>())
            for (int r = 0; r < height; r++)
                for (int c = 0; c < width; c++)
                    if (bar.Bounds.Contains(c + 0.5, r + 0.5))
                        pixels[r + margin, c + margin] = Black;
        return pixels;
    }

    static int[,] Rasterise(ByteMatrix matrix, int scale, int margin)
    {
        var pixels = new int[matrix.Height * scale + 2 * margin, matrix.Width * scale + 2 * margin];
        for (int r = 0; r < pixels.GetLength(0); r++)
            for (int c = 0; c < pixels.GetLength(1); c++)
            {
                int x = (c - margin) / scale, y = (r - margin) / scale;
                bool dark = c >= margin && r >= margin && x < matrix.Width && y < matrix.Height && matrix[x, y] == 1;
                pixels[r, c] = dark ? Black : White;
            }
        return pixels;
    }

    static Result ReadWithZXing(int[,] pixels, Reader reader)
    {
        int rows = pixels.GetLength(0), columns = pixels.GetLength(1);
        var gray = new byte[rows * columns];
        for (int r = 0; r < rows; r++)
            for (int c = 0; c < columns; c++)
                gray[r * columns + c] = (byte)(pixels[r, c] == Black ? 0 : 255);
        var bitmap = new BinaryBitmap(new HybridBinarizer(new RGBLuminanceSource(gray, columns, rows, RGBLuminanceSource.BitmapFormat.Gray8)));
        return reader.decode(bitmap, new Dictionary<DecodeHintType, object> { { DecodeHintType.PURE_BARCODE, true } });
    }

    static DecodeResult DecodeQR(int[,] pixels) => new BarcodeDecoder().Decode(pixels, BarcodeType.QR).Single();

    [Fact]
    public void QRCode_encodes_into_bar_elements_that_the_decoder_reads_back()
    {
        var qr = new QRCode { SizingMode = SizingMode.Snap };
        var elements = Generate(qr, "INVOICE 2024-0815", 200, 200);

        Assert.All(elements, e => Assert.IsType<BarElement>(e));
        DecodeResult result = DecodeQR(Rasterise(elements, 200, 200, 20));

        Assert.Equal("INVOICE 2024-0815", result.Value);
        Assert.Equal(100, result.Confidence);
        Assert.Equal(BarcodeType.QR, result.Type);
    }

    [Fact]
    public void SwissQRCode_clears_the_centre_draws_the_cross_frame_and_stays_readable()
    {
        const string Payload = "SPC\n0200\n1\nCH4431999123000889012\nS\nMax Muster\n";
        var elements = Generate(new SwissQRCode(), Payload, 460, 460);
        var emblem = new RadRect(195, 195, 70, 70);

        // Inside the emblem box only the cross frame is drawn; the modules under it are cut away.
        var inside = elements.Select(e => e.Bounds).Where(b => RadRect.TryIntersect(b, emblem, out _));
        Assert.Equal(SwissQRCode.GetSwissCrossFlagElements(emblem), inside);

        Result read = ReadWithZXing(Rasterise(elements, 460, 460, 40), new ZXing.QrCode.QRCodeReader());
        Assert.Equal(Payload, read.Text);
    }

    [Fact]
    public void DataMatrix_encodes_upright_and_GS1_starts_with_FNC1()
    {
        var plain = new DataMatrix { SizingMode = SizingMode.Snap };
        var gs1 = new DataMatrix(Encodation.AsciiGS1, SymbolSize.SquareAuto, System.Text.Encoding.ASCII) { SizingMode = SizingMode.Snap };

        Result read = ReadWithZXing(Rasterise(Generate(plain, "Lot 42/7 Ärger", 160, 160), 160, 160, 20), new ZXing.Datamatrix.DataMatrixReader());
        Result readGs1 = ReadWithZXing(Rasterise(Generate(gs1, "0104012345678901", 160, 160), 160, 160, 20), new ZXing.Datamatrix.DataMatrixReader());

        Assert.Equal("Lot 42/7 Ärger", System.Text.Encoding.UTF8.GetString(read.Text.Select(c => (byte)c).ToArray()));
        Assert.Equal("\u001D0104012345678901", readGs1.Text);
        Assert.Equal("]d2", readGs1.ResultMetadata[ResultMetadataType.SYMBOLOGY_IDENTIFIER]);
    }

    [Fact]
    public void OneDimensional_code_draws_bars_and_text_below_and_the_decoder_reads_it()
    {
        var code = new Code128 { ShowText = true, HorizontalTextAlignment = RadAlignment.Center, VerticalTextAlignment = RadAlignment.End, SizingMode = SizingMode.Snap };
        var elements = Generate(code, "PART-7731", 300, 60, new FixedWidthFont());

        TextElement text = elements.OfType<TextElement>().Single();
        Assert.Equal("PART-7731", text.Text);
        Assert.Equal(50, text.Bounds.Y);
        Assert.All(elements.OfType<BarElement>(), b => Assert.Equal(50, b.Bounds.Height));

        List<DecodeResult> results = new BarcodeDecoder().Decode(Rasterise(elements, 300, 50, 20), BarcodeType.Code128 | BarcodeType.EAN13);
        Assert.Contains(results, r => r.Type == BarcodeType.Code128 && r.Value == "PART-7731" && r.Confidence == 100);
    }

    [Theory]
    [InlineData("0123456789", "L")]   // numeric, leading zero in a group
    [InlineData("98-05", "M")]        // alphanumeric, odd length
    [InlineData("AB12CD34", "Q")]     // alphanumeric, even length
    [InlineData("hello, wo", "H")]    // byte
    [InlineData("AB0C00", "M")]       // alphanumeric, pairs beginning with 0
    [InlineData("version 7 and up: two version blocks beside two finders, and alignment patterns that cross the timing lines.", "M")] // byte, version 7
    public void Decoder_reads_each_mode_at_each_error_correction_level(string text, string level)
    {
        var ecl = new Dictionary<string, ErrorCorrectionLevel> { { "L", ErrorCorrectionLevel.L }, { "M", ErrorCorrectionLevel.M }, { "Q", ErrorCorrectionLevel.Q }, { "H", ErrorCorrectionLevel.H } }[level];
        ByteMatrix matrix = Encoder.encode(text, ecl).Matrix;

        DecodeResult result = DecodeQR(Rasterise(matrix, 4, 16));

        Assert.Equal(text, result.Value);
        Assert.Equal(100, result.Confidence);
    }

    [Fact]
    public void Decoder_gives_the_empty_result_without_a_code_without_format_bits_and_for_kanji_mode()
    {
        ByteMatrix unformatted = Encoder.encode("ORDER 4711", ErrorCorrectionLevel.M).Matrix;
        for (int y = unformatted.Height - 7; y < unformatted.Height; y++)
            unformatted[8, y] = 0;
        var blank = new int[120, 120];
        for (int r = 0; r < 120; r++)
            for (int c = 0; c < 120; c++)
                blank[r, c] = White;
        var shiftJis = new Dictionary<EncodeHintType, object> { { EncodeHintType.CHARACTER_SET, "Shift_JIS" } };
        ByteMatrix kanji = Encoder.encode("\u70b9\u8317", ErrorCorrectionLevel.M, shiftJis).Matrix;

        Assert.Same(DecodeResult.Empty, DecodeQR(blank));
        Assert.Same(DecodeResult.Empty, DecodeQR(Rasterise(unformatted, 4, 16)));
        Assert.Same(DecodeResult.Empty, DecodeQR(Rasterise(kanji, 4, 16)));
    }
}
