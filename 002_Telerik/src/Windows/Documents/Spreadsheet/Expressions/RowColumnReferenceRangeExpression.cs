/*
 * Wraps a whole-row or whole-column range around a cached CellReferenceRangeExpression, which does
 * the actual referencing and evaluation. The public constructors first decide whether the range
 * covers rows or columns. InitializeFields then builds the range, takes the inner expression from
 * the workbook cache and passes it to the InnerExpression setter. The setter keeps the from and to
 * references in step with the inner range and relays its invalidation events. Evaluation,
 * translation and cloning defer to the inner expression, while ToString prints only the row or
 * column ends.
 */
using System;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Expressions
{
    internal class RowColumnReferenceRangeExpression : RadExpression
    {
        #region Fields

        /// <summary>
        /// Assign this only through the InnerExpression setter, which moves the event subscription
        /// and refreshes from and to.
        /// </summary>
        CellReferenceRangeExpression innerExpression;

        RowColumnReference from;
        RowColumnReference to;

        /// <summary>
        /// True for column ranges and false for row ranges. Every constructor sets it before
        /// InnerExpression is assigned, because the setter reads it to choose between column and
        /// row references.
        /// </summary>
        readonly bool isWholeColumnRef;
        readonly bool isValid;

        #endregion

        #region Constructors

        /// <summary>
        /// Used by CloneAndTranslate to wrap an inner range that has already been translated,
        /// keeping the whole-row or whole-column kind of the source.
        /// </summary>
        RowColumnReferenceRangeExpression(CellReferenceRangeExpression radExpression, bool isWholeColumnRef)
        {
            this.isWholeColumnRef = isWholeColumnRef;
            this.InnerExpression = radExpression;
            // Read after the setter runs, so the clone reports the validity of its translated
            // inner range.
            this.isValid = this.innerExpression.IsValid;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RowColumnReferenceRangeExpression"/> class.
        /// </summary>
        public RowColumnReferenceRangeExpression(string from, string to, string worksheetName, bool isWorksheetAbsolute, Worksheet worksheet, int rowIndex, int columnIndex)
        {
            // A column range needs both ends to be valid column names, such as "A" and "C".
            // Anything else, such as "1" and "3", is treated as a row range.
            this.isWholeColumnRef = NameConverter.IsValidColumnName(from) && NameConverter.IsValidColumnName(to);

            var value = this.isWholeColumnRef ?
                CellAreaReference.CreateWholeColumnFromTwoCellNames(from, to, columnIndex, true) :
                CellAreaReference.CreateWholeRowFromTwoCellNames(from, to, rowIndex, true);

            this.InitializeFields(worksheet, isWorksheetAbsolute, value, worksheetName);

            // Read only after InitializeFields, because the inner expression exists only once it
            // has run.
            this.isValid = this.innerExpression.IsValid;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RowColumnReferenceRangeExpression"/> class.
        /// </summary>
        public RowColumnReferenceRangeExpression(string worksheetName, bool isWorksheetAbsolute, Worksheet worksheet, CellAreaReference area)
        {
            // An area spanning every column is a set of whole rows, so the flag is false here. An
            // area covering all rows and all columns also takes this branch.
            if (area.ColumnsCount == SpreadsheetDefaultValues.ColumnCount)
            {
                this.isWholeColumnRef = false;
            }
            else if (area.RowsCount == SpreadsheetDefaultValues.RowCount)
            {
                this.isWholeColumnRef = true;
            }
            else
            {
                throw new ArgumentException("The CellAreaReference must refer to an entire row or column.");
            }

            this.InitializeFields(worksheet, isWorksheetAbsolute, area, worksheetName);

            this.isValid = this.innerExpression.IsValid;
        }

        #endregion

        #region Properties

        internal bool IsValid
        {
            get
            {
                return this.isValid;
            }
        }

        public CellReferenceRangeExpression InnerExpression
        {
            get
            {
                return this.innerExpression;
            }
            set
            {
                Guard.ThrowExceptionIfNull(value, "InnerExpression");

                // Unsubscribing first stops the replaced expression from invalidating this
                // wrapper. This is null on the first assignment from a constructor.
                if (this.innerExpression != null)
                {
                    this.innerExpression.ValueInvalidated -= this.InnerExpression_ValueInvalidated;
                }

                this.innerExpression = value;

                this.innerExpression.ValueInvalidated += this.InnerExpression_ValueInvalidated;

                // Refreshes the row or column ends from the new range so that ToString prints the
                // current range.
                if (this.isWholeColumnRef)
                {
                    this.from = this.innerExpression.CellReferenceRange.FromCellReference.ColumnReference;
                    this.to = this.innerExpression.CellReferenceRange.ToCellReference.ColumnReference;
                }
                else
                {
                    this.from = this.innerExpression.CellReferenceRange.FromCellReference.RowReference;
                    this.to = this.innerExpression.CellReferenceRange.ToCellReference.RowReference;
                }
            }
        }

        #endregion

        #region Event Handlers

        void InnerExpression_ValueInvalidated(object sender, EventArgs e)
        {
            this.InvalidateValue();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Evaluation is delegated: the value is the inner range expression itself.
        /// </summary>
        protected override RadExpression GetValueOverride()
        {
            return this.innerExpression;
        }

        internal override RadExpression CloneAndTranslate(ExpressionCloneAndTranslateContext context)
        {
            // The context clones and translates the inner range, and the private constructor
            // rewraps it so the clone keeps the row or column kind.
            RowColumnReferenceRangeExpression value = new RowColumnReferenceRangeExpression((CellReferenceRangeExpression)this.innerExpression.CloneAndTranslate(context), this.isWholeColumnRef);
            return value;
        }

        internal override string ToString(SpreadsheetCultureHelper cultureInfo)
        {
            Func<RowColumnReference, string> converter = NameConverter.ConvertRowReferenceToName;

            if (this.isWholeColumnRef)
            {
                converter = NameConverter.ConvertColumnReferenceToName;
            }

            // A worksheet prefix is added only when the inner range is worksheet-absolute.
            // Otherwise the text is just the two ends; for example, columns A to C give "A:C".
            string workbookAbsoluteRef = string.Empty;
            CellReferenceRange innerExpressionRange = this.InnerExpression.CellReferenceRange;
            if (innerExpressionRange.IsWorksheetAbsolute)
            {
                workbookAbsoluteRef = innerExpressionRange.WorksheetReference.ToString();
            }

            string value = workbookAbsoluteRef + converter(from) + ":" + converter(to);
            return value;
        }

        internal override void Translate(ExpressionTranslateContext context)
        {
            // Translation happens on the inner expression only.
            this.innerExpression.Translate(context);
        }

        void InitializeFields(Worksheet worksheet, bool isWorksheetAbsolute, CellAreaReference area, string worksheetName)
        {
            // The InnerExpression setter below overwrites these ends from the cached expression's
            // range.
            this.from = this.isWholeColumnRef ? area.FromCellReference.ColumnReference : area.FromCellReference.RowReference;
            this.to = this.isWholeColumnRef ? area.ToCellReference.ColumnReference : area.ToCellReference.RowReference;

            CellReferenceRange cellReferenceRange = new CellReferenceRange(worksheet.Workbook, worksheetName, isWorksheetAbsolute, area);

            // The expression comes from the workbook's cache rather than being constructed
            // directly, so several wrappers may share and subscribe to the same instance.
            CellReferenceRangeExpression expression = worksheet.Workbook.CellReferenceRangeExpressionCache.GetOrCreateExpression(cellReferenceRange);

            this.InnerExpression = expression;
        }

        #endregion
    }
}
