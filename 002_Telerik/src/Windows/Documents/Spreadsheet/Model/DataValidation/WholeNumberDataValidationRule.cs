using Telerik.Windows.Documents.Spreadsheet.Evaluation;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Model.DataValidation
{
    /// <summary>
    /// Represents a validation rule that restricts the user to entering only whole numbers into a cell.
    /// If a value includes a decimal fraction, such as 7.3, the user is not allowed to complete the entry.
    /// </summary>
    public sealed class WholeNumberDataValidationRule : NumberDataValidationRuleBase
    {
        /// <summary>
        /// This flag is the only member the rule overrides, so the whole-number check rests on how
        /// the base rule reads it.
        /// </summary>
        protected override bool RequireWholeNumbers
        {
            get
            {
                return true;
            }
        }

        public WholeNumberDataValidationRule(NumberDataValidationRuleContext context)
            : base(context)
        {
        }
    }
}
