/*
 * Evaluates conditional formattings against a cell value. GetResults lazily yields one result per
 * non-null formatting in ascending Rule.Priority order and stops after a matching stop-if-true
 * formatting rule. GetCumulativePropertyValue consumes those results to choose one value for a
 * single property: among the results that ShouldApply accepts, the first whose rule defines the
 * property supplies the value.
 */
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.Spreadsheet.PropertySystem;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
    internal static class ConditionalFormattingResolver
    {
        /// <summary>
        /// Retrieve all the conditional formatting results for a given value. 
        /// The method will apply the logic for the stopIfTrue.
        /// </summary>
        public static IEnumerable<ConditionalFormattingResult> GetResults(ICellValue value, IEnumerable<ConditionalFormatting> conditionalFormattings, CellIndex cellIndex)
        {
            // Null entries are skipped, and a lower Rule.Priority value is evaluated first, so a
            // stop-if-true rule only cuts off rules of higher priority value.
            foreach (ConditionalFormatting cf in conditionalFormattings.Where(cf => cf != null).OrderBy(cf => cf.Rule.Priority))
            {
                // ResolveRule returns a double; a positive value counts as a match here and in
                // ConditionalFormattingResult.ShouldApply.
                double result = cf.Rule.ResolveRule(value, cellIndex);
                yield return new ConditionalFormattingResult
                {
                    Result = result,
                    ConditionalFormatting = cf
                };

                ConditionalFormattingDxfRule formatRule = cf.Rule as ConditionalFormattingDxfRule;
                // The result is yielded before this check, so the stopping rule itself is
                // included; with priorities 1 (stop-if-true, result 1) and 2, only priority 1 is
                // yielded.
                if (formatRule != null && formatRule.StopIfTrue && result > 0)
                {
                    yield break;
                }
            }
        }

        public static bool GetCumulativePropertyValue<T>(ICellValue value, IPropertyDefinition<T> property, IEnumerable<ConditionalFormatting> conditionalFormattings, CellIndex cellIndex, out T result)
        {
            // If no rule defines the property, the rules are never evaluated and the method
            // returns false at once.
            if (!conditionalFormattings.Any(p =>
            {
                var provider = p.Rule as IPropertyValueProvider;
                if (provider == null)
                {
                    return false;
                }
                return provider.IsDefined(property);
            }))
            {
                result = default(T);
                return false;
            }

            var conditionalFormattingResults = GetResults(value, conditionalFormattings, cellIndex);
            // ToList evaluates the lazy sequence once; formatting rules that did not match are
            // dropped, while other rule types stay whatever their result.
            IList<ConditionalFormattingResult> formattingResults = conditionalFormattingResults.Where(res => res.ShouldApply).ToList();
            IPropertyValueProvider provideValuesFrom = null;
            double resultFormattingPriority = -1.0;

            // Results are already in priority order, so the lowest priority value that defines the
            // property wins and later results are not consulted.
            for (int i = 0; i < formattingResults.Count; i++)
            {
                var rule = formattingResults[i].ConditionalFormatting.Rule as IPropertyValueProvider;
                if (rule != null && rule.IsDefined(property))
                {
                    resultFormattingPriority = formattingResults[i].Result;
                    provideValuesFrom = rule;
                    break;
                }
            }

            if (provideValuesFrom != null)
            {
                // The match's result is passed on; for a formatting rule it is positive here, so
                // its formatting value is returned.
                result = provideValuesFrom.GetPropertyValue(property, resultFormattingPriority);
                return true;
            }

            result = default(T);
            return false;
        }
    }
}
