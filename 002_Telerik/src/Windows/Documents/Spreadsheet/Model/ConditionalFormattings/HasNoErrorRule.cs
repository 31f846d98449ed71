/*
 * Marks cells whose value is not an error by registering AutoSuccess, which always returns 1, for
 * number, text, empty, boolean and formula values. Any value with no matching service falls back
 * to the base Resolve, which returns 0, so an error cell stays unformatted. Formulas describes the
 * same test as NOT(ISERROR(...)) on the first cell of the rule's ranges.
 */
using System;
using System.Collections.Generic;
using Telerik.Windows.Documents.Spreadsheet.Formatting;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
	/// <summary>
	/// Represents a rule that formats only cells without error.
	/// </summary>
	public class HasNoErrorRule : ConditionalFormattingDxfRule
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="HasNoErrorRule"/> class.
		/// </summary>
		[Obsolete("This constructor is obsoleted, please use the one with formatting parameter instead.")]
		public HasNoErrorRule()
		{
			// ResolveRule replaces a formula value with its result before the service lookup. A
			// formula that evaluates to an error is therefore looked up by its result type and
			// gets 0.
			this.RuleServiceLocator.RegisterService<NumberCellValue>( new RuleService<NumberCellValue>{ ResolveFunc = AutoSuccess } );
			this.RuleServiceLocator.RegisterService<TextCellValue>( new RuleService<TextCellValue>{ ResolveFunc = AutoSuccess } );
			this.RuleServiceLocator.RegisterService<EmptyCellValue>( new RuleService<EmptyCellValue>{ ResolveFunc = AutoSuccess } );
			this.RuleServiceLocator.RegisterService<BooleanCellValue>( new RuleService<BooleanCellValue>{ ResolveFunc = AutoSuccess } );
			this.RuleServiceLocator.RegisterService<FormulaCellValue>( new RuleService<FormulaCellValue>{ ResolveFunc = AutoSuccess } );
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HasNoErrorRule"/> class.
		/// </summary>
		/// <param name="formatting">The formatting.</param>
		public HasNoErrorRule( DifferentialFormatting formatting )
			: base( formatting )
		{
			// These are the same registrations as in the obsolete constructor, and both lists must
			// stay identical for the two constructors to behave alike.
			this.RuleServiceLocator.RegisterService<NumberCellValue>( new RuleService<NumberCellValue>{ ResolveFunc = AutoSuccess } );
			this.RuleServiceLocator.RegisterService<TextCellValue>( new RuleService<TextCellValue>{ ResolveFunc = AutoSuccess } );
			this.RuleServiceLocator.RegisterService<EmptyCellValue>( new RuleService<EmptyCellValue>{ ResolveFunc = AutoSuccess } );
			this.RuleServiceLocator.RegisterService<BooleanCellValue>( new RuleService<BooleanCellValue>{ ResolveFunc = AutoSuccess } );
			this.RuleServiceLocator.RegisterService<FormulaCellValue>( new RuleService<FormulaCellValue>{ ResolveFunc = AutoSuccess } );
		}

		/// <summary>
		/// GetRangeStart reads the first range in ValueContextInternal, so InitializeValueContext
		/// must run before this is read. For example, ranges starting at B2 give NOT(ISERROR(B2)).
		/// </summary>
		internal override List<string> Formulas
		{
			get
			{
				List<string> list = new List<string>();
				list.Add( string.Format( "NOT(ISERROR({0}))", this.GetRangeStart() ) );
				return list;
			}
		}


		/// <summary>
		/// The rule has no arguments, so a copy carries only the formatting, and the target
		/// worksheet and index are not used.
		/// </summary>
		internal override ConditionalFormattingDxfRule CopyOverride( Worksheet targetWorksheet, CellIndex targetRange )
		{
			return new HasNoErrorRule( this.Formatting );
		}
	}
}
