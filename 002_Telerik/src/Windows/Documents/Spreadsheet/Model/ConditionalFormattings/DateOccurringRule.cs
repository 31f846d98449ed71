/*
 * Marks numeric cells whose value, read as a date serial, falls in a period counted from today.
 * Today, Yesterday and Tomorrow each match one exact day, while the week, month and seven-day
 * periods match an inclusive range of day serials. Both constructors register ResolveNumeric only
 * as the NumberCellValue service, so this class gives text, boolean and empty cells no service.
 * DateTime.Today is read on every call, so the same cell can change result when the local date
 * changes.
 */
namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
    using System;
    using Telerik.Windows.Documents.Spreadsheet.Formatting;
    using Telerik.Windows.Documents.Spreadsheet.Utilities;

    internal class DateOccurringRule : ConditionalFormattingDxfRule
    {
        [Obsolete("This constructor is obsoleted, please use the one with formatting parameter instead.")]
        public DateOccurringRule(OccurrenceTimePeriod period)
        {
            this.RuleServiceLocator.RegisterService<NumberCellValue>(new RuleService<NumberCellValue>()
            {
                 ResolveFunc = x => ResolveNumeric(x)
            });

            this.Period = period;
        }

        public DateOccurringRule(OccurrenceTimePeriod period, DifferentialFormatting formatting)
            : base(formatting)
        {
            this.RuleServiceLocator.RegisterService<NumberCellValue>(new RuleService<NumberCellValue>()
            {
                ResolveFunc = x => ResolveNumeric(x)
            });

            this.Period = period;
        }

        /// <summary>
        /// Settable after construction; ResolveNumeric reads it on each call.
        /// </summary>
        public OccurrenceTimePeriod Period { get; set; }

        private double ResolveNumeric(NumberCellValue value)
        {
            switch (this.Period)
            {
                case OccurrenceTimePeriod.Today:
                    // Compares for exact equality with today's midnight serial, so a value with a
                    // time part, such as today plus 0.5 for noon, returns 0.
                    if(FormatHelper.ConvertDateTimeToDouble(DateTime.Today) != value.Value)
                    {
                        return 0;
                    }

                    return 1;
                case OccurrenceTimePeriod.Yesterday:

                    if(FormatHelper.ConvertDateTimeToDouble(DateTime.Today.AddDays(-1)) != value.Value)
                    {
                        return 0;
                    }

                    return 1;
                case OccurrenceTimePeriod.Tomorrow:

                    if (FormatHelper.ConvertDateTimeToDouble(DateTime.Today.AddDays(1)) != value.Value)
                    {
                        return 0;
                    }

                    return 1;
                case OccurrenceTimePeriod.Last7Days:
                    // Covers seven calendar days, from six days back through today, ends
                    // included. A time part past today's midnight serial falls outside.
                    double start = FormatHelper.ConvertDateTimeToDouble(DateTime.Today.AddDays(-6));
                    double end = FormatHelper.ConvertDateTimeToDouble(DateTime.Today);

                    return IsInRange(value, start, end);
                case OccurrenceTimePeriod.ThisMonth:

                    // Backs up day - 1 days to the 1st: on the 14th, AddDays(-13) lands on the
                    // 1st. One month later minus one day is then this month's last day.
                    int day = DateTime.Today.Date.Day;
                    DateTime startOfMonth = DateTime.Today.AddDays(-day + 1);
                    DateTime endOfMonth = startOfMonth.AddMonths(1).AddDays(-1);

                    double startMonthDouble = FormatHelper.ConvertDateTimeToDouble(startOfMonth);
                    double endMonthDouble = FormatHelper.ConvertDateTimeToDouble(endOfMonth);

                    return IsInRange(value, startMonthDouble, endMonthDouble);
                case OccurrenceTimePeriod.NextMonth:
                    // The day is read after AddMonths because AddMonths keeps the day only when
                    // the target month has it. From the 31st into a 30-day month it gives the
                    // 30th, and backing up 29 days reaches the 1st of next month.
                    int dayNextMonth = DateTime.Today.AddMonths(1).Date.Day;
                    DateTime startOfNextMonth = DateTime.Today.AddMonths(1).AddDays(-dayNextMonth + 1);
                    DateTime endOfNextMonth = startOfNextMonth.AddMonths(1).AddDays(-1);

                    double startOfNextMonthDouble = FormatHelper.ConvertDateTimeToDouble(startOfNextMonth);
                    double endOfNextMonthDouble = FormatHelper.ConvertDateTimeToDouble(endOfNextMonth);

                    return IsInRange(value, startOfNextMonthDouble, endOfNextMonthDouble);
                case OccurrenceTimePeriod.LastMonth:
                    // Same steps one month back: AddMonths(-1) can also clamp the day, so the day
                    // is read from the shifted date before backing up to the 1st.
                    int dayLastMonth = DateTime.Today.AddMonths(-1).Date.Day;
                    DateTime startOfLastMonth = DateTime.Today.AddMonths(-1).AddDays(-dayLastMonth + 1);
                    DateTime endOfLastMonth = startOfLastMonth.AddMonths(1).AddDays(-1);

                    double startOfLastMonthDouble = FormatHelper.ConvertDateTimeToDouble(startOfLastMonth);
                    double endOfLastMonthDouble = FormatHelper.ConvertDateTimeToDouble(endOfLastMonth);

                    return IsInRange(value, startOfLastMonthDouble, endOfLastMonthDouble);
                case OccurrenceTimePeriod.ThisWeek:
                    // The week runs from the start returned by GetBeginningOfWeek through six days
                    // later, both ends included.
                    DateTime thisWeekStart = DateTime.Today.GetBeginningOfWeek();
                    double thisWeekStartDouble = FormatHelper.ConvertDateTimeToDouble(thisWeekStart);
                    double thisWeekEndDouble = FormatHelper.ConvertDateTimeToDouble(thisWeekStart.AddDays(6));

                    return IsInRange(value, thisWeekStartDouble, thisWeekEndDouble);
                case OccurrenceTimePeriod.NextWeek:
                    // Moving today a week forward first lands inside next week, and that week's
                    // start is then taken.
                    DateTime nextWeekStart = DateTime.Today.AddDays(7).GetBeginningOfWeek();
                    double nextWeekStartDouble = FormatHelper.ConvertDateTimeToDouble(nextWeekStart);
                    double nextWeekEndDouble = FormatHelper.ConvertDateTimeToDouble(nextWeekStart.AddDays(6));

                    return IsInRange(value, nextWeekStartDouble, nextWeekEndDouble);
                case OccurrenceTimePeriod.LastWeek:
                    // Same as NextWeek, but seven days back.
                    DateTime lastWeekStart = DateTime.Today.AddDays(-7).GetBeginningOfWeek();
                    double lastWeekStartDouble = FormatHelper.ConvertDateTimeToDouble(lastWeekStart);
                    double lastWeekEndDouble = FormatHelper.ConvertDateTimeToDouble(lastWeekStart.AddDays(6));
                    
                    return IsInRange(value, lastWeekStartDouble, lastWeekEndDouble);
                // Periods not handled above never match.
                default:
                    return 0;
            }
        }

        private static double IsInRange(NumberCellValue value, double periodStart, double periodEnd)
        {
            // Inclusive on both ends. The test is written as negated comparisons, so a NaN value
            // fails them and returns 0. The end is the last day's midnight serial, so a time later
            // on that day falls outside.
            if(!(value.Value <= periodEnd) || !(value.Value >= periodStart))
            {
                return 0;
            }

            return 1;
        }

        internal override ConditionalFormattingDxfRule CopyOverride(Worksheet targetWorksheet, CellIndex targetRange)
        {
            // Period and formatting hold no cell references, so the copy takes them unchanged.
            return new DateOccurringRule(this.Period, this.Formatting);
        }
    }
}
