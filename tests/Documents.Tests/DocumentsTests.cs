using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using Telerik.Documents.Core.Fonts;
using Telerik.Documents.Primitives;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Filters;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
using Telerik.Windows.Documents.Fixed.Model.Resources;
using Telerik.Windows.Documents.Common.Model.Barcode;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsm;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.TextBased.Csv;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings;
using Telerik.Windows.Zip;
using Xunit;
using CrossReferenceReader = Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities.CrossReferenceCollectionReader;
using PdfTypes = Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using DocumentStructure = Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure;
using MarkedContent = Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ZipTests
{
    private static readonly byte[] Plain = Encoding.UTF8.GetBytes("The quick brown fox jumps over the lazy dog, twice over.");

    [Fact]
    public void AesEncryptsAndDecryptsWithPassword()
    {
        PasswordEncryptionSettings settings = EncryptionSettingsBase.CreateAesPasswordEncryptionSettings();
        settings.Password = "s3cret";
        AesCryptoProvider encryptProvider = new AesCryptoProvider();
        encryptProvider.Initialize(settings);
        IBlockTransform encryptor = encryptProvider.CreateEncryptor();
        encryptor.CreateHeader();
        byte[] header = encryptor.Header.Buffer;
        byte[] sealedData = encryptor.TransformFinalBlock(Plain, 0, Plain.Length);
        Assert.Equal(Plain.Length + 10, sealedData.Length);
        Assert.False(sealedData.Take(Plain.Length).SequenceEqual(Plain));

        DecryptionSettings decryption = EncryptionSettingsBase.CreateDecryptionSettings();
        decryption.SetAlgorithm(EncryptionAlgorithm.AES, EncryptionStrength.Aes256);
        decryption.PasswordRequired += (s, e) => e.Password = "s3cret";
        AesCryptoProvider decryptProvider = new AesCryptoProvider();
        decryptProvider.Initialize(decryption);
        IBlockTransform decryptor = decryptProvider.CreateDecryptor();
        decryptor.InitHeaderReading();
        decryptor.Header.Buffer = header;
        decryptor.ProcessHeader();
        decryptor.InitFooterReading(header.Length + sealedData.Length);
        decryptor.Footer.Buffer = sealedData.Skip(Plain.Length).ToArray();
        decryptor.ProcessFooter();
        Assert.Equal(Plain, decryptor.TransformFinalBlock(sealedData, 0, Plain.Length));
    }

    [Fact]
    public void PkzipEncryptsAndDecryptsWithPasswordAndRejectsWrongOne()
    {
        PasswordEncryptionSettings settings = EncryptionSettingsBase.CreatePkzipPasswordEncryptionSettings();
        settings.Password = "zip";
        PkzipCryptoProvider provider = new PkzipCryptoProvider();
        provider.Initialize(settings);
        IBlockTransform encryptor = provider.CreateEncryptor();
        encryptor.Header.InitData = new byte[] { 0x5A };
        encryptor.CreateHeader();
        byte[] cipher = encryptor.TransformFinalBlock(Plain, 0, Plain.Length);
        Assert.False(cipher.SequenceEqual(Plain));

        IBlockTransform decryptor = provider.CreateDecryptor();
        decryptor.Header.InitData = new byte[] { 0x5A };
        decryptor.InitHeaderReading();
        decryptor.Header.Buffer = encryptor.Header.Buffer;
        decryptor.ProcessHeader();
        Assert.Equal(Plain, decryptor.TransformFinalBlock(cipher, 0, cipher.Length));

        settings.Password = "wrong";
        IBlockTransform wrong = provider.CreateDecryptor();
        wrong.Header.InitData = new byte[] { 0x5A };
        wrong.InitHeaderReading();
        wrong.Header.Buffer = encryptor.Header.Buffer;
        Assert.Throws<InvalidOperationException>(() => wrong.ProcessHeader());
    }

    [Fact]
    public void StoreCompressesByCopying()
    {
        StoreAlgorithm store = new StoreAlgorithm();
        store.Initialize(new StoreSettings());
        byte[] packed = store.CreateCompressor().TransformFinalBlock(Plain, 0, Plain.Length);
        Assert.Equal(Plain, store.CreateDecompressor().TransformFinalBlock(packed, 0, packed.Length));
    }
}

public class FlateDecodeTests
{
    [Fact]
    public void EncodesZlibAndDecodesPngPredictedRows()
    {
        // Two rows of three bytes: the first with the Sub filter, the second with Up.
        byte[] predicted = { 1, 10, 5, 5, 2, 1, 1, 1 };
        FlateDecode filter = new FlateDecode();
        byte[] encoded = filter.Encode(null, predicted);

        Assert.Equal(0x78, encoded[0]);
        uint adler = (uint)(encoded[encoded.Length - 4] << 24 | encoded[encoded.Length - 3] << 16 | encoded[encoded.Length - 2] << 8 | encoded[encoded.Length - 1]);
        Assert.Equal(Adler32(predicted), adler);

        byte[] decoded = filter.Decode(null, encoded, new DecodeParameters { Predictor = 12, Columns = 3 });
        Assert.Equal(new byte[] { 10, 15, 20, 11, 16, 21 }, decoded);

        // TIFF predictor 2: each sample after the first in a row is a difference to the one before.
        byte[] tiff = filter.Decode(null, filter.Encode(null, new byte[] { 10, 5, 5, 20, 1, 1 }), new DecodeParameters { Predictor = 2, Columns = 3 });
        Assert.Equal(new byte[] { 10, 15, 20, 20, 21, 22 }, tiff);
    }

    [Fact]
    public void EncodesEmptyDataWithItsFinalEmptyBlock()
    {
        Assert.Equal(new byte[] { 0x78, 0x9C, 0x03, 0x00, 0x00, 0x00, 0x00, 0x01 }, new FlateDecode().Encode(null, new byte[0]));
    }

    private static uint Adler32(byte[] data)
    {
        uint a = 1, b = 0;
        foreach (byte value in data)
        {
            a = (a + value) % 65521;
            b = (b + a) % 65521;
        }

        return (b << 16) | a;
    }
}

public class SpreadsheetTests
{
    [Fact]
    public void DataTableImportsIntoWorkbookAndExportsBack()
    {
        DataTable table = new DataTable();
        table.Columns.Add("Name", typeof(string));
        table.Columns.Add("Amount", typeof(double));
        table.Columns.Add("Paid", typeof(bool));
        table.Columns.Add("Due", typeof(DateTime));
        table.Rows.Add("Anna", 12.5, true, new DateTime(2024, 3, 1));
        table.Rows.Add("Ben", 7.0, false, new DateTime(2024, 4, 2));

        DataTableFormatProvider provider = new DataTableFormatProvider();
        Workbook workbook = provider.Import(table);
        Worksheet sheet = workbook.Worksheets[0];
        Assert.Equal("Anna", sheet.Cells[1, 0].GetValue().Value.RawValue);
        Assert.Equal(CellValueType.Number, sheet.Cells[2, 1].GetValue().Value.ValueType);

        DataTable exported = provider.Export(sheet);
        Assert.Equal(new[] { "Name", "Amount", "Paid", "Due" }, exported.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        Assert.Equal(2, exported.Rows.Count);
        Assert.Equal(12.5, exported.Rows[0]["Amount"]);
        Assert.Equal(false, exported.Rows[1]["Paid"]);
        Assert.Equal(new DateTime(2024, 4, 2), exported.Rows[1]["Due"]);

        table = new DataTable();
        table.Columns.Add("Grade", typeof(char));
        table.Rows.Add('B');
        Assert.Equal("B", provider.Import(table).Worksheets[0].Cells[1, 0].GetValue().Value.RawValue);

        sheet = new Workbook().Worksheets.Add();
        sheet.Cells[0, 0].SetValue("Amount");
        sheet.Cells[1, 0].SetValue(12.25);
        sheet.Cells[1, 0].SetFormat(new CellValueFormat("0.0"));
        exported = provider.Export(sheet);
        Assert.Equal(12.25, exported.Rows[0]["Amount"]);
    }

    [Fact]
    public void ConditionalFormattingRulesResolveAsTheSpreadsheetDefinesThem()
    {
        Assert.Equal(1, new ContainsBlanksRule(new DifferentialFormatting()).ResolveRule(new TextCellValue("  "), new CellIndex(0, 0)));
        Assert.Equal(0, new NotContainsBlanksRule(new DifferentialFormatting()).ResolveRule(new TextCellValue("  "), new CellIndex(0, 0)));

        var rule = new DateOccurringRule(OccurrenceTimePeriod.Last7Days, new DifferentialFormatting());
        Assert.Equal(1, rule.ResolveRule(new NumberCellValue(DateTime.Today.AddDays(-6).ToOADate()), new CellIndex(0, 0)));
        Assert.Equal(0, rule.ResolveRule(new NumberCellValue(DateTime.Today.AddDays(-7).ToOADate()), new CellIndex(0, 0)));

        var first = new ConditionalFormatting(new NotContainsBlanksRule(new DifferentialFormatting()) { StopIfTrue = true });
        var second = new ConditionalFormatting(new NotContainsBlanksRule(new DifferentialFormatting()));
        first.Rule.Priority = 1;
        second.Rule.Priority = 2;
        var results = ConditionalFormattingResolver.GetResults(new NumberCellValue(5), new[] { second, first }, new CellIndex(0, 0));
        Assert.Same(first, Assert.Single(results).ConditionalFormatting);
    }

    [Fact]
    public void WorkbookIsWrittenAsXlsxAndReadBack()
    {
        Workbook workbook = new Workbook();
        Worksheet sheet = workbook.Worksheets.Add();
        sheet.Name = "Customers";
        sheet.Cells[0, 0].SetValue("Customer");
        sheet.Cells[0, 1].SetValue(new DateTime(2023, 12, 31));
        sheet.Cells[1, 0].SetValue(42.25);
        sheet.Cells[1, 1].SetValue(true);
        sheet.Cells[2, 0, 2, 1].Merge();
        sheet.Columns[0].SetWidth(new ColumnWidth(120, true));
        sheet.Hyperlinks.Add(new CellRange(0, 0, 0, 0), HyperlinkInfo.CreateMailtoHyperlink("a@b.c"));
        sheet.ViewState.FreezePanes(1, 0);
        var picture = new Telerik.Windows.Documents.Spreadsheet.Model.Shapes.FloatingImage(sheet, new CellIndex(3, 0), 2, 2);
        picture.ImageSource = new Telerik.Windows.Documents.Media.ImageSource(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, "png");
        picture.Width = 16;
        picture.Height = 16;
        sheet.Images.Add(picture);

        WorkbookFormatProvidersManager.RegisterFormatProvider(new XlsxFormatProvider());
        IWorkbookFormatProvider provider = WorkbookFormatProvidersManager.GetProviderByName(nameof(XlsxFormatProvider));
        byte[] bytes;
        using (MemoryStream stream = new MemoryStream())
        {
            provider.Export(workbook, stream);
            bytes = stream.ToArray();
        }

        using (ZipArchive zip = new ZipArchive(new MemoryStream(bytes)))
        {
            Assert.NotNull(zip.GetEntry("xl/workbook.xml"));
            Assert.Contains(zip.Entries, e => e.FullName.StartsWith("xl/media/"));
        }

        using (var document = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(new MemoryStream(bytes), false))
        {
            Assert.Empty(new DocumentFormat.OpenXml.Validation.OpenXmlValidator().Validate(document));
        }

        Workbook readBook = provider.Import(new MemoryStream(bytes));
        Assert.Contains("unlicensed", readBook.Worksheets[1].Cells[0, 0].GetValue().Value.RawValue);
        Worksheet read = readBook.Worksheets["Customers"];
        Assert.Equal("Customer", read.Cells[0, 0].GetValue().Value.RawValue);
        Assert.Equal(new DateTime(2023, 12, 31).ToOADate(), ((NumberCellValue)read.Cells[0, 1].GetValue().Value).Value);
        Assert.Equal(Telerik.Windows.Documents.Spreadsheet.Formatting.FormatStrings.FormatStringType.DateTime, read.Cells[0, 1].GetFormat().Value.FormatStringInfo.FormatType);
        Assert.Equal(42.25, ((NumberCellValue)read.Cells[1, 0].GetValue().Value).Value);
        Assert.True(((BooleanCellValue)read.Cells[1, 1].GetValue().Value).Value);
        Assert.True(read.Cells.GetIsMerged(new CellIndex(2, 1)));
    }

    [Fact]
    public void XlsmExportIsMacroEnabledAndCarriesTheLicenceNotice()
    {
        Workbook workbook = new Workbook();
        workbook.Worksheets.Add().Cells[0, 0].SetValue("data");
        byte[] bytes = new XlsmFormatProvider().Export(workbook, (TimeSpan?)null);

        using (ZipArchive zip = new ZipArchive(new MemoryStream(bytes)))
        using (StreamReader reader = new StreamReader(zip.GetEntry("[Content_Types].xml").Open()))
        {
            Assert.Contains("sheet.macroEnabled.main+xml", reader.ReadToEnd());
        }

        Workbook read = new XlsxFormatProvider().Import(bytes, (TimeSpan?)null);
        Assert.Equal(2, read.Worksheets.Count);
        Assert.Contains("unlicensed", read.Worksheets[1].Cells[0, 0].GetValue().Value.RawValue);
        Assert.Equal(1, workbook.Worksheets.Count);
    }

    [Fact]
    public void CsvExportStartsWithTheLicenceNoticeRecord()
    {
        Workbook workbook = new Workbook();
        Worksheet sheet = workbook.Worksheets.Add();
        sheet.Cells[0, 0].SetValue("a,b");
        sheet.Cells[0, 1].SetValue(3);
        sheet.Cells[1, 0].SetValue(new DateTime(2024, 2, 5, 13, 7, 0).ToOADate());
        sheet.Cells[1, 0].SetFormat(new CellValueFormat("yyyy-mm-dd hh:mm"));
        string csv = new CsvFormatProvider().Export(workbook, (TimeSpan?)null);
        string[] lines = csv.Split(new[] { "\r\n" }, StringSplitOptions.None);
        Assert.Contains("unlicensed", lines[0]);
        Assert.Equal("\"a,b\",3", lines[1]);
        Assert.Equal("2024-02-05 13:07,", lines[2]);
    }
}

public class ValueTypeTests
{
    [Fact]
    public void DocumentValueTypesCompareAndConvert()
    {
        Assert.Equal(new FontFamily("Arial"), new FontFamily("Arial"));
        Assert.Equal(new FontFamily(null), new FontFamily(null));
        Assert.True(FontWeights.Bold > FontWeights.Normal);
        TextDecorationCollection decorations = new TextDecorationCollection();
        decorations.Add(new[] { new TextDecoration { Location = TextDecorationLocation.Underline } });
        Assert.Single(decorations);
        Rect rect = new Rect(0, 0, 10, 20);
        Assert.Equal(20, rect.Bottom);
        Assert.Throws<ArgumentOutOfRangeException>(() => new Size(-1, 1));
        Assert.Equal(Telerik.Documents.Media.Color.FromRgb(1, 2, 3), Telerik.Documents.Media.Color.FromArgb(255, 1, 2, 3));

        LabColor white = new LabColor(100, 0, 0);
        Assert.Equal(new LabColor(100, 0, 0), white);
        Assert.NotEqual(new LabColor(50, 0, 0), white);
        var rgb = ((ISolidColor)white).ToRgbColor();
        Assert.Equal(255, rgb.R);
        Assert.Equal(255, rgb.G);

        var lookup = new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces.IndexedLookupStream(new byte[] { 0, 128, 255 });
        Assert.Equal(lookup.GetHashCode(), new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces.IndexedLookupStream(new byte[] { 0, 128, 255 }).GetHashCode());

        var image = new Telerik.Windows.Documents.Media.ImageSource(new byte[] { 1, 2, 3 }, ".PNG");
        Assert.Equal("png", image.Extension);
    }
}

public class BarcodeFormTests
{
    [Fact]
    public void QrCodeIsPlacedIntoAFormSource()
    {
        FormSource form = FormSource.From2DBarcode(Symbology2DType.QR, "https://example.org", 100, 100);
        Assert.True(form.Size.Width > 0);
        Assert.NotEmpty(form.Content);

        FormSource bars = FormSource.FromBarcode(Symbology1DType.Code128, "12345", 200, 60, false);
        Assert.True(bars.Size.Width > 0);
        Assert.NotEmpty(bars.Content);
    }
}

public class PdfTests
{
    [Fact]
    public void StructureAttributeDictionaryIsConvertedByTheAttributeConverter()
    {
        var dictionary = new PdfTypes.PdfDictionary { PdfObjectDescriptorProvider = new DescriptorsByType() };
        MethodInfo convert = typeof(Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters.StructAttributesConverter).GetMethod("ConvertFromDictionary", BindingFlags.NonPublic | BindingFlags.Instance);
        // The attribute made by the converter is cast to StructAttributeObject on its way into the collection.
        object attributes = convert.Invoke(new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters.StructAttributesConverter(), new object[] { typeof(MarkedContent.StructAttributesObject), null, null, dictionary });
        Assert.IsType<MarkedContent.StructAttributesObject>(attributes);
    }

    [Fact]
    public void IncrementalCrossReferenceTablesAreListedNewestFirst()
    {
        MethodInfo build = typeof(CrossReferenceReader).GetMethod("BuildLinkedNodes", BindingFlags.NonPublic | BindingFlags.Static);
        var tables = new List<CrossReferenceReader.CrossReferenceNode> { Table(300, 200), Table(200, 100), Table(100, null) };
        var linked = (LinkedList<CrossReferenceReader.CrossReferenceNode>)build.Invoke(null, new object[] { tables });
        Assert.Equal(new long[] { 300, 200, 100 }, linked.Select(n => n.Offset));
    }

    [Fact]
    public void EncryptionPasswordGivesTheSameBytesWhenSavingAndOpening()
    {
        PropertyInfo saslPrep = typeof(PdfTypes.StandardEncryptBase).GetProperty("SASLprep", BindingFlags.NonPublic | BindingFlags.Static);
        object previous = saslPrep.GetValue(null);
        saslPrep.SetValue(null, new ComposedByPreparation());
        try
        {
            Type revision5 = typeof(Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Encryption.StandardEncryptRevision5);
            MethodInfo opening = revision5.GetMethod("GetUtf8Password", BindingFlags.NonPublic | BindingFlags.Static);
            MethodInfo saving = revision5.GetMethod("GetPasswordAsBytes", BindingFlags.NonPublic | BindingFlags.Static);
            foreach (string password in new[] { "p\u00e4ssw\u00f6rd", "pa\u0308ssword", new string('x', 130) })
            {
                byte[] expected = Encoding.UTF8.GetBytes(password.Normalize(NormalizationForm.FormKC)).Take(127).ToArray();
                Assert.Equal(expected, ((IEnumerable<byte>)opening.Invoke(null, new object[] { password })).ToArray());
                Assert.Equal(expected, (byte[])saving.Invoke(null, new object[] { password }));
            }
        }
        finally
        {
            saslPrep.SetValue(null, previous);
        }
    }

    private static CrossReferenceReader.CrossReferenceNode Table(long offset, long? prev)
    {
        var trailer = new DocumentStructure.Trailer { Prev = prev == null ? null : new StrongBox<long>(prev.Value) };
        return new CrossReferenceReader.CrossReferenceNode(offset, new Dictionary<int, DocumentStructure.CrossReferenceEntry>(), trailer);
    }

    internal class DescriptorsByType : Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.IPdfObjectDescriptorProvider
    {
        public PdfTypes.PdfObjectDescriptor GetPdfObjectDescriptor(PdfTypes.IPdfPrimitive pdfObject) { throw new NotSupportedException(); }

        public PdfTypes.PdfObjectDescriptor GetPdfObjectDescriptor(Type type) { throw new NotSupportedException(); }

        public PdfTypes.PdfObjectDescriptor GetPdfObjectDescriptor<T>() { return new PdfTypes.PdfObjectDescriptor { Converter = new MakesItsOwnType(typeof(T)) }; }
    }

    // A converter that makes an object of the type whose descriptor holds it.
    public class MakesItsOwnType
    {
        private readonly Type type;

        public MakesItsOwnType(Type type) { this.type = type; }

        public object Convert(Type type, object reader, object context, object item) { return FormatterServices.GetUninitializedObject(this.type); }
    }

    // Composes Unicode forms, as the password preparation does.
    public class ComposedByPreparation
    {
        public string Query(string password) { return password.Normalize(NormalizationForm.FormKC); }
    }
}
