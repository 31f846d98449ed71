using System.Linq;
using QUARIZA.Telerik.Barcode;
using QUARIZA.Telerik.Barcode.Decode;
using Telerik.Windows.Documents.Common.Model.Barcode;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Fixed.Model.Resources;
using Xunit;

public class FormSourceTests
{
    [Fact]
    public void From2DBarcode_fills_the_form_with_rectangles_the_decoder_reads_back()
    {
        FormSource form = FormSource.From2DBarcode(Symbology2DType.QR, "ORDER 4711", 150, 150);

        Assert.Equal(150, form.Size.Width);
        Assert.Equal("ORDER 4711", new BarcodeDecoder().Decode(Rasterise(form, 190, 190), BarcodeType.QR).Single().Value);
    }

    [Fact]
    public void FromBarcode_fills_the_form_with_bars_the_decoder_reads_back()
    {
        FormSource form = FormSource.FromBarcode(Symbology1DType.Code128, "SHIP-0042", 300, 50);

        var results = new BarcodeDecoder().Decode(Rasterise(form, 340, 50), BarcodeType.Code128);
        Assert.Contains(results, r => r.Value == "SHIP-0042");
    }

    [Fact]
    public void FromBarcode_with_its_text_measures_the_line_and_keeps_it_below_the_bars()
    {
        FormSource form = FormSource.FromBarcode(Symbology1DType.Code128, "SHOW 42", 300, 80, true);

        var geometries = form.Content.OfType<Path>().Select(p => p.Geometry).ToList();
        Assert.InRange(80 - geometries.OfType<RectangleGeometry>().Max(g => g.Rect.Bottom), 12, 20); // one line at 12 px
        Assert.Single(geometries.OfType<PathGeometry>());
    }

    /// <summary>
    /// ARGB pixels [row, column], the form's rectangles black on white, 20 px in from the left and top.
    /// </summary>
    static int[,] Rasterise(FormSource form, int width, int height)
    {
        var rects = form.Content.OfType<Path>().Select(p => ((RectangleGeometry)p.Geometry).Rect).ToList();
        var pixels = new int[height, width];
        for (int r = 0; r < height; r++)
            for (int c = 0; c < width; c++)
                pixels[r, c] = rects.Any(x => x.Contains(c - 20 + 0.5, r - 20 + 0.5)) ? unchecked((int)0xFF000000) : -1;
        return pixels;
    }
}
