using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.Spreadsheet.Commands.WorksheetCommands;
using Telerik.Windows.Documents.Spreadsheet.Core;
using Telerik.Windows.Documents.Spreadsheet.Expressions;
using Telerik.Windows.Documents.Spreadsheet.PropertySystem;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
	/// <summary>
	/// Represents a generic conditional formatting rule.
	/// </summary>
	public abstract class ConditionalFormattingRule
	{
		/// <summary>
		/// Created lazily by the RuleServiceLocator property. Subclass constructors register
		/// per-value-type resolvers here, and these take precedence over Resolve.
		/// </summary>
		RuleServiceLocator ruleServiceLocator;

		/// <summary>
		/// Copies the content of the this rule to new one
		/// shifting the relative references to match the new position of the conditional formatting.
		/// </summary>
		/// <param name="targetWorksheet">The target worksheet.</param>
		/// <param name="targetIndex">The target index.</param>
		/// <returns>New rule with shifted references.</returns>
		internal abstract ConditionalFormattingRule Copy( Worksheet targetWorksheet, CellIndex targetIndex );

		/// <summary>
		/// Rules with two arguments, error checks, a formula or begins-with text override this and
		/// build a new list on each read.
		/// </summary>
		internal virtual List<string> Formulas => this.formulas;		//Overriden in DoubleArgumentConditionalFormattingRule

		/// <summary>
		/// SwapPriorityInternal only exchanges two values, so the set of priorities across rules
		/// stays the same.
		/// </summary>
		internal int Priority { get; set; }

		private readonly List<string> formulas = new List<string>();

		private readonly object lockObject = new object();

		[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "value" )]
		protected static double AutoSuccess( ICellValue value )
		{
			// Resolver for value types that always match, whatever the value. 1 means the cell
			// gets the formatting.
			return 1;
		}

		/// <exclude />
		[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "value" )]
		protected static double AutoFail( ICellValue value )
		{
			// Resolver counterpart that always returns 0, meaning no formatting.
			return 0;
		}

		/// <summary>
		/// Swaps the priority.
		/// </summary>
		/// <param name="rule">The rule.</param>
		public void SwapPriority( ConditionalFormattingRule rule )
		{
			// Goes through the workbook command rather than calling SwapPriorityInternal directly,
			// so the swap runs as a command.
			SwapConditionalFormattingPriorityCommandContext context = new SwapConditionalFormattingPriorityCommandContext( this, rule );
			WorkbookCommands.SwapConditionalFormattingPriority.Execute( context );
		}

		internal void SwapPriorityInternal( ConditionalFormattingRule rule )
		{
			// Layout updates are suspended so both priority writes and the invalidation land as
			// one update. Disposing the scope resumes updates even if an exception is thrown.
			using( new UpdateScope( this.Worksheet.Workbook.SuspendLayoutUpdate, this.Worksheet.Workbook.ResumeLayoutUpdate ) )
			{
				// Keep the old value before overwriting it. Priorities 1 and 3 become 3 and 1.
				int oldPriority = this.Priority;

				this.Priority = rule.Priority;
				rule.Priority = oldPriority;

				this.Worksheet.InvalidateLayout();
			}
		}

		/// <summary>
		/// Resolve the cell value result.
		/// </summary>
		/// <param name="value">the cell to be resolved.</param>
		/// <returns>A double value representing the result value.</returns>
		protected virtual double Resolve( ICellValue value )
		{
			// Used only when no resolver is registered for the value's type. 0 means not
			// formatted.
			return 0;
		}

		/// <summary>
		/// Gets the rule service locator.
		/// </summary>
		/// <value>The rule service locator.</value>
		internal RuleServiceLocator RuleServiceLocator
		{
			get
			{
				if( this.ruleServiceLocator == null )
				{
					this.ruleServiceLocator = new RuleServiceLocator();
				}

				return this.ruleServiceLocator;
			}
		}

		/// <summary>
		/// Gets the owner worksheet.
		/// </summary>
		/// <value>The owner worksheet.</value>
		internal Worksheet Worksheet
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the value context.
		/// </summary>
		/// <value>The value context.</value>
		internal ValueContext ValueContextInternal
		{
			get;
			set;
		}

		internal static ICellValue ConvertToCellValue( string argument, Worksheet worksheet, CellIndex cellIndex )
		{
			ICellValue cellValue;

			// Text that starts like an expression is parsed as a formula at cellIndex, so relative
			// references resolve for that cell. Anything else is parsed as a plain value with
			// general format.
			if( RadExpression.StartsLikeExpression( argument ) )
			{
				cellValue = CellValueFactory.Create( argument, worksheet, cellIndex.RowIndex, cellIndex.ColumnIndex, new SpreadsheetCultureHelper() );
			}
			else
			{
				cellValue = CellValueFactory.ToCellValue( argument, worksheet, cellIndex.RowIndex, cellIndex.ColumnIndex, CellValueFormat.GeneralFormat );
			}

			return cellValue;
		}

		internal virtual void InitializeValueContext( IEnumerable<CellRange> cellRanges, Worksheet worksheet )
		{
			this.ValueContextInternal = new ValueContext( cellRanges, worksheet );
		}

		internal string GetRangeStart()
		{
			// Requires InitializeValueContext to have run with at least one range. The top-left
			// cell of the first range is used.
			CellRange cellRange = this.ValueContextInternal.CellRanges.FirstOrDefault();
			return NameConverter.ConvertCellIndexToName( cellRange.FromIndex );
		}

		internal virtual void InitializeIndices( CellIndex cellIndex )
		{
		}

		internal virtual double ResolveRule( ICellValue value, CellIndex cellIndex )
		{
			// InitializeIndices writes per-cell argument state onto this shared rule. The lock
			// keeps concurrent evaluations of different cells from mixing their arguments.
			lock( this.lockObject )
			{
				// A formula cell is judged by its computed result, not by its formula text.
				FormulaCellValue formulaCellValue = value as FormulaCellValue;
				if( formulaCellValue != null )
				{
					value = formulaCellValue.GetResultValueAsCellValue();
				}

				// Must run before resolving, so the arguments are evaluated relative to this cell.
				this.InitializeIndices( cellIndex );

				// A resolver registered for the value's type wins over Resolve.
				IRuleService ruleService = this.RuleServiceLocator.GetService<ICellValue>( value );
				if( ruleService != null )
				{
					return ruleService.Resolve( value );
				}

				return this.Resolve( value );
			}
		}
	}
}
