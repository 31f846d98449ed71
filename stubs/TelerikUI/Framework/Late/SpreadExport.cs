// Stands in for the spread export parts of Telerik UI for WinForms that use the fragments' export enums or the
// Document Processing spreadsheet model, so they are compiled with the fragments library: the exported cell,
// the cell style info and the workbook-created event.
using System;
using System.Drawing;
using Telerik.WinControls.UI.Export;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.WinControls.Export
{
    /// <summary>A cell as the exporter writes it: its value and how to format it.</summary>
    public interface IGridViewSpreadExportCellInfo
    {
        object Value { get; }
        string ExportFormat { get; }
        DisplayFormatType ExportFormatType { get; }
    }

    /// <summary>The style given to the current cell selection.</summary>
    public partial class CellStyleInfo : ISpreadExportCellStyleInfo
    {
        public CellStyleInfo(CellSelection cellSelection, Worksheet worksheet)
        {
            this.CellSelection = cellSelection;
            this.Worksheet = worksheet;
        }

        public CellStyleInfo(CellSelection cellSelection, Color backColor, Color foreColor, FontFamily fontFamily, double fontSize, bool isBold,
            bool isItalic, bool underline, ContentAlignment textAlignment, bool textWrap, BorderBoxStyle borderBoxStyle, Color borderColor,
            Color borderTopColor, Color borderBottomColor, Color borderRightColor, Color borderLeftColor, System.Windows.Forms.Orientation textOrientation)
        {
            this.CellSelection = cellSelection;
            this.BackColor = backColor;
            this.ForeColor = foreColor;
            this.FontFamily = fontFamily;
            this.FontSize = fontSize;
            this.IsBold = isBold;
            this.IsItalic = isItalic;
            this.Underline = underline;
            this.TextAlignment = textAlignment;
            this.TextWrap = textWrap;
            this.BorderBoxStyle = borderBoxStyle;
            this.BorderColor = borderColor;
            this.BorderTopColor = borderTopColor;
            this.BorderBottomColor = borderBottomColor;
            this.BorderRightColor = borderRightColor;
            this.BorderLeftColor = borderLeftColor;
            this.TextOrientation = textOrientation;
        }

        public CellSelection CellSelection { get; private set; }
        public Worksheet Worksheet { get; private set; }
        public Color BackColor { get; private set; }
        public Color ForeColor { get; private set; }
        public FontFamily FontFamily { get; private set; }
        public double FontSize { get; private set; }
        public bool IsBold { get; private set; }
        public bool IsItalic { get; private set; }
        public bool Underline { get; private set; }
        public ContentAlignment TextAlignment { get; private set; }
        public bool TextWrap { get; private set; }
        public BorderBoxStyle BorderBoxStyle { get; private set; }
        public Color BorderColor { get; private set; }
        public Color BorderTopColor { get; private set; }
        public Color BorderBottomColor { get; private set; }
        public Color BorderRightColor { get; private set; }
        public Color BorderLeftColor { get; private set; }
        public System.Windows.Forms.Orientation TextOrientation { get; private set; }
    }

    public partial class WorkbookCreatedEventArgs : EventArgs
    {
        public WorkbookCreatedEventArgs(Workbook workbook) { this.Workbook = workbook; }
        public Workbook Workbook { get; private set; }
    }

    public delegate void WorkbookCreatedEventHandler(object sender, WorkbookCreatedEventArgs e);
}
