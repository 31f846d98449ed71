/*
 * Checks a cell's value by the length of its text. The value is turned into a string using the
 * general format, its characters are counted, and that count is compared with one or two bounds
 * evaluated for the cell. Values that the base says to ignore pass, and so does any cell where a
 * bound cannot be evaluated.
 */
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Model.DataValidation
{
    /// <summary>
    /// Represents a validation rule that restricts the number of characters that a user can enter
    /// in a cell.
    /// </summary>
    public sealed class TextLengthDataValidationRule : NumberDataValidationRuleBase
    {
        public TextLengthDataValidationRule(NumberDataValidationRuleContext context)
            : base(context)
        {
        }

        protected override bool EvaluateOverride(Worksheet worksheet, int rowIndex, int columnIndex, ICellValue cellValue)
        {
            Guard.ThrowExceptionIfNull(worksheet, "worksheet");
            Guard.ThrowExceptionIfInvalidRowIndex(rowIndex);
            Guard.ThrowExceptionIfInvalidColumnIndex(columnIndex);
            Guard.ThrowExceptionIfNull(cellValue, "cellValue");
            Guard.ThrowExceptionIfNull(this.Argument1, "Argument1");

            // An ignored value counts as valid, so it passes before any length is measured.
            if (this.ShouldIgnore(cellValue))
            {
                return true;
            }

            CellValueFormat format = CellValueFormat.GeneralFormat;
            // Any value type is measured by its general-format text; for example, the text "hello"
            // gives 5.
            double result = cellValue.GetResultValueAsString(format).Length;
            double? argument1Result = this.EvaluateArgument(this.Argument1, worksheet, rowIndex, columnIndex);
            double? argument2Result = this.EvaluateArgument(this.Argument2, worksheet, rowIndex, columnIndex);

            // If either bound cannot be evaluated to a number, the cell is treated as valid
            // instead of failing.
            if (!argument1Result.HasValue || !argument2Result.HasValue)
            {
                return true;
            }

            return this.CompareValues(result,
                argument1Result,
                argument2Result);
        }
    }
}
