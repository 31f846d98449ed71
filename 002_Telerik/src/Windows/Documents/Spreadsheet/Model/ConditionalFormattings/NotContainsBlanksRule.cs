/*
 * Marks cells that hold something other than spaces, the inverse of ContainsBlanksRule. Number and
 * boolean cells are resolved by AutoSuccess through the services both constructors register. Other
 * values reach Resolve, which trims spaces from the general-format text and returns 1 only when
 * text remains. Formulas gives the LEN(TRIM(...))>0 form for the start of the range.
 */
namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
    using System;
    using System.Collections.Generic;
    
    public class NotContainsBlanksRule : ConditionalFormattingDxfRule
    {
        [Obsolete("This constructor is obsoleted, please use the one with formatting parameter instead.")]
        public NotContainsBlanksRule()
        {
            this.RuleServiceLocator.RegisterService<NumberCellValue>(new RuleService<NumberCellValue>()
            {
                ResolveFunc = x => AutoSuccess(x)
            });

            this.RuleServiceLocator.RegisterService<BooleanCellValue>(new RuleService<BooleanCellValue>()
            {
                ResolveFunc = x => AutoSuccess(x)
            });
        }

        public NotContainsBlanksRule(DifferentialFormatting formatting)
            : base(formatting)
        {
            this.RuleServiceLocator.RegisterService<NumberCellValue>(new RuleService<NumberCellValue>()
            {
                ResolveFunc = x => AutoSuccess(x)
            });

            this.RuleServiceLocator.RegisterService<BooleanCellValue>(new RuleService<BooleanCellValue>()
            {
                ResolveFunc = x => AutoSuccess(x)
            });
        }

        internal override List<string> Formulas
        {
            get
            {
                List<string> list = new List<string>();

                // Checks length after TRIM, so a cell with only spaces counts as blank, in the
                // formula as in Resolve.
                list.Add(string.Format("LEN(TRIM({0}))>0", this.GetRangeStart()));

                return list;
            }
        }

        protected override double Resolve(ICellValue value)
        {
            // Spaces are trimmed first, as in the formula.
            string text = value.GetResultValueAsString(CellValueFormat.GeneralFormat);
            // Null text is not trimmed; it falls through IsNullOrEmpty to 0.
            if (text != null)
            {
                // Trim(' ') removes only spaces, so a cell holding just a tab still returns 1.
                text = text.Trim(' ');
            }

            if (!string.IsNullOrEmpty(text))
            {
                return 1d;
            }

            return 0d;
        }

        internal override ConditionalFormattingDxfRule CopyOverride(Worksheet targetWorksheet, CellIndex targetRange)
        {
            // Nothing depends on the target, so only the formatting is copied.
            return new NotContainsBlanksRule(this.Formatting);
        }
    }
}
