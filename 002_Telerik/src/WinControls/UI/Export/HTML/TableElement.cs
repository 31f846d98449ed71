using System.Text;
using Telerik.WinControls.UI;
using System.Collections;

namespace Telerik.WinControls.UI.Export.HTML
{
    /// <summary>
    ///  Represents a table that will be rendered in the HTML.
    /// </summary>
    public class TableElement : ElementBase
    {
        private RowsCollection _rows;
        private ColumnsCollection _columns;
        private CaptionElement _captionElement;
        private int _width;
        private int _border;
        private int _cellSpacing;

        public TableElement()
            : this(new RowsCollection(), new CaptionElement())
        {
        }

        /// <summary>
        /// Keeps the given rows and caption as they are. Columns are created on first use.
        /// </summary>
        internal TableElement(RowsCollection rows, CaptionElement caption)
        {
            this._rows = rows;
            this._captionElement = caption;
        }

        #region Properties
        /// <summary>
        /// Gets a collection of rows that belong to the table.
        /// </summary>
        public RowsCollection Rows
        {
            get
            {
                if (this._rows == null)
                {
                    this._rows = new RowsCollection();
                }
                return this._rows;
            }
        }

        /// <summary>
        /// Gets a collection of the columns associated with the table.
        /// </summary>
        public ColumnsCollection Columns
        {
            get
            {
                if (this._columns == null)
                {
                    this._columns = new ColumnsCollection();
                }

                return this._columns;
            }
        }

        /// <summary>
        /// Gets or sets table caption.
        /// </summary>
        public CaptionElement Caption
        {
            // Reading Caption creates an empty caption when none is set. Only assign through the
            // setter when no caption should be created.
            get
            {
                if (this._captionElement == null)
                {
                    this._captionElement = new CaptionElement();
                }

                return this._captionElement;
            }
            set
            {
                // Do not use "Caption" property -> it will cause the creation of empty table caption.
                this._captionElement = value;
            }
        }

        /// <summary>
        /// Gets or sets the border thickness for the table.
        /// </summary>
        public int BorderThickness
        {
            get
            {
                return this._border;
            }
            set
            {
                this._border = value;
            }
        }

        /// <summary>
        /// Gets or sets the Width of the table element.
        /// </summary>
        public int Width
        {
            get
            {
                return this._width;
            }
            set
            {
                this._width = value;
            }
        }

        protected override string StartTag
        {
            get { return "<table{0}>"; }
        }

        protected override string EndTag
        {
            get { return "</table>"; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Writes the caption first, then a colgroup only when there are columns, then the rows in
        /// collection order.
        /// </summary>
        protected override void RenderChildElements(System.Text.StringBuilder sb)
        {
            if (this._captionElement != null)
            {
                this._captionElement.Render(sb);
            }

            // Reading Columns first creates the collection if needed, so the loop below can use
            // the field directly.
            if (this.Columns.Count > 0)
            {
                sb.AppendLine("<colgroup>");
                foreach (object column in this._columns)
                {
                    // Every item must be a ColumnElement; any other type throws
                    // InvalidCastException.
                    ColumnElement element = (ColumnElement)column;
                    element.Render(sb);
                }
                sb.AppendLine("</colgroup>");
            }
            foreach (object row in this._rows)
            {
                // Every item must be a RowElement; any other type throws InvalidCastException.
                RowElement rowElement = (RowElement)row;
                rowElement.Render(sb);
            }
        }

        /// <summary>
        /// Border and cell spacing are added on every render, even when they are zero.
        /// </summary>
        protected override void AppendAttributes(System.Text.StringBuilder sb)
        {
            ((IDictionary)this.Attributes).Add("border", this._border);
            ((IDictionary)this.Attributes).Add("cellspacing", this._cellSpacing);
            base.AppendAttributes(sb);
        }
        #endregion
    }
}
