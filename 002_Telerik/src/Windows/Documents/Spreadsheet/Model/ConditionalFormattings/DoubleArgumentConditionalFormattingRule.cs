/*
 * Stores the two raw argument strings of a two-value rule and turns them into cell values for the
 * cell being checked. ConditionalFormattingRule.ResolveRule calls InitializeIndices before it
 * dispatches to a registered service or to Resolve. This means Argument1 and Argument2 are already
 * set for that cell when subclasses such as BetweenRule and NotBetweenRule compare against them.
 * Formulas exposes the raw strings unchanged.
 */
using System;
using System.Collections.Generic;
using Telerik.Windows.Documents.Spreadsheet.Expressions;
using Telerik.Windows.Documents.Spreadsheet.Formatting;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
	/// <summary>
	/// Provides behavior of conditional formatting rule with two values (for example equal to).
	/// </summary>
	public abstract class DoubleArgumentConditionalFormattingRule : ConditionalFormattingDxfRule
	{
		/// <summary>
		/// Argument text as given to the constructor, parsed again into Argument1 and Argument2 on
		/// every InitializeIndices call.
		/// </summary>
		string rawArgument1;
		string rawArgument2;


		/// <summary>
		/// Initializes a new instance of the <see cref="DoubleArgumentConditionalFormattingRule"/> class.
		/// </summary>
		/// <param name="argument1">The first argument.</param>
		/// <param name="argument2">The second argument.</param>
		[Obsolete("This constructor is obsoleted, please use the one with 3 parameters instead.")]
		protected DoubleArgumentConditionalFormattingRule( string argument1, string argument2 )
		{
			this.RawArgument1 = argument1;
			this.RawArgument2 = argument2;
		}

		protected DoubleArgumentConditionalFormattingRule( string argument1, string argument2, DifferentialFormatting formatting )
			: base( formatting )
		{
			this.RawArgument1 = argument1;
			this.RawArgument2 = argument2;
		}

		/// <summary>
		/// Returns both raw strings in order, instead of one generated formula as the
		/// single-argument rules do.
		/// </summary>
		internal override List<string> Formulas
		{
			get
			{
				List<string> list = new List<string>();
				list.Add( this.RawArgument1 );
				list.Add( this.RawArgument2 );
				return list;
			}
		}

		internal string RawArgument1
		{
			get
			{
				return this.rawArgument1;
			}
			set
			{
				if( this.rawArgument1 != value )
				{
					this.rawArgument1 = value;
				}
			}
		}

		internal string RawArgument2
		{
			get
			{
				return this.rawArgument2;
			}
			set
			{
				if( this.rawArgument2 != value )
				{
					this.rawArgument2 = value;
				}
			}
		}

		internal ICellValue Argument1 { get; set; }
		internal ICellValue Argument2 { get; set; }

		/// <summary>
		/// Argument1 is assigned by InitializeIndices, so read this only after that call for the
		/// current cell.
		/// </summary>
		internal string StringArgument1
		{
			get
			{
				return this.Argument1.GetResultValueAsString( CellValueFormat.GeneralFormat );
			}
		}

		internal string StringArgument2
		{
			get
			{
				return this.Argument2.GetResultValueAsString( CellValueFormat.GeneralFormat );
			}
		}

		/// <summary>
		/// Text that starts like an expression becomes a formula value evaluated at this row and
		/// column, and other text becomes a plain value in general format. Relative references
		/// therefore follow whichever cell is being checked.
		/// </summary>
		internal override void InitializeIndices( CellIndex cellIndex )
		{
			this.Argument1 = ConvertToCellValue( this.rawArgument1, this.Worksheet, cellIndex );
			this.Argument2 = ConvertToCellValue( this.rawArgument2, this.Worksheet, cellIndex );
		}
	}
}
