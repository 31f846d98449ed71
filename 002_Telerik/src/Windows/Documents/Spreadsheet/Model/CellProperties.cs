/*
 * Holds a cell's font, wrapping, value, alignment, indent, rotation and format as one value type
 * whose properties read and write fields without checks.
 */
namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    /// <summary>
    /// As a struct, assignment copies every field, so setting a property on a copy leaves the
    /// original unchanged; a default instance holds nulls, false and zeros.
    /// </summary>
    struct CellProperties
    {
        FontProperties fontProperties;
        bool isWrapped;
        /// <summary>
        /// Holds a reference, so copies of the struct share one value object.
        /// </summary>
        ICellValue value;
        RadHorizontalAlignment horizontalAlignment;
        int indent;
        int textRotation;
        CellValueFormat format;

        public FontProperties FontProperties
        {
            get { return this.fontProperties; }
            set { this.fontProperties = value; }
        }

        public bool IsWrapped
        {
            get { return this.isWrapped; }
            set { this.isWrapped = value; }
        }

        public ICellValue Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        public RadHorizontalAlignment HorizontalAlignment
        {
            get { return this.horizontalAlignment; }
            set { this.horizontalAlignment = value; }
        }

        /// <summary>
        /// Accepts any int, negative included; no range is enforced.
        /// </summary>
        public int Indent
        {
            get { return this.indent; }
            set { this.indent = value; }
        }

        public int TextRotation
        {
            get { return this.textRotation; }
            set { this.textRotation = value; }
        }

        public CellValueFormat Format
        {
            get { return this.format; }
            set { this.format = value; }
        }
    }
}
