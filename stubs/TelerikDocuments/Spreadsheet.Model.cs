// Stands in for the spreadsheet model of Telerik Document Processing (not in this repository):
// a small working workbook that stores cell values and formats, rows, columns, merged ranges,
// hyperlinks and images, as the fragment's providers and the WinControls spread export call it.
namespace Telerik.Windows.Documents.Spreadsheet.Core.DataStructures
{
    public interface ICompressedList<T>
    {
        T GetValue(long index);

        void SetValue(long index, T value);
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.PropertySystem
{
    using System.Collections.Generic;
    using Telerik.Windows.Documents.Spreadsheet.Core.DataStructures;
    using Telerik.Windows.Documents.Spreadsheet.Model;

    public class CellPropertyDefinition<T> : IPropertyDefinition<T>
    {
        public CellPropertyDefinition(string name, T defaultValue)
        {
            this.Name = name;
            this.DefaultValue = defaultValue;
        }

        public string Name { get; private set; }
        public T DefaultValue { get; private set; }
        public bool UseSameValueAsPreviousOnInsert { get { return false; } }
        public bool AffectsLayout { get { return true; } }
        public StylePropertyGroup StylePropertyGroup { get { return default(StylePropertyGroup); } }
    }

    public static partial class CellPropertyDefinitions
    {
        public static readonly IPropertyDefinition<ICellValue> ValueProperty = new CellPropertyDefinition<ICellValue>("Value", EmptyCellValue.EmptyValue);
        public static readonly IPropertyDefinition<CellValueFormat> FormatProperty = new CellPropertyDefinition<CellValueFormat>("Format", CellValueFormat.GeneralFormat);
        public static readonly IPropertyDefinition<string> StyleNameProperty = new CellPropertyDefinition<string>("StyleName", "Normal");
    }

    internal class CompressedList<T> : ICompressedList<T>, System.ICloneable
    {
        private readonly Dictionary<long, T> values = new Dictionary<long, T>();
        private readonly T defaultValue;

        public CompressedList(T defaultValue)
        {
            this.defaultValue = defaultValue;
        }

        public IEnumerable<long> Indexes { get { return this.values.Keys; } }

        public T GetValue(long index)
        {
            T value;
            return this.values.TryGetValue(index, out value) ? value : this.defaultValue;
        }

        public void SetValue(long index, T value)
        {
            if (EqualityComparer<T>.Default.Equals(value, this.defaultValue)) this.values.Remove(index);
            else this.values[index] = value;
        }

        public object Clone()
        {
            CompressedList<T> copy = new CompressedList<T>(this.defaultValue);
            foreach (var pair in this.values) copy.values.Add(pair.Key, pair.Value);
            return copy;
        }
    }

    public partial class WorksheetPropertyBagBase
    {
        internal const long ColumnCount = 16384;

        public static long ConvertCellIndexToLong(int rowIndex, int columnIndex)
        {
            return rowIndex * ColumnCount + columnIndex;
        }

        internal static CellIndex ConvertLongToCellIndex(long index)
        {
            return new CellIndex((int)(index / ColumnCount), (int)(index % ColumnCount));
        }
    }

    public partial class CellsPropertyBag : WorksheetPropertyBagBase
    {
        private readonly Dictionary<IPropertyDefinition, object> collections = new Dictionary<IPropertyDefinition, object>();

        public ICompressedList<T> GetPropertyValueCollection<T>(IPropertyDefinition<T> property)
        {
            object list;
            if (!this.collections.TryGetValue(property, out list))
            {
                list = new CompressedList<T>(property.DefaultValue);
                this.collections[property] = list;
            }

            return (ICompressedList<T>)list;
        }

        internal IEnumerable<long> GetDefinedIndexes<T>(IPropertyDefinition<T> property)
        {
            return ((CompressedList<T>)this.GetPropertyValueCollection(property)).Indexes;
        }

        internal void CopyFrom(CellsPropertyBag other)
        {
            this.collections.Clear();
            foreach (var pair in other.collections)
            {
                this.collections[pair.Key] = ((System.ICloneable)pair.Value).Clone();
            }
        }
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.Formatting.FormatStrings
{
    public enum FormatStringType
    {
        General,
        Number,
        DateTime,
        Percentage,
        Text,
    }

    public class FormatStringInfo
    {
        internal FormatStringInfo(FormatStringType formatType)
        {
            this.FormatType = formatType;
        }

        public FormatStringType FormatType { get; private set; }
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.Utilities
{
    using System.Globalization;

    public static partial class SpreadsheetDefaultValues
    {
        public const int RowCount = 1048576;
        public const int ColumnCount = 16384;
        public const double MaxColumnWidth = 255 * 7 + 5;
        public const double DefaultRowHeight = 20;
        public const double DefaultColumnWidth = 65;
    }

    public static partial class UnitHelper
    {
        public static double PointToDip(double points)
        {
            return points * 96 / 72;
        }

        public static double DipToPoint(double dips)
        {
            return dips * 72 / 96;
        }
    }

    public partial class SpreadsheetCultureHelper
    {
        public SpreadsheetCultureHelper() : this(CultureInfo.CurrentCulture)
        {
        }

        public SpreadsheetCultureHelper(CultureInfo cultureInfo)
        {
            this.CultureInfo = cultureInfo;
        }

        public static SpreadsheetCultureHelper InvariantSpreadsheetCultureInfo { get; } = new SpreadsheetCultureHelper(CultureInfo.InvariantCulture);

        public CultureInfo CultureInfo { get; private set; }

        public string ListSeparator { get { return this.CultureInfo.TextInfo.ListSeparator; } }
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.Formatting
{
    using System;
    using System.Globalization;
    using Telerik.Windows.Documents.Spreadsheet.Utilities;

    public static partial class FormatHelper
    {
        public static SpreadsheetCultureHelper CultureHelper { get; set; } = new SpreadsheetCultureHelper(CultureInfo.CurrentCulture);

        public static double ConvertDateTimeToDouble(DateTime dateTime)
        {
            return dateTime.ToOADate();
        }
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.History
{
    public partial class WorkbookHistory
    {
        public bool IsEnabled { get; set; }
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Telerik.Windows.Documents.Spreadsheet.Formatting.FormatStrings;
    using Telerik.Windows.Documents.Spreadsheet.History;
    using Telerik.Windows.Documents.Spreadsheet.Model.Shapes;
    using Telerik.Windows.Documents.Spreadsheet.PropertySystem;

    public partial interface ICellValue
    {
        CellValueType ValueType { get; }

        CellValueType ResultValueType { get; }

        string GetResultValueAsString(CellValueFormat format);

        double? GetAsDoubleOrNull();

        string RawValue { get; }

        string GetValueAsString(CellValueFormat format);
    }

    public abstract partial class CellValueBase<T> : ICellValue
    {
        protected CellValueBase(T value)
        {
            this.Value = value;
        }

        public T Value { get; private set; }

        public abstract CellValueType ValueType { get; }

        public virtual string RawValue { get { return Convert.ToString(this.Value, CultureInfo.InvariantCulture); } }

        public virtual string GetValueAsString(CellValueFormat format)
        {
            return this.RawValue;
        }

        public virtual CellValueType ResultValueType { get { return this.ValueType; } }

        public virtual string GetResultValueAsString(CellValueFormat format)
        {
            return this.GetValueAsString(format);
        }

        public virtual double? GetAsDoubleOrNull()
        {
            return null;
        }

        public override bool Equals(object obj)
        {
            CellValueBase<T> other = obj as CellValueBase<T>;
            return other != null && other.ValueType == this.ValueType && EqualityComparer<T>.Default.Equals(other.Value, this.Value);
        }

        public override int GetHashCode()
        {
            return this.Value == null ? 0 : this.Value.GetHashCode();
        }
    }

    public partial class EmptyCellValue : CellValueBase<string>
    {
        public static readonly EmptyCellValue EmptyValue = new EmptyCellValue();

        private EmptyCellValue() : base(string.Empty) { }

        public override CellValueType ValueType { get { return CellValueType.Empty; } }
    }

    public partial class TextCellValue : CellValueBase<string>
    {
        public TextCellValue(string value) : base(value) { }

        public override CellValueType ValueType { get { return CellValueType.Text; } }
    }

    public partial class BooleanCellValue : CellValueBase<bool>
    {
        public BooleanCellValue(bool value) : base(value) { }

        public override CellValueType ValueType { get { return CellValueType.Boolean; } }

        public override string RawValue { get { return this.Value ? "TRUE" : "FALSE"; } }
    }

    public partial class NumberCellValue : CellValueBase<double>
    {
        public NumberCellValue(double value) : base(value) { }

        public override CellValueType ValueType { get { return CellValueType.Number; } }

        public override double? GetAsDoubleOrNull() { return this.Value; }

        public override string RawValue { get { return this.Value.ToString("R", CultureInfo.InvariantCulture); } }

        public override string GetValueAsString(CellValueFormat format)
        {
            return format == null ? this.RawValue : format.Format(this.Value);
        }
    }

    public partial class ErrorCellValue : CellValueBase<string>
    {
        public ErrorCellValue(string errorCode) : base(errorCode) { }

        public override CellValueType ValueType { get { return CellValueType.Error; } }
    }

    public partial class FormulaCellValue : CellValueBase<string>
    {
        public FormulaCellValue(string formula) : base(formula) { }

        public override CellValueType ValueType { get { return CellValueType.Formula; } }

    }

    public static partial class CellValueFactory
    {
        // The worksheet and culture do not change how a plain value is read here.
        public static ICellValue Create(string value, Worksheet worksheet, int rowIndex, int columnIndex, Utilities.SpreadsheetCultureHelper cultureHelper)
        {
            return Create(value);
        }

        public static TextCellValue CreateTextCellValue(string value)
        {
            return new TextCellValue(value);
        }

        // Plain text is read as a number, a boolean or a formula where it parses as one, the way
        // a typed-in value is taken.
        public static ICellValue Create(string value)
        {
            double number;
            bool boolean;
            if (string.IsNullOrEmpty(value)) return EmptyCellValue.EmptyValue;
            if (value.Length > 1 && value[0] == '=') return new FormulaCellValue(value);
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out number)) return new NumberCellValue(number);
            if (bool.TryParse(value, out boolean)) return new BooleanCellValue(boolean);
            return new TextCellValue(value);
        }
    }

    public partial class CellValueFormat
    {
        public static readonly CellValueFormat GeneralFormat = new CellValueFormat("General");

        public CellValueFormat(string formatString)
        {
            this.FormatString = formatString;
            this.FormatStringInfo = new FormatStringInfo(GetFormatType(formatString));
        }

        public string FormatString { get; private set; }

        public FormatStringInfo FormatStringInfo { get; private set; }

        internal static FormatStringType GetFormatType(string format)
        {
            if (string.IsNullOrEmpty(format) || format == "General") return FormatStringType.General;
            if (format == "@") return FormatStringType.Text;
            string code = System.Text.RegularExpressions.Regex.Replace(format, "\"[^\"]*\"|\\[[^\\]]*\\]|\\\\.", string.Empty);
            if (code.IndexOfAny(new[] { 'y', 'Y', 'd', 'D', 'h', 'H', 's', 'S' }) >= 0 || (code.IndexOfAny(new[] { 'm', 'M' }) >= 0 && code.IndexOfAny(new[] { '0', '#' }) < 0)) return FormatStringType.DateTime;
            if (code.Contains("%")) return FormatStringType.Percentage;
            return FormatStringType.Number;
        }

        internal string Format(double value)
        {
            switch (this.FormatStringInfo.FormatType)
            {
                case FormatStringType.DateTime:
                    return DateTime.FromOADate(value).ToString(ToDateTimePattern(this.FormatString), CultureInfo.CurrentCulture);
                case FormatStringType.General:
                case FormatStringType.Text:
                    return value.ToString(CultureInfo.CurrentCulture);
                default:
                    return value.ToString(this.FormatString, CultureInfo.CurrentCulture);
            }
        }

        // In a format code "m" is the month unless it follows an hour or precedes seconds, where
        // it is the minute; .NET writes the month as "M". Hours are 24-hour unless AM/PM is shown.
        private static string ToDateTimePattern(string format)
        {
            string code = format.Contains("AM/PM") ? format.Replace("AM/PM", "tt") : format.Replace('h', 'H');
            System.Text.StringBuilder pattern = new System.Text.StringBuilder();
            for (int i = 0; i < code.Length; i++)
            {
                if (code[i] != 'm')
                {
                    pattern.Append(code[i]);
                    continue;
                }

                int end = i;
                while (end < code.Length && code[end] == 'm') end++;
                string before = code.Substring(0, i).TrimEnd(' ', ':', '.', '/', '-');
                string after = code.Substring(end).TrimStart(' ', ':', '.', '/', '-');
                bool minutes = before.EndsWith("h", StringComparison.OrdinalIgnoreCase) || after.StartsWith("s", StringComparison.OrdinalIgnoreCase);
                pattern.Append(minutes ? 'm' : 'M', end - i);
                i = end - 1;
            }

            return pattern.ToString();
        }

        public override bool Equals(object obj)
        {
            CellValueFormat other = obj as CellValueFormat;
            return other != null && other.FormatString == this.FormatString;
        }

        public override int GetHashCode()
        {
            return (this.FormatString ?? string.Empty).GetHashCode();
        }
    }

    public partial class CellIndex
    {
        public CellIndex(int rowIndex, int columnIndex)
        {
            this.RowIndex = rowIndex;
            this.ColumnIndex = columnIndex;
        }

        public int RowIndex { get; private set; }

        public int ColumnIndex { get; private set; }

        public override bool Equals(object obj)
        {
            CellIndex other = obj as CellIndex;
            return other != null && other.RowIndex == this.RowIndex && other.ColumnIndex == this.ColumnIndex;
        }

        public override int GetHashCode()
        {
            return this.RowIndex * 16384 + this.ColumnIndex;
        }
    }

    public partial class CellRange
    {
        public CellRange(CellIndex fromIndex, CellIndex toIndex)
        {
            this.FromIndex = new CellIndex(Math.Min(fromIndex.RowIndex, toIndex.RowIndex), Math.Min(fromIndex.ColumnIndex, toIndex.ColumnIndex));
            this.ToIndex = new CellIndex(Math.Max(fromIndex.RowIndex, toIndex.RowIndex), Math.Max(fromIndex.ColumnIndex, toIndex.ColumnIndex));
        }

        public CellRange(int fromRowIndex, int fromColumnIndex, int toRowIndex, int toColumnIndex)
            : this(new CellIndex(fromRowIndex, fromColumnIndex), new CellIndex(toRowIndex, toColumnIndex))
        {
        }

        public CellIndex FromIndex { get; private set; }

        public CellIndex ToIndex { get; private set; }

        public int RowCount { get { return this.ToIndex.RowIndex - this.FromIndex.RowIndex + 1; } }

        public int ColumnCount { get { return this.ToIndex.ColumnIndex - this.FromIndex.ColumnIndex + 1; } }

        public bool Contains(CellIndex index)
        {
            return index.RowIndex >= this.FromIndex.RowIndex && index.RowIndex <= this.ToIndex.RowIndex && index.ColumnIndex >= this.FromIndex.ColumnIndex && index.ColumnIndex <= this.ToIndex.ColumnIndex;
        }

        public CellRange Intersect(CellRange other)
        {
            if (!this.IntersectsWith(other)) return null;
            return new CellRange(Math.Max(this.FromIndex.RowIndex, other.FromIndex.RowIndex), Math.Max(this.FromIndex.ColumnIndex, other.FromIndex.ColumnIndex), Math.Min(this.ToIndex.RowIndex, other.ToIndex.RowIndex), Math.Min(this.ToIndex.ColumnIndex, other.ToIndex.ColumnIndex));
        }

        public bool IntersectsWith(CellRange other)
        {
            return other.FromIndex.RowIndex <= this.ToIndex.RowIndex && other.ToIndex.RowIndex >= this.FromIndex.RowIndex && other.FromIndex.ColumnIndex <= this.ToIndex.ColumnIndex && other.ToIndex.ColumnIndex >= this.FromIndex.ColumnIndex;
        }

        public override bool Equals(object obj)
        {
            CellRange other = obj as CellRange;
            return other != null && other.FromIndex.Equals(this.FromIndex) && other.ToIndex.Equals(this.ToIndex);
        }

        public override int GetHashCode()
        {
            return this.FromIndex.GetHashCode() ^ (this.ToIndex.GetHashCode() << 7);
        }
    }

    public partial class RangePropertyValue<T>
    {
        public RangePropertyValue(bool isIndeterminate, T value)
        {
            this.IsIndeterminate = isIndeterminate;
            this.Value = value;
        }

        public bool IsIndeterminate { get; private set; }

        public T Value { get; private set; }
    }

    public partial class RowHeight
    {
        public RowHeight(double value, bool isCustom)
        {
            this.Value = value;
            this.IsCustom = isCustom;
        }

        public double Value { get; private set; }

        public bool IsCustom { get; private set; }
    }

    public partial class ColumnWidth
    {
        public ColumnWidth(double value, bool isCustom)
        {
            this.Value = value;
            this.IsCustom = isCustom;
        }

        public double Value { get; private set; }

        public bool IsCustom { get; private set; }
    }

    public partial class HyperlinkInfo
    {
        public string Address { get; private set; }

        public string ScreenTip { get; private set; }

        public static HyperlinkInfo CreateHyperlink(string address, string screenTip)
        {
            return new HyperlinkInfo { Address = address, ScreenTip = screenTip };
        }

        public static HyperlinkInfo CreateMailtoHyperlink(string emailAddress)
        {
            return new HyperlinkInfo { Address = "mailto:" + emailAddress };
        }
    }

    public partial class SpreadsheetHyperlink
    {
        public SpreadsheetHyperlink(CellRange range, HyperlinkInfo hyperlinkInfo)
        {
            this.Range = range;
            this.HyperlinkInfo = hyperlinkInfo;
        }

        public CellRange Range { get; private set; }

        public HyperlinkInfo HyperlinkInfo { get; private set; }
    }

    public partial class HyperlinkCollection : IEnumerable<SpreadsheetHyperlink>
    {
        private readonly List<SpreadsheetHyperlink> items = new List<SpreadsheetHyperlink>();

        public SpreadsheetHyperlink Add(CellRange cellRange, HyperlinkInfo hyperlinkInfo)
        {
            SpreadsheetHyperlink hyperlink = new SpreadsheetHyperlink(cellRange, hyperlinkInfo);
            this.items.Add(hyperlink);
            return hyperlink;
        }

        public IEnumerator<SpreadsheetHyperlink> GetEnumerator() { return this.items.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
    }

    public partial class CellStyle
    {
        internal CellStyle(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }
    }

    public partial class CellStyleCollection : IEnumerable<CellStyle>
    {
        private readonly List<CellStyle> styles = new List<CellStyle> { new CellStyle("Normal"), new CellStyle("Hyperlink") };

        public CellStyle this[string styleName] { get { return this.styles.FirstOrDefault(s => s.Name == styleName); } }

        public IEnumerator<CellStyle> GetEnumerator() { return this.styles.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
    }

    public partial class CellReferenceRangeExpressionCache
    {
        public bool IsEnabled { get; set; }
    }

    public partial class Workbook
    {
        public Workbook()
        {
            this.Worksheets = new WorksheetCollection(this);
            this.History = new WorkbookHistory { IsEnabled = true };
            this.Styles = new CellStyleCollection();
            this.CellReferenceRangeExpressionCache = new CellReferenceRangeExpressionCache();
        }

        public WorksheetCollection Worksheets { get; private set; }

        public WorkbookHistory History { get; private set; }

        public CellStyleCollection Styles { get; private set; }

        public CellReferenceRangeExpressionCache CellReferenceRangeExpressionCache { get; private set; }

        public Worksheet ActiveWorksheet
        {
            get { return this.activeWorksheet ?? this.Worksheets.FirstOrDefault(); }
            set { this.activeWorksheet = value; }
        }

        private Worksheet activeWorksheet;
    }

    public partial class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly List<Worksheet> sheets = new List<Worksheet>();
        private readonly Workbook workbook;

        internal WorksheetCollection(Workbook workbook)
        {
            this.workbook = workbook;
        }

        public int Count { get { return this.sheets.Count; } }

        public Worksheet this[int index] { get { return this.sheets[index]; } }

        public Worksheet this[string name] { get { return this.sheets.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)); } }

        // A new sheet takes the first free name of the form SheetN.
        public Worksheet Add()
        {
            int number = 1;
            while (this[string.Format("Sheet{0}", number)] != null) number++;
            return this.Add(string.Format("Sheet{0}", number));
        }

        public Worksheet Add(string name)
        {
            if (this[name] != null) throw new InvalidOperationException("Sheet with the same name already exists.");
            Worksheet sheet = new Worksheet(this.workbook, name);
            this.sheets.Add(sheet);
            return sheet;
        }

        public bool Remove(Worksheet worksheet)
        {
            if (this.workbook.ActiveWorksheet == worksheet) this.workbook.ActiveWorksheet = null;
            return this.sheets.Remove(worksheet);
        }

        public int IndexOf(string name)
        {
            return this.sheets.FindIndex(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public int IndexOf(Worksheet worksheet)
        {
            return this.sheets.IndexOf(worksheet);
        }

        public IEnumerator<Worksheet> GetEnumerator() { return this.sheets.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
    }

    public partial class WorksheetViewState
    {
        public CellIndex FrozenCellIndex { get; private set; }

        public void FreezePanes(int frozenRowsCount, int frozenColumnsCount)
        {
            this.FrozenCellIndex = new CellIndex(frozenRowsCount, frozenColumnsCount);
        }
    }

    public partial class Worksheet
    {
        internal Worksheet(Workbook workbook, string name)
        {
            this.Workbook = workbook;
            this.Name = name;
            this.Cells = new Cells(this);
            this.Rows = new RowCollection(this);
            this.Columns = new ColumnCollection(this);
            this.Images = new ShapeCollection<FloatingImage>();
            this.Hyperlinks = new HyperlinkCollection();
            this.ViewState = new WorksheetViewState();
        }

        public Workbook Workbook { get; private set; }

        public string Name { get; set; }

        public Cells Cells { get; private set; }

        public RowCollection Rows { get; private set; }

        public ColumnCollection Columns { get; private set; }

        public ShapeCollection<FloatingImage> Images { get; private set; }

        public HyperlinkCollection Hyperlinks { get; private set; }

        public WorksheetViewState ViewState { get; private set; }

        // The range from A1 to the last row and column that hold a value or a format.
        public CellRange UsedCellRange
        {
            get
            {
                int lastRow = 0, lastColumn = 0;
                foreach (long index in this.Cells.PropertyBag.GetDefinedIndexes(CellPropertyDefinitions.ValueProperty).Concat(this.Cells.PropertyBag.GetDefinedIndexes(CellPropertyDefinitions.FormatProperty)))
                {
                    CellIndex cell = WorksheetPropertyBagBase.ConvertLongToCellIndex(index);
                    lastRow = Math.Max(lastRow, cell.RowIndex);
                    lastColumn = Math.Max(lastColumn, cell.ColumnIndex);
                }

                return new CellRange(0, 0, lastRow, lastColumn);
            }
        }

        public void CopyFrom(Worksheet worksheet)
        {
            this.Cells.CopyFrom(worksheet.Cells);
            this.Rows.CopyFrom(worksheet.Rows);
            this.Columns.CopyFrom(worksheet.Columns);
            this.Images.Clear();
            this.Images.AddRange(worksheet.Images);
        }
    }

    public partial class Cells
    {
        private readonly List<CellRange> mergedRanges = new List<CellRange>();

        internal Cells(Worksheet worksheet)
        {
            this.Worksheet = worksheet;
            this.PropertyBag = new CellsPropertyBag();
        }

        public Worksheet Worksheet { get; private set; }

        public CellsPropertyBag PropertyBag { get; private set; }

        internal IEnumerable<CellRange> MergedCellRanges { get { return this.mergedRanges; } }

        public CellSelection this[int rowIndex, int columnIndex] { get { return this[new CellIndex(rowIndex, columnIndex)]; } }

        public CellSelection this[int fromRowIndex, int fromColumnIndex, int toRowIndex, int toColumnIndex] { get { return this[new CellRange(fromRowIndex, fromColumnIndex, toRowIndex, toColumnIndex)]; } }

        public CellSelection this[CellIndex cellIndex] { get { return this[new CellRange(cellIndex, cellIndex)]; } }

        public CellSelection this[CellRange cellRange] { get { return new CellSelection(this.Worksheet, new[] { cellRange }); } }

        public bool GetIsMerged(CellIndex cellIndex)
        {
            return this.mergedRanges.Any(r => r.Contains(cellIndex));
        }

        internal void Merge(CellRange range)
        {
            if (range.RowCount == 1 && range.ColumnCount == 1) return;
            this.mergedRanges.RemoveAll(r => r.IntersectsWith(range));
            this.mergedRanges.Add(range);
        }

        internal void CopyFrom(Cells cells)
        {
            this.PropertyBag.CopyFrom(cells.PropertyBag);
            this.mergedRanges.Clear();
            this.mergedRanges.AddRange(cells.mergedRanges);
        }
    }

    public partial class CellSelection
    {
        internal CellSelection(Worksheet worksheet, IEnumerable<CellRange> cellRanges)
        {
            this.Worksheet = worksheet;
            this.CellRanges = cellRanges.ToList();
        }

        public Worksheet Worksheet { get; private set; }

        public IEnumerable<CellRange> CellRanges { get; private set; }

        public void SetValue(ICellValue value)
        {
            this.SetProperty(CellPropertyDefinitions.ValueProperty, value ?? EmptyCellValue.EmptyValue);
        }

        public void SetValue(string value)
        {
            this.SetValue(CellValueFactory.Create(value));
        }

        public void SetValue(double value)
        {
            this.SetValue(new NumberCellValue(value));
        }

        public void SetValue(bool value)
        {
            this.SetValue(new BooleanCellValue(value));
        }

        // A date is stored as its OLE Automation number; a cell still in the General format gets
        // the culture's short date format so that it reads as a date.
        public void SetValue(DateTime value)
        {
            this.SetValue(new NumberCellValue(value.ToOADate()));
            if (this.GetFormat().Value.FormatStringInfo.FormatType == FormatStringType.General)
            {
                this.SetFormat(new CellValueFormat(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern));
            }
        }

        public RangePropertyValue<ICellValue> GetValue()
        {
            return this.GetProperty(CellPropertyDefinitions.ValueProperty);
        }

        public void ClearValue()
        {
            this.SetValue(EmptyCellValue.EmptyValue);
        }

        public void SetFormat(CellValueFormat format)
        {
            this.SetProperty(CellPropertyDefinitions.FormatProperty, format ?? CellValueFormat.GeneralFormat);
        }

        public RangePropertyValue<CellValueFormat> GetFormat()
        {
            return this.GetProperty(CellPropertyDefinitions.FormatProperty);
        }

        public void SetStyleName(string styleName)
        {
            this.SetProperty(CellPropertyDefinitions.StyleNameProperty, styleName);
        }

        public RangePropertyValue<string> GetStyleName()
        {
            return this.GetProperty(CellPropertyDefinitions.StyleNameProperty);
        }

        public bool Merge()
        {
            foreach (CellRange range in this.CellRanges) this.Worksheet.Cells.Merge(range);
            return true;
        }

        private IEnumerable<long> Indexes()
        {
            foreach (CellRange range in this.CellRanges)
                for (int row = range.FromIndex.RowIndex; row <= range.ToIndex.RowIndex; row++)
                    for (int column = range.FromIndex.ColumnIndex; column <= range.ToIndex.ColumnIndex; column++)
                        yield return WorksheetPropertyBagBase.ConvertCellIndexToLong(row, column);
        }

        private void SetProperty<T>(IPropertyDefinition<T> property, T value)
        {
            var values = this.Worksheet.Cells.PropertyBag.GetPropertyValueCollection(property);
            foreach (long index in this.Indexes()) values.SetValue(index, value);
        }

        private RangePropertyValue<T> GetProperty<T>(IPropertyDefinition<T> property)
        {
            var values = this.Worksheet.Cells.PropertyBag.GetPropertyValueCollection(property);
            T first = values.GetValue(this.Indexes().First());
            bool indeterminate = this.Indexes().Any(i => !EqualityComparer<T>.Default.Equals(values.GetValue(i), first));
            return new RangePropertyValue<T>(indeterminate, indeterminate ? default(T) : first);
        }
    }

    public abstract partial class RowColumnCollectionBase<T>
    {
        internal readonly Dictionary<int, T> Sizes = new Dictionary<int, T>();
        internal readonly Dictionary<int, int> OutlineLevels = new Dictionary<int, int>();

        protected RowColumnCollectionBase(Worksheet worksheet)
        {
            this.Worksheet = worksheet;
        }

        public Worksheet Worksheet { get; private set; }

        internal void CopyFrom(RowColumnCollectionBase<T> other)
        {
            this.Sizes.Clear();
            this.OutlineLevels.Clear();
            foreach (var pair in other.Sizes) this.Sizes[pair.Key] = pair.Value;
            foreach (var pair in other.OutlineLevels) this.OutlineLevels[pair.Key] = pair.Value;
        }
    }

    public partial class RowCollection : RowColumnCollectionBase<RowHeight>
    {
        internal RowCollection(Worksheet worksheet) : base(worksheet) { }

        public RowSelection this[int index] { get { return new RowSelection(this, index, index); } }

        public RowSelection this[int fromIndex, int toIndex] { get { return new RowSelection(this, fromIndex, toIndex); } }
    }

    public partial class ColumnCollection : RowColumnCollectionBase<ColumnWidth>
    {
        internal ColumnCollection(Worksheet worksheet) : base(worksheet) { }

        public ColumnSelection this[int index] { get { return new ColumnSelection(this, index, index); } }

        public ColumnSelection this[int fromIndex, int toIndex] { get { return new ColumnSelection(this, fromIndex, toIndex); } }
    }

    public abstract partial class RowColumnSelectionBase<T>
    {
        private readonly RowColumnCollectionBase<T> owner;
        private readonly int fromIndex;
        private readonly int toIndex;
        private readonly T defaultSize;

        internal RowColumnSelectionBase(RowColumnCollectionBase<T> owner, int fromIndex, int toIndex, T defaultSize)
        {
            this.owner = owner;
            this.fromIndex = fromIndex;
            this.toIndex = toIndex;
            this.defaultSize = defaultSize;
        }

        protected void SetSize(T size)
        {
            for (int i = this.fromIndex; i <= this.toIndex; i++) this.owner.Sizes[i] = size;
        }

        protected RangePropertyValue<T> GetSize()
        {
            T size;
            return new RangePropertyValue<T>(false, this.owner.Sizes.TryGetValue(this.fromIndex, out size) ? size : this.defaultSize);
        }

        public void SetOutlineLevel(int value)
        {
            for (int i = this.fromIndex; i <= this.toIndex; i++) this.owner.OutlineLevels[i] = value;
        }

        public RangePropertyValue<int> GetOutlineLevel()
        {
            int level;
            return new RangePropertyValue<int>(false, this.owner.OutlineLevels.TryGetValue(this.fromIndex, out level) ? level : 0);
        }
    }

    public partial class RowSelection : RowColumnSelectionBase<RowHeight>
    {
        internal RowSelection(RowCollection rows, int fromIndex, int toIndex) : base(rows, fromIndex, toIndex, new RowHeight(Utilities.SpreadsheetDefaultValues.DefaultRowHeight, false)) { }

        public void SetHeight(RowHeight value) { this.SetSize(value); }

        public RangePropertyValue<RowHeight> GetHeight() { return this.GetSize(); }
    }

    public partial class ColumnSelection : RowColumnSelectionBase<ColumnWidth>
    {
        internal ColumnSelection(ColumnCollection columns, int fromIndex, int toIndex) : base(columns, fromIndex, toIndex, new ColumnWidth(Utilities.SpreadsheetDefaultValues.DefaultColumnWidth, false)) { }

        public void SetWidth(ColumnWidth value) { this.SetSize(value); }

        public RangePropertyValue<ColumnWidth> GetWidth() { return this.GetSize(); }
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.Model.Shapes
{
    using System.Collections.Generic;
    using Telerik.Windows.Documents.Spreadsheet.Model;

    public partial class FloatingImage
    {
        public FloatingImage(Worksheet worksheet, CellIndex cellIndex, double offsetX, double offsetY)
        {
            this.Worksheet = worksheet;
            this.CellIndex = cellIndex;
            this.OffsetX = offsetX;
            this.OffsetY = offsetY;
        }

        public Worksheet Worksheet { get; private set; }
        public CellIndex CellIndex { get; private set; }
        public double OffsetX { get; private set; }
        public double OffsetY { get; private set; }
        public Telerik.Windows.Documents.Media.ImageSource ImageSource { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double RotationAngle { get; set; }
    }

    public partial class ShapeCollection<T> : List<T>
    {
    }
}
