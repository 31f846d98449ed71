/*
 * Describes exported grid rows and writes each one into a spreadsheet worksheet. The abstract base
 * holds a row's column indent, hidden flag and hierarchy level, and turns raw cell values into
 * typed cell values. A data row writes its cells left to right from the indent column, placing
 * images as floating pictures and sending all other values through the base conversion. A group
 * row merges a horizontal range and writes its caption there as text. Callers build a row info and
 * then call AddToWorksheet with a Worksheet and the target row index.
 */
namespace Telerik.WinControls.Export
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using Telerik.WinControls.UI.Export;
    using Telerik.Windows.Documents.Spreadsheet.FormatProviders.TextBased.Txt;
    using Telerik.Windows.Documents.Spreadsheet.Model;
    using Telerik.Windows.Documents.Spreadsheet.Model.Shapes;

    internal abstract class GridViewSpreadExportRowInfo : IGridViewSpreadExportRowInfo, IGridViewSpreadExportRowInfoBase
    {
        /// <summary>
        /// Column offset of the row's first cell; cell i of a data row lands in column indentCells
        /// + i.
        /// </summary>
        private int indentCells;
        private bool exportAsHidden;

        private int hierarchyLevel;

        public GridViewSpreadExportRowInfo(int indent, bool exportAsHidden, int hierarchyLevel)
        {
            this.indentCells = indent;
            this.exportAsHidden = exportAsHidden;
            this.hierarchyLevel = hierarchyLevel;
        }

        public int IndentCells
        {
            get
            {
                return this.indentCells;
            }
            set
            {
                this.indentCells = value;
            }
        }

        public bool ExportAsHidden
        {
            get
            {
                return this.exportAsHidden;
            }
            set
            {
                this.exportAsHidden = value;
            }
        }

        public int HierarchyLevel
        {
            get
            {
                return this.hierarchyLevel;
            }

            set
            {
                this.hierarchyLevel = value;
            }
        }

        /// <summary>
        /// Writes value into cellSelection according to dataType. Number, DateTime and Boolean each
        /// return inside the switch, so a value that fails to parse leaves the cell unwritten,
        /// though a format set earlier stays. String and Other fall through to the text path at the
        /// end.
        /// </summary>
        public void SetCellSelectionValue(CellSelection cellSelection, DataType dataType, object value, bool isCellFormatted = false)
        {
            switch (dataType)
            {
                case DataType.String:
                    break;
                // Parsing uses the current culture, because Convert.ToString and double.TryParse
                // are called without a provider; under a comma-decimal culture, "3.5" may not
                // parse as 3.5.
                case DataType.Number:
                    double val;
                    if (double.TryParse(Convert.ToString(value), out val))
                    {
                        cellSelection.SetValue(val);
                        return;
                    }
                    return;
                case DataType.DateTime:
                    DateTime dateTime = DateTime.MinValue;
                    bool isValueDateTimeType = value is DateTime;
                    if (isValueDateTimeType)
                    {
                        dateTime = (DateTime)value;
                    }

                    // A DateTime value is used as is; any other value is converted to an
                    // invariant-culture string and parsed.
                    if (isValueDateTimeType || DateTime.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), out dateTime))
                    {
                        // Dates before year 1900 are written as their invariant-culture text
                        // rather than as a date value; for example, a value in 1850 ends up as a
                        // string cell.
                        if (dateTime.Year < 1900)
                        {
                            cellSelection.SetValue(Convert.ToString(value, CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            cellSelection.SetValue(dateTime);
                        }
                        return;
                    }
                    return;
                case DataType.Boolean:
                    bool valB;
                    if (bool.TryParse(Convert.ToString(value), out valB))
                    {
                        cellSelection.SetValue(valB);
                        return;
                    }
                    return;
            }

            // Only String and Other reach here; a null selection or null value writes nothing.
            // When formatted, the plain string is passed so the library may interpret it under the
            // cell format. Otherwise a text cell value is forced, so "007" stays "007" instead of
            // becoming 7.
            if (cellSelection != null && value != null)
            {
                if (isCellFormatted)
                {
                    cellSelection.SetValue(value.ToString());
                }
                else
                {
                    cellSelection.SetValue(CellValueFactory.CreateTextCellValue(value.ToString()));
                }
            }
        }

        /// <summary>
        /// Maps the cell's display format type onto a DataType. Unlisted types use the text path,
        /// which is marked as formatted only when ExportFormat is non-empty.
        /// </summary>
        internal void SetValueForCellSelection(CellSelection cellSelection, IGridViewSpreadExportCellInfo cellInfo)
        {
            switch (cellInfo.ExportFormatType)
            {
                case DisplayFormatType.None:
                case DisplayFormatType.Text:
                    this.SetCellSelectionValue(cellSelection, DataType.String, cellInfo.Value);
                    break;
                case DisplayFormatType.Fixed:
                case DisplayFormatType.Standard:
                case DisplayFormatType.Percent:
                case DisplayFormatType.Scientific:
                case DisplayFormatType.Currency:
                    this.SetCellSelectionValue(cellSelection, DataType.Number, cellInfo.Value);
                    break;
                case DisplayFormatType.GeneralDate:
                case DisplayFormatType.ShortDate:
                case DisplayFormatType.MediumDate:
                case DisplayFormatType.LongDate:
                case DisplayFormatType.ShortDateTime:
                case DisplayFormatType.LongDateTime:
                case DisplayFormatType.LongTime:
                case DisplayFormatType.MediumTime:
                case DisplayFormatType.ShortTime:
                    this.SetCellSelectionValue(cellSelection, DataType.DateTime, cellInfo.Value);
                    break;
                default:
                    this.SetCellSelectionValue(cellSelection, DataType.Other, cellInfo.Value, !string.IsNullOrEmpty(cellInfo.ExportFormat));
                    break;
            }
        }

        public abstract void AddToWorksheet(object sheet, int rowIndex);
    }

    internal class GridViewSpreadExportDataRowInfo : GridViewSpreadExportRowInfo
    {
        private List<IGridViewSpreadExportCellInfo> cellInfos;
        /// <summary>
        /// Pixel offset applied on both axes from the top-left corner of the anchor cell when
        /// placing images.
        /// </summary>
        private int imageOffset = 2;

        public GridViewSpreadExportDataRowInfo(int indent, List<IGridViewSpreadExportCellInfo> cellInfos, bool exportAsHidden, int hierarchyLevel)
            : base(indent, exportAsHidden, hierarchyLevel)
        {
            this.cellInfos = cellInfos;
        }

        public List<IGridViewSpreadExportCellInfo> CellInfos
        {
            get
            {
                return this.cellInfos;
            }
            set
            {
                this.cellInfos = value;
            }
        }

        /// <summary>
        /// sheet must be a Worksheet. Each cell gets its ExportFormat first, then either a floating
        /// image or a converted value.
        /// </summary>
        public override void AddToWorksheet(object sheet, int rowIndex)
        {
            Worksheet worksheet = sheet as Worksheet;
            for (int i = 0; i < this.CellInfos.Count; i++)
            {
                IGridViewSpreadExportCellInfo cellInfo = this.CellInfos[i];

                CellSelection cell = worksheet.Cells[rowIndex, this.IndentCells + i];

                if (cellInfo.ExportFormat != null)
                {
                    cell.SetFormat(new CellValueFormat(cellInfo.ExportFormat));
                }

                Image image = cellInfo.Value as Image;
                byte[] imageBytes = cellInfo.Value as byte[];

                // Byte-array values are decoded into an Image so they can be placed as pictures
                // like Image values.
                if (image == null && imageBytes != null)
                {
                    image = ImageHelper.GetImageFromBytes(imageBytes);
                }

                if (image != null)
                {
                    // The image is re-encoded to bytes and added with a "png" extension, sized to
                    // its own pixel width and height, with no rotation.
                    ImageConverter converter = new ImageConverter();
                    imageBytes = (byte[])converter.ConvertTo(image, typeof(byte[]));
                    CreateFloatingImage(
                        worksheet,
                        rowIndex,
                        this.IndentCells + i,
                        this.imageOffset,
                        this.imageOffset,
                        imageBytes,
                        "png",
                        image.Width,
                        image.Height,
                        0);

                    // Only images decoded from bytes here are disposed; an Image supplied as the
                    // cell value is left to its owner.
                    if (!(cellInfo.Value is Image))
                    {
                        image.Dispose();
                    }
                }
                else
                {
                    this.SetValueForCellSelection(cell, cellInfo);
                }

                // Hiding sets a custom row height of 0. This runs once per cell, so a row with no
                // cell infos is never hidden.
                if (this.ExportAsHidden)
                {
                    worksheet.Rows[rowIndex].SetHeight(new RowHeight(0, true));
                }
            }
        }

        /// <summary>
        /// Virtual, so derived rows can change how a picture is anchored or sized.
        /// </summary>
        public virtual void CreateFloatingImage(Worksheet worksheet, int rowIndex, int columnIndex, int offsetX, int offsetY, byte[] bytes, string extension, int width, int height, int rotationAngle)
        {
            FloatingImage floatingImage = new FloatingImage(worksheet, new CellIndex(rowIndex, columnIndex), offsetX, offsetY);
            floatingImage.ImageSource = new Telerik.Windows.Documents.Media.ImageSource(bytes, extension);
            floatingImage.Width = width;
            floatingImage.Height = height;
            floatingImage.RotationAngle = rotationAngle;
            worksheet.Images.Add(floatingImage);
        }
    }

    internal class GridViewExportGroupRowInfo : GridViewSpreadExportRowInfo
    {
        private string value;
        private int columnSpan;

        public GridViewExportGroupRowInfo(int indent, string value, int columnSpan, bool exportAsHidden, int hierarchyLevel)
            : base(indent, exportAsHidden, hierarchyLevel)
        {
            this.value = value;
            this.columnSpan = columnSpan;
        }

        public string Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }

        public int ColumnSpan
        {
            get
            {
                return this.columnSpan;
            }
            set
            {
                this.columnSpan = value;
            }
        }

        public override void AddToWorksheet(object sheet, int rowIndex)
        {
            Worksheet worksheet = sheet as Worksheet;
            // The range spans from IndentCells to IndentCells + ColumnSpan inclusive, which is
            // ColumnSpan + 1 columns; for example, indent 1 and span 3 merge columns 1 through 4.
            CellSelection selection = worksheet.Cells[rowIndex, this.IndentCells, rowIndex, this.IndentCells + this.ColumnSpan];
            selection.Merge();
            // The "@" text format keeps the caption from being read as a number or date.
            selection.SetFormat(new CellValueFormat("@"));
            selection.SetValue(this.value);

            // Hidden group rows are collapsed with a custom height of 0, the same way data rows
            // are.
            if (this.ExportAsHidden)
            {
                worksheet.Rows[rowIndex].SetHeight(new RowHeight(0, true));
            }
        }
    }
}
