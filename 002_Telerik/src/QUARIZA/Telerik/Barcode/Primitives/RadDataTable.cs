using System;
using System.Collections.Generic;

namespace QUARIZA.Telerik.Barcode.Primitives
{
    /// <summary>
    /// Represent a generic table that contains rows and columns.
    /// </summary>
    internal class RadDataTable<T>
    {
        /// <summary>
        /// Column order lives in this list so AddRow can send the i-th value to the i-th column
        /// added; the dictionary gives lookup by name.
        /// </summary>
        readonly List<string> columnNames;
        readonly Dictionary<string, List<T>> columnNameToRows;

        /// <summary>
        /// Initializes a new instance of the <see cref="RadDataTable{T}" /> class.
        /// </summary>
        public RadDataTable()
        {
            columnNames = new List<string>();
            columnNameToRows = new Dictionary<string, List<T>>();
        }

        /// <summary>
        /// Adds the column with the specified column name. 
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        internal void AddColumn(string columnName)
        {
            this.columnNames.Add(columnName);
            // A duplicate column name makes Dictionary.Add throw ArgumentException.
            this.columnNameToRows.Add(columnName, new List<T>());
        }

        /// <summary>
        /// Adds the values of single row. 
        /// </summary>
        /// <param name="values">The new row values.</param>
        internal void AddRow(params T[] values)
        {
            // Values go to columns by position. Passing fewer values than there are columns leaves
            // the later columns shorter. Passing more throws ArgumentOutOfRangeException.
            for (int i = 0; i < values.Length; i++)
            {
                this.columnNameToRows[this.columnNames[i]].Add(values[i]);
            }
        }

        /// <summary>
        /// Retrieves the value of the column with the specified name, at the specified row index.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="rowIndex">Index of the row.</param>
        /// <returns>Cell value as object.</returns>
        internal T GetCell(string columnName, int rowIndex)
        {
            // An unknown column name throws KeyNotFoundException, and an index beyond that
            // column's count throws ArgumentOutOfRangeException.
            return this.columnNameToRows[columnName][rowIndex];
        }
    }
}
