/*
 * Marks cells whose general-format text ends with the rule's argument, returning 1 or 0 from
 * Resolve. Formulas expresses the test as a RIGHT/LEN comparison against the start of the range.
 */
using System;
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
    public class EndsWithRule : SingleArgumentConditionalFormattingRule
    {
        [Obsolete("This constructor is obsoleted, please use the one with formatting parameter instead.")]
        public EndsWithRule(string argument)
            : base(argument)
        {
        }

        public EndsWithRule(string argument, DifferentialFormatting formatting)
            : base(argument, formatting)
        {
        }

        internal override List<string> Formulas
        {
            get
            {
                List<string> list = new List<string>();

                // Argument {0} appears twice: for "ab" the text is RIGHT(start,LEN("ab"))="ab",
                // which compares the last two characters.
                list.Add(string.Format("RIGHT({1},LEN(\"{0}\"))=\"{0}\"", this.RawArgument, this.GetRangeStart()));

                return list;
            }
        }

        protected override double Resolve(ICellValue value)
        {
            // string.EndsWith(string) uses the current culture and is case-sensitive.
            if(!value.GetResultValueAsString(CellValueFormat.GeneralFormat).EndsWith(this.StringResult))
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

            return new EndsWithRule(translatedArgument, this.Formatting);
        }
    }
}
