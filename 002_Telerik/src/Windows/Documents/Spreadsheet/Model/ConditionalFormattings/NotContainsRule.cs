/*
 * Marks cells whose general-format text does not contain the argument, the inverse of
 * ContainsRule. Both constructors also register AutoSuccess for EmptyCellValue, so empty cells are
 * resolved by it rather than by Resolve. Formulas gives the ISERROR(SEARCH(...)) form for the
 * start of the range.
 */
namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
    using System;
    using System.Collections.Generic;
    
    public class NotContainsRule : SingleArgumentConditionalFormattingRule
    {
        [Obsolete("This constructor is obsoleted, please use the one with formatting parameter instead.")]
        public NotContainsRule(string text)
            : base(text)
        {
            this.RuleServiceLocator.RegisterService<EmptyCellValue>(new RuleService<EmptyCellValue>()
            {
                ResolveFunc = x => AutoSuccess(x)
            });
        }

        public NotContainsRule(string text, DifferentialFormatting formatting)
            : base(text, formatting)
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

                list.Add(string.Format("ISERROR(SEARCH(\"{0}\",{1}))", this.RawArgument, this.GetRangeStart()));

                return list;
            }
        }

        protected override double Resolve(ICellValue value)
        {
            // Contains compares ordinally, so text that differs from the argument only in letter
            // case still returns 1.
            if (!value.GetResultValueAsString(CellValueFormat.GeneralFormat).Contains(this.StringResult))
            {
                return 1d;
            }

            return 0d;
        }

        internal override ConditionalFormattingDxfRule CopyOverride(Worksheet targetWorksheet, CellIndex targetIndex)
        {
            // The argument goes through TranslateArgument with the target worksheet and cell
            // before the copy is built.
            string translatedArgument = TranslateArgument(this.Argument, targetWorksheet, targetIndex);

            return new NotContainsRule(translatedArgument, this.Formatting);
        }
    }
}
