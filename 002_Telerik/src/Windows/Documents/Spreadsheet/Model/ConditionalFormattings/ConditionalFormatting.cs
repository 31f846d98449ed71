/*
 * Tracks the set of cell ranges that one conditional formatting rule covers, and ties that rule to
 * a worksheet. When ranges are added, overlaps are split so the shared cells form a range of their
 * own. When ranges are removed, any range they partly cover is cut down to what is left. Before
 * `CellRanges` is read, touching ranges of equal width or height are merged. The rule's worksheet
 * and value context are set when the worksheet is first assigned, so ranges added before that
 * point are the ones the context is built from. Rule changes made from outside go through a
 * workbook command.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands;
using Telerik.Windows.Documents.Spreadsheet.Core;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
    /// <summary>
    /// Represents conditional formatting.
    /// </summary>
    public class ConditionalFormatting
    {
        /// <summary>
        /// The conditional formatting's rule.
        /// </summary>
        private ConditionalFormattingRule rule;

        /// <summary>
        /// The worksheet.
        /// </summary>
        private Worksheet worksheet;

        /// <summary>
        /// The cell ranges to which the rule applies.
        /// </summary>
        private readonly HashSet<CellRange> activeCellRanges = new HashSet<CellRange>();
        /// <summary>
        /// Static, so every instance serialises its merging through this one lock.
        /// </summary>
        private static readonly object lockObject = new object();

        /// <summary>
        /// Initializes a new instance of the ConditionalFormatting class
        /// </summary>
        /// <param name="rule">The rule, which must be applied.</param>
        public ConditionalFormatting(ConditionalFormattingRule rule)
        {
            // A null rule is rejected here, so `Rule` is non-null from construction onward.
            Guard.ThrowExceptionIfNull(rule, "rule");
            this.Rule = rule;
        }

        /// <summary>
        /// Gets the conditional formatting's rule.
        /// </summary>
        public ConditionalFormattingRule Rule
        {
            get
            {
                return this.rule;
            }

            internal set
            {
                // Keeps the existing priority when one rule is swapped for another, so replacing a
                // rule does not change its place in processing order; the first assignment, from
                // the constructor, keeps the new rule's own priority.
                if (this.rule != value)
                {
                    if (value != null && this.rule != null)
                    {
                        value.Priority = this.rule.Priority;
                    }

                    this.rule = value;
                }
            }
        }

        internal bool IsPivotFormatting { get; set; }

        internal IEnumerable<CellRange> CellRangesInternal
        {
            get
            {
                return this.activeCellRanges;
            }
        }

        /// <summary>
        /// Gets the worksheet.
        /// </summary>
        public Worksheet Worksheet
        {
            get
            {
                // Reading this before a worksheet has been assigned throws instead of returning
                // null, so `Resolve` and `UpdateRuleInternal` both need an assigned worksheet.
                if (this.worksheet == null)
                {
                    throw new InvalidOperationException("Apply ConditionalFormatting to a cells selection to associate it with a worksheet.");
                }

                return this.worksheet;
            }

            internal set
            {
                // Assigning the same worksheet again is allowed and re-runs the rule setup below;
                // only a different worksheet is rejected.
                if (this.worksheet != null && this.worksheet != value)
                {
                    throw new InvalidOperationException("ConditionalFormatting element is already associated with another spreadsheet.");
                }

                this.worksheet = value;
                this.Rule.Worksheet = this.worksheet;
                // The value context is built from the ranges held at this moment, so ranges added
                // afterwards are not part of it.
                this.Rule.InitializeValueContext(this.CellRangesInternal, this.worksheet);
            }
        }

        /// <summary>
        /// Gets the ranges, to which the conditional formatting is enabled.
        /// </summary>
        public ReadOnlyCollection<CellRange> CellRanges
        {
            get
            {
                // Reading this property merges the stored ranges in place, so it changes internal
                // state; the list returned is a snapshot copy.
                this.MergeConsecutiveRanges();
                return new ReadOnlyCollection<CellRange>(this.activeCellRanges.ToList());
            }
        }

        /// <summary>
        /// Performs an update for the underlying rule.
        /// </summary>
        /// <param name="rule">The new rule.</param>
        public void UpdateRule(ConditionalFormattingRule rule)
        {
            UpdateConditionalFormattingRuleCommandContext context = new UpdateConditionalFormattingRuleCommandContext(this, rule);
            // Goes through the workbook command pipeline instead of setting `Rule` directly.
            WorkbookCommands.UpdateConditionalFormattingRule.Execute(context);
        }

        internal void UpdateRuleInternal(ConditionalFormattingRule rule)
        {
            // Layout updates stay suspended while the rule is swapped, and the using block pairs
            // the suspend with the resume, so the layout is invalidated once the new rule is in
            // place.
            using (new UpdateScope(this.Worksheet.Workbook.SuspendLayoutUpdate, this.Worksheet.Workbook.ResumeLayoutUpdate))
            {
                this.Rule = rule;
                // Sets the worksheet on the new rule again, because the `Rule` setter only carries
                // over the priority.
                this.Rule.Worksheet = this.Worksheet;
                this.Worksheet.InvalidateLayout();
            }
        }

        /// <summary>
        /// Resolves the rule value for the specified index.
        /// </summary>
        /// <param name="index">Index to be resolved.</param>
        /// <returns>The rule value for the specified index.</returns>
        public double Resolve(CellIndex index)
        {
            RangePropertyValue<ICellValue> value = this.Worksheet.Cells[index].GetValue();
            // The rule works out a number from the cell's current value and its position.
            return this.Rule.ResolveRule(value.Value, index);
        }

        internal ConditionalFormatting Copy(Worksheet worksheet, CellIndex targetIndex)
        {
            // The rule is copied with the target worksheet and index so that it can adjust its own
            // references; the ranges themselves are copied unchanged.
            ConditionalFormattingRule copiedRule = this.Rule.Copy(worksheet, targetIndex);
            var copiedFormatting = new ConditionalFormatting(copiedRule);
            copiedFormatting.AddRanges(this.CellRanges);
            // Sets the field directly, which skips the `Worksheet` setter, so the copied rule's
            // worksheet and value context are not set up here.
            copiedFormatting.worksheet = worksheet;
            copiedFormatting.IsPivotFormatting = this.IsPivotFormatting;
            return copiedFormatting;
        }

        internal void AddRanges(IEnumerable<CellRange> ranges)
        {
            foreach (CellRange newRange in ranges)
            {
                // A range that is already stored exactly is skipped, since the set would not
                // change.
                if (this.activeCellRanges.Contains(newRange))
                {
                    continue;
                }
                // Lazy query over the set that is modified below; the `ToList` call further down
                // takes a snapshot of it before any change is made.
                IEnumerable<CellRange> intersections = this.activeCellRanges.Where(cr => cr.IntersectsWith(newRange));

                if (intersections.Any())
                {
                    foreach (CellRange intersectRange in intersections.ToList())
                    {
                        // For each overlap, both the existing range and the new one are split into
                        // pieces around the shared area, and all those pieces plus the shared area
                        // itself are stored, so the overlapping cells end up in one range of their
                        // own.
                        CellRange intersection = intersectRange.Intersect(newRange);
                        foreach (CellRange ranger in intersectRange.SplitToRangesSurroundingRange(intersection).ToList())
                        {
                            this.AddActiveCellRange(ranger);
                        }
                        foreach (CellRange ranger in newRange.SplitToRangesSurroundingRange(intersection).ToList())
                        {
                            this.AddActiveCellRange(ranger);
                        }
                        this.AddActiveCellRange(intersection);

                        // If the existing range lies wholly inside the new one, the overlap equals
                        // it and it stays; otherwise it is replaced by its pieces and the overlap.
                        if (!intersectRange.Equals(intersection))
                        {
                            this.activeCellRanges.Remove(intersectRange);
                        }
                    }
                }
                else
                {
                    // A range that overlaps nothing is stored as it is.
                    this.AddActiveCellRange(newRange);
                }
            }
        }

        private void AddActiveCellRange(CellRange newRange)
        {
            // Every range that enters the set passes through this null check.
            Guard.ThrowExceptionIfNull(newRange, "newRange");
            this.activeCellRanges.Add(newRange);
        }
        internal void MergeConsecutiveRanges()
        {
            lock (lockObject)
            {
                bool didMerge;

                // Repeats both passes until one full round stores no fewer ranges, because a merge
                // can make new ranges adjacent to each other.
                do
                {
                    didMerge = false;
                    // Ordered by first column, then first row, so ranges that share a column span
                    // sit close together in the list.
                    var ordered = this.activeCellRanges.OrderBy(p => p.FromIndex.ColumnIndex).ThenBy(p => p.FromIndex.RowIndex).ToList();

                    for (int i = 0; i < ordered.Count - 1; i++)
                    {
                        for (int j = i + 1; j < ordered.Count; j++)
                        {
                            var item1 = ordered[i];
                            var item2 = ordered[j];
                            CellRange merged = null;

                            if (item1.FromIndex.ColumnIndex == item2.FromIndex.ColumnIndex
                                && item1.ToIndex.ColumnIndex == item2.ToIndex.ColumnIndex)
                            {//above or below 
                                // Vertical merge for ranges with the same columns that touch: for
                                // example, rows 0–4 and rows 5–9 in columns A–B give rows 0–9.
                                if (item2.ToIndex.RowIndex == item1.FromIndex.RowIndex - 1)
                                {
                                    merged = new CellRange(item2.FromIndex, item1.ToIndex);
                                }
                                else if (item1.ToIndex.RowIndex == item2.FromIndex.RowIndex - 1)
                                {
                                    merged = new CellRange(item1.FromIndex, item2.ToIndex);
                                }
                            }
                            if (merged != null)
                            {
                                // The merged range takes slot i and the absorbed one is dropped;
                                // `j` steps back so the item that slides into slot j is still
                                // checked against the new item i.
                                ordered.RemoveAt(i);
                                ordered.Insert(i, merged);
                                ordered.RemoveAt(j);
                                j--;
                            }
                        }
                    }

                    for (int i = 0; i < ordered.Count - 1; i++)
                    {
                        for (int j = i + 1; j < ordered.Count; j++)
                        {
                            var item1 = ordered[i];
                            var item2 = ordered[j];
                            CellRange merged = null;

                            if (item1.FromIndex.RowIndex == item2.FromIndex.RowIndex
                                && item1.ToIndex.RowIndex == item2.ToIndex.RowIndex)
                            {//to the left or to the right
                                if (item2.ToIndex.ColumnIndex == item1.FromIndex.ColumnIndex - 1)
                                {
                                    merged = new CellRange(item1.FromIndex, item2.ToIndex);
                                }
                                else if (item1.ToIndex.ColumnIndex == item2.FromIndex.ColumnIndex - 1)
                                {
                                    // For example, columns 0–1 and columns 2–3 over the same rows
                                    // become columns 0–3.
                                    merged = new CellRange(item1.FromIndex, item2.ToIndex);
                                }
                            }

                            if (merged != null)
                            {
                                ordered.RemoveAt(i);
                                ordered.Insert(i, merged);
                                ordered.RemoveAt(j);
                                j--;
                            }
                        }
                    }

                    // Each merge removes one list entry, so a change in count is how the loop
                    // knows a merge happened and the set must be rebuilt.
                    if (this.activeCellRanges.Count != ordered.Count)
                    {
                        this.activeCellRanges.Clear();

                        for (int i = 0; i < ordered.Count; i++)
                        {
                            CellRange cr = ordered[i];
                            this.AddActiveCellRange(cr);
                        }

                        didMerge = true;
                    }
                } while (didMerge);
            }
        }

        internal void RemoveRanges(IEnumerable<CellRange> ranges)
        {
            foreach (CellRange range in ranges)
            {
                // A range that matches a stored one exactly is removed whole, with no splitting.
                if (this.activeCellRanges.Contains(range))
                {
                    this.activeCellRanges.Remove(range);
                    continue;
                }

                // Snapshot of the stored ranges that overlap the removed one, taken before the set
                // is changed; if nothing overlaps, the set stays as it is.
                var intersections = this.activeCellRanges.Where(cr => cr.IntersectsWith(range)).ToList();

                foreach (CellRange intersection in intersections)
                {
                    // Remove the initial cell range and split it to remove the cells contained in the new cellRange
                    this.activeCellRanges.Remove(intersection);

                    // Adds back the parts of the stored range that lie outside the removed range.
                    foreach (CellRange cr in CellRange.GetDifference(intersection, range))
                    {
                        this.AddActiveCellRange(cr);
                    }
                }
            }
        }
    }
}
