namespace Telerik.Windows.Documents.Spreadsheet.Model.DataValidation
{
    using Telerik.Windows.Documents.Spreadsheet.Evaluation;
    using Telerik.Windows.Documents.Spreadsheet.Utilities;

    /// <summary>
    /// Represents a validation rule that restricts the user to entering only time values in the cell.
    /// </summary>
    public sealed class TimeDataValidationRule : NumberDataValidationRuleBase
    {
        /// <summary>
        /// Adds nothing to the base rule; every check and comparison comes from
        /// NumberDataValidationRuleBase.
        /// </summary>
        public TimeDataValidationRule(NumberDataValidationRuleContext context)
            : base(context)
        {
        }
    }
}
