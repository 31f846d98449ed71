using System;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders
{
    /// <summary>
    /// Occcurs when a <see cref="DataTableFormatProvider"/> tries to set a wrong datatype to a data column.
    /// </summary>
    public class InvalidDataTypeException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the InvalidDataTypeException class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="expectedDataType">The expected data type.</param>
        /// <param name="currentDataType">The current data type.</param>
        /// <param name="columnIndex">Zero-Based index of the column.</param>
        /// <param name="rowIndex">Zero-Based index of the first non compatable row.</param>
        public InvalidDataTypeException(string message, string expectedDataType, string currentDataType, int columnIndex, int rowIndex) : base(message)
        {
            // The provider passes the column's current type as expectedDataType and the type the
            // cell needs as currentDataType.
            this.ExpectedDataType = expectedDataType;
            this.ColumnIndex = columnIndex;
            // The row index is the number of rows already added to the table, not a worksheet row
            // index.
            this.RowIndex = rowIndex;
            this.CurrentDataType = currentDataType;
        }

        /// <summary>
        /// Gets the expected data type.
        /// </summary>
        /// <value>The expected data type.</value>
        public string ExpectedDataType
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the current data type.
        /// </summary>
        /// <value>The current data type.</value>
        public string CurrentDataType
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the index of the column.
        /// </summary>
        /// <value>The index of the column.</value>
        public int ColumnIndex
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the index of the row.
        /// </summary>
        /// <value>The index of the row.</value>
        public int RowIndex
        {
            get;
            private set;
        }
    }
}
