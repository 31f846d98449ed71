/*
 * Decides for each numeric cell whether its value lies among the lowest values of the rule's
 * ranges, and returns 1 or 0. Both constructors register Resolve as the NumberCellValue service.
 * Resolve reads the BottomValueContext that InitializeValueContext installs, so that call must
 * come first. Rank is a count of items when Unit is Items and a percentage otherwise. Either way
 * it becomes an item count that is handed to GetBottomByRank.
 */
namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Telerik.Windows.Documents.Spreadsheet.Expressions;
    using Telerik.Windows.Documents.Spreadsheet.FormulaEditor;

    public class BottomRule : ConditionalFormattingDxfRule
    {
        [Obsolete("This constructor is obsoleted, please use the one with formatting parameter instead.")]
        public BottomRule(ConditionalFormattingUnit unit, int rank)
        {
            this.Unit = unit;
            this.Rank = rank;

            this.RuleServiceLocator.RegisterService<NumberCellValue>(new RuleService<NumberCellValue>()
            {
                ResolveFunc = x => this.Resolve(x)
            });
        }

        public BottomRule(ConditionalFormattingUnit unit, int rank, DifferentialFormatting formatting)
            : base(formatting)
        {
            this.Unit = unit;
            this.Rank = rank;

            this.RuleServiceLocator.RegisterService<NumberCellValue>(new RuleService<NumberCellValue>()
            {
                ResolveFunc = x => this.Resolve(x)
            });
        }

        public int Rank { get; set; }

        public ConditionalFormattingUnit Unit { get; set; }

        internal override void InitializeValueContext(IEnumerable<CellRange> cellRanges, Worksheet worksheet)
        {
            this.ValueContextInternal = new BottomValueContext(cellRanges, worksheet);
        }

        private double Resolve(NumberCellValue cellValue)
        {
            BottomValueContext context = this.ValueContextInternal as BottomValueContext;
            List<double> numValues = this.ValueContextInternal.NumValues;

            if (this.Unit == ConditionalFormattingUnit.Items)
            {
                // When the ranges hold no more values than Rank, every value is in the bottom set,
                // so the lookup is skipped. This also keeps GetBottomByRank from indexing past the
                // end of the list.
                if (numValues.Count <= this.Rank)
                {
                    return 1;
                }

                // Membership is by value, so ties count: with values 1, 2, 2, 2 and Rank 2 the set
                // is {1, 2}, and all three 2s return 1.
                if (!context.GetBottomByRank(this.Rank).Contains(cellValue.Value))
                {
                    return 0;
                }

                return 1;
            }
            else
            {
                // A percentage of 100 or more covers every value.
                if (this.Rank >= 100)
                {
                    return 1;
                }

                // Rounds up, so a nonzero percentage picks at least one item when values exist: 7
                // values at Rank 30 give ceiling(2.1) = 3.
                int itemsCount = (int)Math.Ceiling(numValues.Count * (this.Rank / 100.0));

                if (!context.GetBottomByRank(itemsCount).Contains(cellValue.Value))
                {
                    return 0;
                }

                return 1;
            }
        }

        internal override ConditionalFormattingDxfRule CopyOverride(Worksheet targetWorksheet, CellIndex targetRange)
        {
            // Rank and unit hold no cell references, so the copy takes them unchanged.
            return new BottomRule(this.Unit, this.Rank, this.Formatting);
        }
    }
}
