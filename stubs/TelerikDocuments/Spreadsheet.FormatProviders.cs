// Stands in for the workbook format providers of Telerik Document Processing (not in this
// repository): the provider base and registry, xlsx/xlsm through DocumentFormat.OpenXml, csv and
// txt as delimited text; pdf and xls have no engine here and refuse.
namespace Telerik.Windows.Documents.Licensing
{
    // No licence service exists in this build, so every export carries the unlicensed notice.
    internal static class LicensingMessages
    {
        public static string DocumentProcessingUnlicensedMessage
        {
            get { return "This file was produced by an unlicensed copy of the document processing library."; }
        }
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using Telerik.Windows.Documents.Spreadsheet.Model;

    public abstract class WorkbookFormatProviderBase : IWorkbookFormatProvider
    {
        public abstract string Name { get; }
        public abstract string FilesDescription { get; }
        public abstract IEnumerable<string> SupportedExtensions { get; }
        public abstract bool CanImport { get; }
        public abstract bool CanExport { get; }

        public Workbook Import(Stream input)
        {
            return this.Import(input, (TimeSpan?)null);
        }

        public Workbook Import(Stream input, TimeSpan? timeout)
        {
            if (!this.CanImport) throw new InvalidOperationException("Import is not supported.");
            using (CancellationTokenSource source = timeout.HasValue ? new CancellationTokenSource(timeout.Value) : new CancellationTokenSource())
            {
                return this.ImportOverride(input, source.Token);
            }
        }

        public void Export(Workbook workbook, Stream output)
        {
            this.Export(workbook, output, (TimeSpan?)null);
        }

        public void Export(Workbook workbook, Stream output, TimeSpan? timeout)
        {
            using (CancellationTokenSource source = timeout.HasValue ? new CancellationTokenSource(timeout.Value) : new CancellationTokenSource())
            {
                this.Export(workbook, output, source.Token);
            }
        }

        internal void Export(Workbook workbook, Stream output, CancellationToken cancellationToken)
        {
            if (!this.CanExport) throw new InvalidOperationException("Export is not supported.");
            this.ExportOverride(workbook, output, cancellationToken);
        }

        [Obsolete("This method is obsolete. Please use ImportOverride(Stream input, CancellationToken cancellationToken) instead.")]
        protected virtual Workbook ImportOverride(Stream input)
        {
            throw new NotSupportedException();
        }

        protected virtual Workbook ImportOverride(Stream input, CancellationToken cancellationToken)
        {
#pragma warning disable 618
            return this.ImportOverride(input);
#pragma warning restore 618
        }

        [Obsolete("This method is obsolete. Please use ExportOverride(Workbook workbook, Stream output, CancellationToken cancellationToken) instead.")]
        protected virtual void ExportOverride(Workbook workbook, Stream output)
        {
            throw new NotSupportedException();
        }

        protected virtual void ExportOverride(Workbook workbook, Stream output, CancellationToken cancellationToken)
        {
#pragma warning disable 618
            this.ExportOverride(workbook, output);
#pragma warning restore 618
        }
    }

    public static class WorkbookFormatProvidersManager
    {
        private static readonly List<IWorkbookFormatProvider> providers = new List<IWorkbookFormatProvider>();

        public static IEnumerable<IWorkbookFormatProvider> FormatProviders { get { return providers; } }

        public static void RegisterFormatProvider(IWorkbookFormatProvider provider)
        {
            providers.RemoveAll(p => p.Name == provider.Name);
            providers.Add(provider);
        }

        public static void UnregisterFormatProvider(IWorkbookFormatProvider provider)
        {
            providers.Remove(provider);
        }

        public static IWorkbookFormatProvider GetProviderByName(string providerName)
        {
            return providers.FirstOrDefault(p => p.Name == providerName);
        }

        public static IWorkbookFormatProvider GetProviderByExtension(string extension)
        {
            return providers.FirstOrDefault(p => p.SupportedExtensions.Any(e => string.Equals(e, extension, StringComparison.OrdinalIgnoreCase)));
        }
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading;
    using Telerik.Windows.Documents.Licensing;
    using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export;
    using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Import;
    using Telerik.Windows.Documents.Spreadsheet.Model;

    public class XlsxExportSettings
    {
    }

    public class XlsxFormatProvider : BinaryWorkbookFormatProviderBase
    {
        public override string Name { get { return "XlsxFormatProvider"; } }
        public override string FilesDescription { get { return "Excel Workbook"; } }
        public override IEnumerable<string> SupportedExtensions { get { return new[] { ".xlsx" }; } }
        public override bool CanImport { get { return true; } }
        public override bool CanExport { get { return true; } }

        protected override Workbook ImportOverride(Stream input, CancellationToken cancellationToken)
        {
            XlsxWorkbookImportContext context = new XlsxWorkbookImportContext(cancellationToken);
            new XlsxImporter().Import(input, context);
            return context.Workbook;
        }

        protected override void ExportOverride(Workbook workbook, Stream output, CancellationToken cancellationToken)
        {
            using (new LicenseCheck(workbook))
            {
                new XlsxExporter().Export(output, new XlsxWorkbookExportContext(workbook, cancellationToken), new XlsxExportSettings());
            }
        }
    }

    // While the scope is open an unlicensed workbook carries a sheet with the licence notice, so
    // the exported file shows it; the workbook is given back unchanged when the scope ends.
    internal sealed class LicenseCheck : IDisposable
    {
        private readonly Workbook workbook;
        private readonly Worksheet noticeSheet;

        public LicenseCheck(Workbook workbook)
        {
            this.workbook = workbook;
            string message = LicensingMessages.DocumentProcessingUnlicensedMessage;
            if (message != null)
            {
                this.noticeSheet = workbook.Worksheets.Add("Unlicensed" + Guid.NewGuid().ToString("N").Substring(0, 8));
                this.noticeSheet.Cells[0, 0].SetValue(new TextCellValue(message));
            }
        }

        public void Dispose()
        {
            if (this.noticeSheet != null) this.workbook.Worksheets.Remove(this.noticeSheet);
        }
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Packaging;
    using Telerik.Windows.Documents.Spreadsheet.Model;
    using Telerik.Windows.Documents.Spreadsheet.PropertySystem;
    using A = DocumentFormat.OpenXml.Drawing;
    using X = DocumentFormat.OpenXml.Spreadsheet;
    using Xdr = DocumentFormat.OpenXml.Drawing.Spreadsheet;

    public partial interface IXlsxWorkbookExportContext
    {
        Workbook Workbook { get; }

        bool IsMacroEnabledWorkbook { get; set; }

        CancellationToken CancellationToken { get; }

        Queue<string> ConditionalFormattingIds { get; }

        dynamic GetWorksheetContextFromWorksheetPart(params object[] args);
    }

    internal class XlsxWorkbookExportContext : IXlsxWorkbookExportContext
    {
        public XlsxWorkbookExportContext(Workbook workbook, CancellationToken cancellationToken)
        {
            this.Workbook = workbook;
            this.CancellationToken = cancellationToken;
        }

        public Workbook Workbook { get; private set; }

        public bool IsMacroEnabledWorkbook { get; set; }

        public CancellationToken CancellationToken { get; private set; }

        public Queue<string> ConditionalFormattingIds { get; } = new Queue<string>();

        // Conditional formatting extensions are written by the fragment's element model, which has
        // no worksheet contexts in this build.
        public dynamic GetWorksheetContextFromWorksheetPart(params object[] args) { return null; }
    }

    // Writes the workbook's sheets, cell values, number formats, merged cells, row heights,
    // column widths, outline levels, frozen panes, hyperlinks and pictures as an OpenXml package.
    internal class XlsxExporter
    {
        public void Export(Stream output, IXlsxWorkbookExportContext context, XlsxExportSettings settings)
        {
            SpreadsheetDocumentType type = context.IsMacroEnabledWorkbook ? SpreadsheetDocumentType.MacroEnabledWorkbook : SpreadsheetDocumentType.Workbook;
            using (MemoryStream buffer = new MemoryStream())
            {
                using (SpreadsheetDocument document = SpreadsheetDocument.Create(buffer, type))
                {
                    this.Write(document, context.Workbook, context.CancellationToken);
                }

                buffer.WriteTo(output);
            }
        }

        private void Write(SpreadsheetDocument document, Workbook workbook, CancellationToken cancellationToken)
        {
            WorkbookPart workbookPart = document.AddWorkbookPart();
            workbookPart.Workbook = new X.Workbook();
            X.Sheets sheets = workbookPart.Workbook.AppendChild(new X.Sheets());
            List<string> sharedStrings = new List<string>();
            Dictionary<string, int> sharedStringIndexes = new Dictionary<string, int>();
            List<string> formats = new List<string> { "General" };
            uint sheetId = 1;
            foreach (Worksheet worksheet in workbook.Worksheets)
            {
                cancellationToken.ThrowIfCancellationRequested();
                WorksheetPart worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                X.Worksheet sheet = new X.Worksheet();
                if (worksheet.ViewState.FrozenCellIndex != null && (worksheet.ViewState.FrozenCellIndex.RowIndex > 0 || worksheet.ViewState.FrozenCellIndex.ColumnIndex > 0))
                {
                    CellIndex frozen = worksheet.ViewState.FrozenCellIndex;
                    X.Pane pane = new X.Pane { TopLeftCell = Reference(frozen.RowIndex, frozen.ColumnIndex), State = X.PaneStateValues.Frozen };
                    if (frozen.ColumnIndex > 0) pane.HorizontalSplit = frozen.ColumnIndex;
                    if (frozen.RowIndex > 0) pane.VerticalSplit = frozen.RowIndex;
                    sheet.Append(new X.SheetViews(new X.SheetView(pane) { WorkbookViewId = 0 }));
                }

                if (worksheet.Columns.Sizes.Count > 0 || worksheet.Columns.OutlineLevels.Count > 0)
                {
                    X.Columns columns = new X.Columns();
                    foreach (int index in worksheet.Columns.Sizes.Keys.Union(worksheet.Columns.OutlineLevels.Keys).OrderBy(i => i))
                    {
                        ColumnWidth width = worksheet.Columns[index].GetWidth().Value;
                        X.Column column = new X.Column { Min = (uint)index + 1, Max = (uint)index + 1, Width = Math.Max(0, (width.Value - 5) / 7), CustomWidth = width.IsCustom };
                        int level = worksheet.Columns[index].GetOutlineLevel().Value;
                        if (level > 0) column.OutlineLevel = (byte)level;
                        columns.Append(column);
                    }

                    sheet.Append(columns);
                }

                X.SheetData sheetData = new X.SheetData();
                CellsPropertyBag bag = worksheet.Cells.PropertyBag;
                var values = bag.GetPropertyValueCollection(CellPropertyDefinitions.ValueProperty);
                var cellFormats = bag.GetPropertyValueCollection(CellPropertyDefinitions.FormatProperty);
                var cellIndexes = bag.GetDefinedIndexes(CellPropertyDefinitions.ValueProperty).Union(bag.GetDefinedIndexes(CellPropertyDefinitions.FormatProperty)).Select(WorksheetPropertyBagBase.ConvertLongToCellIndex);
                var rows = cellIndexes.GroupBy(c => c.RowIndex).ToDictionary(g => g.Key, g => g.OrderBy(c => c.ColumnIndex).ToList());
                foreach (int rowIndex in rows.Keys.Union(worksheet.Rows.Sizes.Keys).Union(worksheet.Rows.OutlineLevels.Keys).OrderBy(i => i))
                {
                    X.Row row = new X.Row { RowIndex = (uint)rowIndex + 1 };
                    RowHeight height;
                    if (worksheet.Rows.Sizes.TryGetValue(rowIndex, out height))
                    {
                        row.Height = height.Value * 72 / 96;
                        row.CustomHeight = height.IsCustom;
                        if (height.Value == 0) row.Hidden = true;
                    }

                    int outline;
                    if (worksheet.Rows.OutlineLevels.TryGetValue(rowIndex, out outline) && outline > 0) row.OutlineLevel = (byte)outline;
                    List<CellIndex> cells;
                    if (rows.TryGetValue(rowIndex, out cells))
                    {
                        foreach (CellIndex cellIndex in cells)
                        {
                            long index = WorksheetPropertyBagBase.ConvertCellIndexToLong(cellIndex.RowIndex, cellIndex.ColumnIndex);
                            X.Cell cell = new X.Cell { CellReference = Reference(cellIndex.RowIndex, cellIndex.ColumnIndex) };
                            string format = cellFormats.GetValue(index).FormatString;
                            if (format != "General")
                            {
                                if (!formats.Contains(format)) formats.Add(format);
                                cell.StyleIndex = (uint)formats.IndexOf(format);
                            }

                            ICellValue value = values.GetValue(index);
                            switch (value.ValueType)
                            {
                                case CellValueType.Number:
                                    cell.CellValue = new X.CellValue(value.RawValue);
                                    break;
                                case CellValueType.Boolean:
                                    cell.DataType = X.CellValues.Boolean;
                                    cell.CellValue = new X.CellValue(((BooleanCellValue)value).Value ? "1" : "0");
                                    break;
                                case CellValueType.Formula:
                                    cell.CellFormula = new X.CellFormula(value.RawValue.TrimStart('='));
                                    break;
                                case CellValueType.Empty:
                                    break;
                                default:
                                    int stringIndex;
                                    if (!sharedStringIndexes.TryGetValue(value.RawValue, out stringIndex))
                                    {
                                        stringIndex = sharedStrings.Count;
                                        sharedStrings.Add(value.RawValue);
                                        sharedStringIndexes[value.RawValue] = stringIndex;
                                    }

                                    cell.DataType = X.CellValues.SharedString;
                                    cell.CellValue = new X.CellValue(stringIndex.ToString());
                                    break;
                            }

                            row.Append(cell);
                        }
                    }

                    sheetData.Append(row);
                }

                sheet.Append(sheetData);
                if (worksheet.Cells.MergedCellRanges.Any())
                {
                    sheet.Append(new X.MergeCells(worksheet.Cells.MergedCellRanges.Select(r => new X.MergeCell { Reference = Reference(r) })));
                }

                if (worksheet.Hyperlinks.Any())
                {
                    X.Hyperlinks hyperlinks = new X.Hyperlinks();
                    foreach (SpreadsheetHyperlink link in worksheet.Hyperlinks)
                    {
                        HyperlinkRelationship relationship = worksheetPart.AddHyperlinkRelationship(new Uri(link.HyperlinkInfo.Address, UriKind.RelativeOrAbsolute), true);
                        hyperlinks.Append(new X.Hyperlink { Reference = Reference(link.Range), Id = relationship.Id, Tooltip = link.HyperlinkInfo.ScreenTip });
                    }

                    sheet.Append(hyperlinks);
                }

                if (worksheet.Images.Count > 0)
                {
                    DrawingsPart drawingsPart = worksheetPart.AddNewPart<DrawingsPart>();
                    drawingsPart.WorksheetDrawing = new Xdr.WorksheetDrawing();
                    uint pictureId = 1;
                    foreach (Telerik.Windows.Documents.Spreadsheet.Model.Shapes.FloatingImage image in worksheet.Images)
                    {
                        drawingsPart.WorksheetDrawing.Append(CreatePicture(drawingsPart, image, pictureId++));
                    }

                    sheet.Append(new X.Drawing { Id = worksheetPart.GetIdOfPart(drawingsPart) });
                }

                worksheetPart.Worksheet = sheet;
                sheets.Append(new X.Sheet { Id = workbookPart.GetIdOfPart(worksheetPart), SheetId = sheetId++, Name = worksheet.Name });
            }

            SharedStringTablePart stringsPart = workbookPart.AddNewPart<SharedStringTablePart>();
            stringsPart.SharedStringTable = new X.SharedStringTable(sharedStrings.Select(s => new X.SharedStringItem(new X.Text(s) { Space = SpaceProcessingModeValues.Preserve })));
            WorkbookStylesPart stylesPart = workbookPart.AddNewPart<WorkbookStylesPart>();
            stylesPart.Stylesheet = CreateStylesheet(formats);
        }

        // A picture anchored at its cell with its pixel offset and size (9525 EMU per pixel).
        private static Xdr.OneCellAnchor CreatePicture(DrawingsPart drawingsPart, Telerik.Windows.Documents.Spreadsheet.Model.Shapes.FloatingImage image, uint id)
        {
            string extension = image.ImageSource.Extension;
            ImagePart imagePart = drawingsPart.AddImagePart(extension == "jpg" || extension == "jpeg" ? ImagePartType.Jpeg : extension == "gif" ? ImagePartType.Gif : extension == "bmp" ? ImagePartType.Bmp : ImagePartType.Png);
            using (MemoryStream data = new MemoryStream(image.ImageSource.Data)) imagePart.FeedData(data);
            const long Emu = 9525;
            return new Xdr.OneCellAnchor(
                new Xdr.FromMarker(new Xdr.ColumnId(image.CellIndex.ColumnIndex.ToString()), new Xdr.ColumnOffset(((long)(image.OffsetX * Emu)).ToString()), new Xdr.RowId(image.CellIndex.RowIndex.ToString()), new Xdr.RowOffset(((long)(image.OffsetY * Emu)).ToString())),
                new Xdr.Extent { Cx = (long)(image.Width * Emu), Cy = (long)(image.Height * Emu) },
                new Xdr.Picture(
                    new Xdr.NonVisualPictureProperties(new Xdr.NonVisualDrawingProperties { Id = id, Name = "Picture " + id }, new Xdr.NonVisualPictureDrawingProperties()),
                    new Xdr.BlipFill(new A.Blip { Embed = drawingsPart.GetIdOfPart(imagePart) }, new A.Stretch(new A.FillRectangle())),
                    new Xdr.ShapeProperties(
                        new A.Transform2D(new A.Offset { X = 0, Y = 0 }, new A.Extents { Cx = (long)(image.Width * Emu), Cy = (long)(image.Height * Emu) }) { Rotation = (int)(image.RotationAngle * 60000) },
                        new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle })),
                new Xdr.ClientData());
        }

        // Cell format i of the list is cell style i; "@" is the built-in text format 49, the
        // others get custom format ids from 164 on.
        private static X.Stylesheet CreateStylesheet(List<string> formats)
        {
            X.NumberingFormats numberingFormats = new X.NumberingFormats();
            X.CellFormats cellFormats = new X.CellFormats();
            for (int i = 0; i < formats.Count; i++)
            {
                uint id = i == 0 ? 0u : formats[i] == "@" ? 49u : (uint)(163 + i);
                if (id >= 164) numberingFormats.Append(new X.NumberingFormat { NumberFormatId = id, FormatCode = formats[i] });
                cellFormats.Append(new X.CellFormat { NumberFormatId = id, FontId = 0, FillId = 0, BorderId = 0, FormatId = 0, ApplyNumberFormat = i > 0 });
            }

            X.Stylesheet stylesheet = new X.Stylesheet();
            if (numberingFormats.HasChildren) stylesheet.Append(numberingFormats);
            stylesheet.Append(
                new X.Fonts(new X.Font(new X.FontSize { Val = 11 }, new X.FontName { Val = "Calibri" })),
                new X.Fills(new X.Fill(new X.PatternFill { PatternType = X.PatternValues.None }), new X.Fill(new X.PatternFill { PatternType = X.PatternValues.Gray125 })),
                new X.Borders(new X.Border(new X.LeftBorder(), new X.RightBorder(), new X.TopBorder(), new X.BottomBorder(), new X.DiagonalBorder())),
                new X.CellStyleFormats(new X.CellFormat { NumberFormatId = 0, FontId = 0, FillId = 0, BorderId = 0 }),
                cellFormats,
                new X.CellStyles(new X.CellStyle { Name = "Normal", FormatId = 0, BuiltinId = 0 }));
            return stylesheet;
        }

        internal static string Reference(int rowIndex, int columnIndex)
        {
            string name = string.Empty;
            for (int c = columnIndex + 1; c > 0; c = (c - 1) / 26) name = (char)('A' + (c - 1) % 26) + name;
            return name + (rowIndex + 1);
        }

        private static string Reference(CellRange range)
        {
            return Reference(range.FromIndex.RowIndex, range.FromIndex.ColumnIndex) + ":" + Reference(range.ToIndex.RowIndex, range.ToIndex.ColumnIndex);
        }
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Import
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Threading;
    using DocumentFormat.OpenXml.Packaging;
    using Telerik.Windows.Documents.Spreadsheet.Model;
    using X = DocumentFormat.OpenXml.Spreadsheet;

    internal class XlsxWorkbookImportContext
    {
        public XlsxWorkbookImportContext(CancellationToken cancellationToken)
        {
            this.CancellationToken = cancellationToken;
            this.Workbook = new Workbook();
        }

        public Workbook Workbook { get; private set; }

        public CancellationToken CancellationToken { get; private set; }
    }

    // Reads sheets, values (shared, inline and plain strings, numbers, booleans, formulas), number
    // formats, merged cells, row heights and column widths back into a workbook.
    internal class XlsxImporter
    {
        private static readonly Dictionary<uint, string> BuiltInFormats = new Dictionary<uint, string> { { 1, "0" }, { 2, "0.00" }, { 3, "#,##0" }, { 4, "#,##0.00" }, { 9, "0%" }, { 10, "0.00%" }, { 14, "m/d/yyyy" }, { 22, "m/d/yyyy h:mm" }, { 49, "@" } };

        public void Import(Stream input, XlsxWorkbookImportContext context)
        {
            MemoryStream buffer = new MemoryStream();
            input.CopyTo(buffer);
            buffer.Position = 0;
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(buffer, false))
            {
                WorkbookPart workbookPart = document.WorkbookPart;
                List<string> strings = workbookPart.SharedStringTablePart == null ? new List<string>() : workbookPart.SharedStringTablePart.SharedStringTable.Elements<X.SharedStringItem>().Select(i => i.InnerText).ToList();
                List<string> styleFormats = ReadStyleFormats(workbookPart.WorkbookStylesPart);
                foreach (X.Sheet sheet in workbookPart.Workbook.Sheets.Elements<X.Sheet>())
                {
                    context.CancellationToken.ThrowIfCancellationRequested();
                    Worksheet worksheet = context.Workbook.Worksheets.Add(sheet.Name);
                    X.Worksheet xsheet = ((WorksheetPart)workbookPart.GetPartById(sheet.Id)).Worksheet;
                    foreach (X.Column column in xsheet.Descendants<X.Column>())
                    {
                        if (column.Width == null) continue;
                        for (uint i = column.Min; i <= column.Max; i++) worksheet.Columns[(int)i - 1].SetWidth(new ColumnWidth(column.Width.Value * 7 + 5, column.CustomWidth != null && column.CustomWidth.Value));
                    }

                    foreach (X.Row row in xsheet.Descendants<X.Row>())
                    {
                        if (row.Height != null) worksheet.Rows[(int)row.RowIndex.Value - 1].SetHeight(new RowHeight(row.Height.Value * 96 / 72, row.CustomHeight != null && row.CustomHeight.Value));
                        foreach (X.Cell cell in row.Elements<X.Cell>())
                        {
                            CellIndex index = ParseReference(cell.CellReference);
                            CellSelection selection = worksheet.Cells[index];
                            if (cell.StyleIndex != null && cell.StyleIndex.Value < styleFormats.Count && styleFormats[(int)cell.StyleIndex.Value] != "General")
                            {
                                selection.SetFormat(new CellValueFormat(styleFormats[(int)cell.StyleIndex.Value]));
                            }

                            string text = cell.CellValue != null ? cell.CellValue.Text : null;
                            X.CellValues type = cell.DataType != null ? cell.DataType.Value : X.CellValues.Number;
                            if (cell.CellFormula != null) selection.SetValue(new FormulaCellValue("=" + cell.CellFormula.Text));
                            else if (type == X.CellValues.SharedString) selection.SetValue(new TextCellValue(strings[int.Parse(text)]));
                            else if (type == X.CellValues.InlineString) selection.SetValue(new TextCellValue(cell.InlineString.InnerText));
                            else if (type == X.CellValues.Boolean) selection.SetValue(new BooleanCellValue(text == "1"));
                            else if (type == X.CellValues.String) selection.SetValue(new TextCellValue(text));
                            else if (text != null) selection.SetValue(new NumberCellValue(double.Parse(text, System.Globalization.CultureInfo.InvariantCulture)));
                        }
                    }

                    foreach (X.MergeCell merge in xsheet.Descendants<X.MergeCell>())
                    {
                        string[] parts = merge.Reference.Value.Split(':');
                        worksheet.Cells[new CellRange(ParseReference(parts[0]), ParseReference(parts[parts.Length - 1]))].Merge();
                    }
                }
            }
        }

        private static List<string> ReadStyleFormats(WorkbookStylesPart stylesPart)
        {
            List<string> result = new List<string>();
            if (stylesPart == null || stylesPart.Stylesheet.CellFormats == null) return result;
            Dictionary<uint, string> custom = stylesPart.Stylesheet.NumberingFormats == null ? new Dictionary<uint, string>() : stylesPart.Stylesheet.NumberingFormats.Elements<X.NumberingFormat>().ToDictionary(f => f.NumberFormatId.Value, f => f.FormatCode.Value);
            foreach (X.CellFormat format in stylesPart.Stylesheet.CellFormats.Elements<X.CellFormat>())
            {
                uint id = format.NumberFormatId != null ? format.NumberFormatId.Value : 0;
                string code;
                result.Add(custom.TryGetValue(id, out code) || BuiltInFormats.TryGetValue(id, out code) ? code : "General");
            }

            return result;
        }

        private static CellIndex ParseReference(string reference)
        {
            Match match = Regex.Match(reference, "^([A-Z]+)([0-9]+)$");
            int column = 0;
            foreach (char c in match.Groups[1].Value) column = column * 26 + (c - 'A' + 1);
            return new CellIndex(int.Parse(match.Groups[2].Value) - 1, column - 1);
        }
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.TextBased.Core
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    internal class CsvWriter
    {
        private readonly TextWriter writer;
        private readonly char delimiter;
        private readonly char quote;

        public CsvWriter(TextWriter writer, char delimiter, char quote)
        {
            this.writer = writer;
            this.delimiter = delimiter;
            this.quote = quote;
        }

        // A field holding the delimiter, the quote or a line break is quoted, with quotes doubled.
        public void WriteRecord(IEnumerable<string> record, bool isLastRecord)
        {
            this.writer.Write(string.Join(this.delimiter.ToString(), record.Select(this.Escape)));
            if (!isLastRecord) this.writer.Write("\r\n");
        }

        private string Escape(string field)
        {
            field = field ?? string.Empty;
            if (field.IndexOfAny(new[] { this.delimiter, this.quote, '\r', '\n' }) < 0) return field;
            string q = this.quote.ToString();
            return q + field.Replace(q, q + q) + q;
        }
    }

    internal static class CsvReader
    {
        public static List<List<string>> Read(TextReader reader, char delimiter, char quote)
        {
            List<List<string>> records = new List<List<string>>();
            List<string> record = new List<string>();
            System.Text.StringBuilder field = new System.Text.StringBuilder();
            bool quoted = false, any = false;
            int c;
            while ((c = reader.Read()) != -1)
            {
                char ch = (char)c;
                any = true;
                if (quoted)
                {
                    if (ch == quote)
                    {
                        if (reader.Peek() == quote) { field.Append(quote); reader.Read(); }
                        else quoted = false;
                    }
                    else field.Append(ch);
                }
                else if (ch == quote) quoted = true;
                else if (ch == delimiter) { record.Add(field.ToString()); field.Clear(); }
                else if (ch == '\r' || ch == '\n')
                {
                    if (ch == '\r' && reader.Peek() == '\n') reader.Read();
                    record.Add(field.ToString()); field.Clear();
                    records.Add(record); record = new List<string>(); any = false;
                }
                else field.Append(ch);
            }

            if (any) { record.Add(field.ToString()); records.Add(record); }
            return records;
        }
    }

    // The shared delimited-text provider: the active sheet's used range goes out one record per
    // row, after the licence notice record.
    public abstract class DelimitedTextFormatProviderBase : TextBasedWorkbookFormatProviderBase
    {
        internal abstract char Delimiter { get; }
        internal abstract char Quote { get; }
        internal abstract System.Text.Encoding Encoding { get; }

        public override bool CanImport { get { return true; } }
        public override bool CanExport { get { return true; } }

        protected override Model.Workbook ImportOverride(Stream input, System.Threading.CancellationToken cancellationToken)
        {
            Model.Workbook workbook = new Model.Workbook();
            Model.Worksheet worksheet = workbook.Worksheets.Add();
            List<List<string>> records = CsvReader.Read(new StreamReader(input, this.Encoding), this.Delimiter, this.Quote);
            for (int row = 0; row < records.Count; row++)
                for (int column = 0; column < records[row].Count; column++)
                    worksheet.Cells[row, column].SetValue(records[row][column]);
            return workbook;
        }

        protected override void ExportOverride(Model.Workbook workbook, Stream output, System.Threading.CancellationToken cancellationToken)
        {
            StreamWriter streamWriter = new StreamWriter(output, this.Encoding);
            CsvWriter writer = new CsvWriter(streamWriter, this.Delimiter, this.Quote);
            LicenseCheck.Validate(writer);
            Model.Worksheet worksheet = workbook.ActiveWorksheet;
            if (worksheet != null)
            {
                Model.CellRange range = worksheet.UsedCellRange;
                for (int row = range.FromIndex.RowIndex; row <= range.ToIndex.RowIndex; row++)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    List<string> record = new List<string>();
                    for (int column = range.FromIndex.ColumnIndex; column <= range.ToIndex.ColumnIndex; column++)
                    {
                        Model.CellSelection cell = worksheet.Cells[row, column];
                        record.Add(cell.GetValue().Value.GetValueAsString(cell.GetFormat().Value));
                    }

                    writer.WriteRecord(record, row == range.ToIndex.RowIndex);
                }
            }

            streamWriter.Flush();
        }
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.TextBased.Csv
{
    using System.Collections.Generic;
    using System.Text;
    using Telerik.Windows.Documents.Spreadsheet.FormatProviders.TextBased.Core;

    public class CsvSettings
    {
        public CsvSettings()
        {
            this.Delimiter = ',';
            this.Quote = '"';
            this.Encoding = new UTF8Encoding(true);
        }

        public char Delimiter { get; set; }
        public char Quote { get; set; }
        public bool HasHeaderRow { get; set; }
        public Encoding Encoding { get; set; }
    }

    public class CsvFormatProvider : DelimitedTextFormatProviderBase
    {
        public CsvFormatProvider()
        {
            this.Settings = new CsvSettings();
        }

        public CsvSettings Settings { get; set; }

        public override string Name { get { return "CsvFormatProvider"; } }
        public override string FilesDescription { get { return "CSV (Comma delimited)"; } }
        public override IEnumerable<string> SupportedExtensions { get { return new[] { ".csv" }; } }
        internal override char Delimiter { get { return this.Settings.Delimiter; } }
        internal override char Quote { get { return this.Settings.Quote; } }
        internal override Encoding Encoding { get { return this.Settings.Encoding; } }
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.TextBased.Txt
{
    using System.Collections.Generic;
    using System.Text;
    using Telerik.Windows.Documents.Spreadsheet.FormatProviders.TextBased.Core;

    public class TxtFormatProvider : DelimitedTextFormatProviderBase
    {
        public override string Name { get { return "TxtFormatProvider"; } }
        public override string FilesDescription { get { return "Text (Tab delimited)"; } }
        public override IEnumerable<string> SupportedExtensions { get { return new[] { ".txt" }; } }
        internal override char Delimiter { get { return '\t'; } }
        internal override char Quote { get { return '"'; } }
        internal override Encoding Encoding { get { return new UTF8Encoding(true); } }
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.Pdf
{
    using System.Collections.Generic;

    // Spreadsheet PDF export needs the fixed-document engine, which is not in this build.
    public class PdfFormatProvider : BinaryWorkbookFormatProviderBase
    {
        public override string Name { get { return "PdfFormatProvider"; } }
        public override string FilesDescription { get { return "PDF Document"; } }
        public override IEnumerable<string> SupportedExtensions { get { return new[] { ".pdf" }; } }
        public override bool CanImport { get { return false; } }
        public override bool CanExport { get { return false; } }
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.Xls
{
    using System.Collections.Generic;

    // The binary Excel 97-2003 format has no writer in this build.
    public class XlsFormatProvider : BinaryWorkbookFormatProviderBase
    {
        public override string Name { get { return "XlsFormatProvider"; } }
        public override string FilesDescription { get { return "Excel 97-2003 Workbook"; } }
        public override IEnumerable<string> SupportedExtensions { get { return new[] { ".xls" }; } }
        public override bool CanImport { get { return false; } }
        public override bool CanExport { get { return false; } }
    }
}
