/*
 * Nested enums for the partial Customer class: choices for day boundary and date format, plus
 * fixed integer positions for grid fields and schema columns, and a two-way data source pick.
 */
using System;
using System.Windows.Forms;

namespace SELVETIA
{
    public partial class Customer : IDisposable
    {
        public enum BeginingOrEndingOfDay { BeginningOfDay, EndOfDay, NoOption }
        public enum DateFormatStyle { StandardDate, DateTimeStamp }
        /// <summary>
        /// Members carry explicit values 0 through 9 with no gaps, so inserting one means
        /// renumbering every later member.
        /// </summary>
        private enum GridFields
        {
            Hidden = 0,
            StatusImage = 1,
            TableName = 2,
            StartTime = 3,
            EndTime = 4,
            ElapsedTime = 5,
            SQL = 6,
            TotalRecords = 7,
            RecordsInserted = 8,
            RecordsDeleted = 9
        }
        // Normalized database table field names
        private enum SchemaColumns
        {
            COLUMN_NAME = 0,
            ORDINAL_POSITION = 1,
            COLUMN_DEFAULT = 2,
            IS_NULLABLE = 3,
            DATA_TYPE = 4,
            CHARACTER_MAXIMUM_LENGTH = 5, // Integer value of text field
            NUMERIC_PRECISION = 6,
            NUMERIC_SCALE = 7
        }

        /// <summary>
        /// No explicit values are given, so Quickbooks is 0 and QBMirror is 1.
        /// </summary>
        private enum dbSource
        {
            Quickbooks,
            QBMirror
        }
    }
}
