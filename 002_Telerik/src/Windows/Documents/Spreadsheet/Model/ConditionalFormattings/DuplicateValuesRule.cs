/*
 * Marks number, text and boolean cells whose value occurs more than once in the rule's ranges.
 * Both constructors register one resolver per value type. Each resolver asks the
 * OccurrencesValueContext for the count of its value and returns 1 for a count above one, 0
 * otherwise. This class gives empty cells and other value types no service.
 */
namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
    using System;
    using System.Collections.Generic;

    public class DuplicateValuesRule : ConditionalFormattingDxfRule
    {
        [Obsolete("This constructor is obsoleted, please use the one with formatting parameter instead.")]
        public DuplicateValuesRule()
        {
            this.RuleServiceLocator.RegisterService<NumberCellValue>(new RuleService<NumberCellValue>()
            {
                ResolveFunc = x => ResolveNum(x)
            });

            this.RuleServiceLocator.RegisterService<TextCellValue>(new RuleService<TextCellValue>()
            {
                ResolveFunc = x => ResolveString(x)
            });

            this.RuleServiceLocator.RegisterService<BooleanCellValue>(new RuleService<BooleanCellValue>()
            {
                ResolveFunc = x => ResolveBool(x)
            });
        }

        public DuplicateValuesRule(DifferentialFormatting formatting)
            : base(formatting)
        {
            this.RuleServiceLocator.RegisterService<NumberCellValue>(new RuleService<NumberCellValue>()
            {
                ResolveFunc = x => ResolveNum(x)
            });

            this.RuleServiceLocator.RegisterService<TextCellValue>(new RuleService<TextCellValue>()
            {
                ResolveFunc = x => ResolveString(x)
            });

            this.RuleServiceLocator.RegisterService<BooleanCellValue>(new RuleService<BooleanCellValue>()
            {
                ResolveFunc = x => ResolveBool(x)
            });
        }

        /// <summary>
        /// Must run before any resolver. Each resolver casts ValueContextInternal to
        /// OccurrencesValueContext with as, so another context type would leave the cast null.
        /// </summary>
        internal override void InitializeValueContext(IEnumerable<CellRange> cellRanges, Worksheet worksheet)
        {
            this.ValueContextInternal = new OccurrencesValueContext(cellRanges, worksheet);
        }

        private double ResolveBool(BooleanCellValue cellValue)
        {
            OccurrencesValueContext context = this.ValueContextInternal as OccurrencesValueContext;

            // Only a count of two or more marks the cell. The three resolvers differ only in the
            // GetOccurrences overload they call.
            if (context.GetOccurrences(cellValue.Value) <= 1)
            {
                return 0;
            }


            return 1;
        }

        private double ResolveNum(NumberCellValue cellValue)
        {
            OccurrencesValueContext context = this.ValueContextInternal as OccurrencesValueContext;

            if (context.GetOccurrences(cellValue.Value) <= 1)
            {
                return 0;
            }

            return 1;
        }

        private double ResolveString(TextCellValue cellValue)
        {
            OccurrencesValueContext context = this.ValueContextInternal as OccurrencesValueContext;

            if (context.GetOccurrences(cellValue.Value) <= 1)
            {
                return 0;
            }

            return 1;
        }

        internal override ConditionalFormattingDxfRule CopyOverride(Worksheet targetWorksheet, CellIndex targetRange)
        {
            // No cell references are involved, so only the formatting is copied.
            return new DuplicateValuesRule(this.Formatting);
        }
    }
}
