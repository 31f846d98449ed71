/*
 * Marks cells whose general-format text contains the rule's argument, returning 1 or 0 from
 * Resolve. Formulas expresses the same test as NOT(ISERROR(SEARCH(...))) against the start of the
 * range.
 */
using System;
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
    public class ContainsRule : SingleArgumentConditionalFormattingRule
    {
        [Obsolete("This constructor is obsoleted, please use the one with formatting parameter instead.")]
        public ContainsRule(string argument)
            : base(argument)
        {
        }

        public ContainsRule(string argument, DifferentialFormatting formatting)
            : base(argument, formatting)
        {
        }

        internal override List<string> Formulas
        {
            get
            {
                List<string> list = new List<string>();

                list.Add(string.Format("NOT(ISERROR(SEARCH(\"{0}\",{1})))", this.RawArgument, this.GetRangeStart()));

                return list;
            }
        }

        protected override double Resolve(ICellValue value)
        {
            // string.Contains compares ordinally, so letter case must match.
            if (!value.GetResultValueAsString(CellValueFormat.GeneralFormat).Contains(this.StringResult))
            {
                return 0d;
            }

            return 1d;
        }

        internal override ConditionalFormattingDxfRule CopyOverride(Worksheet targetWorksheet, CellIndex targetIndex)
        {
            // The argument goes through TranslateArgument with the target worksheet and cell
            // before the copy is built.
            string translatedArgument = TranslateArgument(this.Argument, targetWorksheet, targetIndex);

            return new ContainsRule(translatedArgument, this.Formatting);
        }
    }
}
