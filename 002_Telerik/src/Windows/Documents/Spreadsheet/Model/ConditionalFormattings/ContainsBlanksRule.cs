/*
 * Marks cells that are empty or hold only spaces with 1, and all others with 0. Empty cells go
 * through the EmptyCellValue service that both constructors register, which is resolved by
 * AutoSuccess. Resolve checks the other values by their general-format text. Formulas gives the
 * matching LEN(TRIM(...))=0 expression for the start of the rule's range.
 */
namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
    using System;
    using System.Collections.Generic;
    
    public class ContainsBlanksRule : ConditionalFormattingDxfRule
    {
        [Obsolete("This constructor is obsoleted, please use the one with formatting parameter instead.")]
        public ContainsBlanksRule()
        {
            this.RuleServiceLocator.RegisterService<EmptyCellValue>(new RuleService<EmptyCellValue>()
            {
                ResolveFunc = x => AutoSuccess(x)
            });
        }

        public ContainsBlanksRule(DifferentialFormatting formatting)
            : base(formatting)
        {
            this.RuleServiceLocator.RegisterService<EmptyCellValue>(new RuleService<EmptyCellValue>()
            {
                ResolveFunc = x => AutoSuccess(x)
            });
        }

        internal override List<string> Formulas
        {
            get
            {
                List<string> list = new List<string>();

                list.Add(string.Format("LEN(TRIM({0}))=0", this.GetRangeStart()));

                return list;
            }
        }

        protected override double Resolve(ICellValue value)
        {
            // Spaces are trimmed first, as in the formula; a value that formats to any other text
            // does not count as blank here.
            string text = value.GetResultValueAsString(CellValueFormat.GeneralFormat);
            // The null check keeps Trim from running on null text; null then counts as blank
            // through IsNullOrEmpty.
            if (text != null)
            {
                // Only the space character is trimmed, so text made of tabs or line breaks is not
                // blank.
                text = text.Trim(' ');
            }

            if (!string.IsNullOrEmpty(text))
            {
                return 0d;
            }

            return 1d;
        }

        internal override ConditionalFormattingDxfRule CopyOverride(Worksheet targetWorksheet, CellIndex targetRange)
        {
            // Nothing in this rule depends on the target, so only the formatting is carried over.
            return new ContainsBlanksRule(this.Formatting);
        }
    }
}
