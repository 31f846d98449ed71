/*
 * Formats cells whose value lies outside the closed interval between two arguments, whichever
 * order the arguments are given in. Text values are compared as strings against both arguments
 * rendered in general format, and empty cells always match through AutoSuccess. All other values
 * go through Resolve, which compares them as numbers. ResolveComparables orders the two bounds
 * before testing the value.
 */
using System;
using Telerik.Windows.Documents.Spreadsheet.Formatting;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
	/// <summary>
	/// Represents a conditional formatting rule that formats cells whose value is not between two supplied values.
	/// </summary>
	public class NotBetweenRule : DoubleArgumentConditionalFormattingRule
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="NotBetweenRule"/> class.
		/// </summary>
		/// <param name="first">The first.</param>
		/// <param name="second">The second.</param>
		[Obsolete("This constructor is obsoleted, please use the one with formatting parameter instead.")]
		public NotBetweenRule( string first, string second )
			: base( first, second )
		{
			this.RuleServiceLocator.RegisterService<TextCellValue>( new RuleService<TextCellValue>{ ResolveFunc = this.ResolveText } );
			// An empty cell counts as outside the range and is formatted without any comparison.
			this.RuleServiceLocator.RegisterService<EmptyCellValue>( new RuleService<EmptyCellValue>{ ResolveFunc = AutoSuccess } );
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NotBetweenRule"/> class.
		/// </summary>
		/// <param name="first">The first.</param>
		/// <param name="second">The second.</param>
		/// <param name="formatting">The formatting.</param>
		public NotBetweenRule( string first, string second, DifferentialFormatting formatting )
			: base( first, second, formatting )
		{
			this.RuleServiceLocator.RegisterService<TextCellValue>( new RuleService<TextCellValue>{ ResolveFunc = this.ResolveText } );
			this.RuleServiceLocator.RegisterService<EmptyCellValue>( new RuleService<EmptyCellValue>{ ResolveFunc = AutoSuccess } );
		}

	
		/// <summary>
		/// Uses string.CompareTo, which is culture-sensitive. With arguments c and x, the text b
		/// gives 1 and d gives 0.
		/// </summary>
		private double ResolveText( TextCellValue value )
		{
			return this.ResolveComparables<string>( value.Value, this.StringArgument1, this.StringArgument2 );
		}

		protected override double Resolve( ICellValue value )
		{
			// InitializeIndices has already parsed both arguments for this cell before Resolve
			// runs.
			double? doubleArgument1 = this.Argument1.GetAsDoubleOrNull();
			double? doubleArgument2 = this.Argument2.GetAsDoubleOrNull();
			double? number = value.GetAsDoubleOrNull();

			// If either argument or the cell value has no numeric form, the result is 0 and the
			// cell is not formatted.
			if( !doubleArgument1.HasValue || !doubleArgument2.HasValue || !number.HasValue )
				return 0;

			return this.ResolveComparables<double>( number.Value, doubleArgument1.Value, doubleArgument2.Value );
		}


		private double ResolveComparables<T>(T value, T first, T second) where T : IComparable<T>
		{
			T secondArgument;
			T firstArgument;

			// Puts the smaller argument first, so the test works whatever order the user gave.
			// Equal arguments take the else branch, and the result is the same because both bounds
			// match.
			if( first.CompareTo( second ) < 0 )
			{
				firstArgument = first;
				secondArgument = second;
			}
			else
			{
				firstArgument = second;
				secondArgument = first;
			}

			// Both bounds count as inside. With arguments 10 and 5, firstArgument becomes 5 and
			// secondArgument 10, so 4 and 11 give 1 while 5, 7 and 10 give 0.
			bool result = ( firstArgument.CompareTo( value ) > 0 || secondArgument.CompareTo( value ) < 0 );

			if( !result )
				return 0;

			return 1;
		}


		/// <summary>
		/// Translates each argument for the target cell separately, then builds a new rule with the
		/// same formatting, whose constructor registers the text and empty services again.
		/// </summary>
		internal override ConditionalFormattingDxfRule CopyOverride( Worksheet targetWorksheet, CellIndex targetIndex )
		{
			string argument1 = TranslateArgument( this.Argument1, targetWorksheet, targetIndex );
			string argument2 = TranslateArgument( this.Argument2, targetWorksheet, targetIndex );
			return new NotBetweenRule( argument1, argument2, this.Formatting );
		}
	}
}
