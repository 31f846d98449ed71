/*
 * Holds one column's schema description as six read-only strings, set once through the constructor
 * and exposed through getter-only properties.
 */
namespace SELVETIA
{
    public class SQLSchemaColumns
    {
        private string AutoIncrement;
        private string FieldName;
        private string ColumnSize;
        private string ColumnPrecision;
        private string ColumnType;
        private string Nullable;

        /// <summary>
        /// Arguments go in the order auto-increment, field name, type, size, precision, nullable;
        /// type comes before size even though the fields are assigned in a different order, so
        /// callers must follow the parameter list.
        /// </summary>
        public SQLSchemaColumns(string AutoIncrementValue, string FieldNameValue, string ColumnTypeValue, string ColumnSizeValue, string ColumnPrecisionValue, string NullableValue)
        {
            AutoIncrement = AutoIncrementValue;
            FieldName = FieldNameValue;
            ColumnSize = ColumnSizeValue;
            ColumnPrecision = ColumnPrecisionValue;
            ColumnType = ColumnTypeValue;
            Nullable = NullableValue;
        }

        /// <summary>
        /// Every value stays a string exactly as passed in, null included; no parsing or checking
        /// happens.
        /// </summary>
        public string AutoIncrementValue
        {
            get
            {
                return AutoIncrement;
            }
        }
        public string FieldNameValue
        {
            get
            {
                return FieldName;
            }
        }
        public string ColumnSizeValue
        {
            get
            {
                return ColumnSize;
            }
        }
        public string ColumnPrecisionValue
        {
            get
            {
                return ColumnPrecision;
            }
        }
        public string ColumnTypeValue
        {
            get
            {
                return ColumnType;
            }
        }
        public string NullableValue
        {
            get
            {
                return Nullable;
            }
        }
    }
}
