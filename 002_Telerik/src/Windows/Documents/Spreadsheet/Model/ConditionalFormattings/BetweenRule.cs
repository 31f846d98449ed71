using System;
using Telerik.Windows.Documents.Spreadsheet.Utilities;
using Telerik.Windows.Documents.Spreadsheet.Formatting;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
	/// <summary>
	/// Represents a conditional formatting rule that formats cells whose value is between two supplied values.
	/// </summary>
	public class BetweenRule : DoubleArgumentConditionalFormattingRule
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="BetweenRule"/> class.
		/// </summary>
		/// <param name="argument1">The first argument.</param>
		/// <param name="argument2">The second argument.</param>
		[Obsolete("This constructor is obsoleted, please use the one with 3 parameters instead.")]
		public BetweenRule( string argument1, string argument2 )
			: base( argument1, argument2 )
		{
			// Text cells are compared as strings against the argument strings. The numeric path in
			// Resolve would give 0 for them.
			this.RuleServiceLocator.RegisterService<TextCellValue>( new RuleService<TextCellValue>{ ResolveFunc = this.ResolveText } );
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BetweenRule"/> class.
		/// </summary>
		/// <param name="argument1">The first argument.</param>
		/// <param name="argument2">The second argument.</param>
		/// <param name="formatting">The formatting.</param>
		public BetweenRule( string argument1, string argument2, DifferentialFormatting formatting )
			: base( argument1, argument2, formatting )
		{
			this.RuleServiceLocator.RegisterService<TextCellValue>( new RuleService<TextCellValue>{ ResolveFunc = this.ResolveText } );
		}

		private double ResolveComparables<T>(T value, T first, T second) where T : IComparable<T>
		{
			// Inclusive at both ends and independent of bound order. With bounds (1,10) or (10,1),
			// the values 1, 5 and 10 all match and 11 does not.
			bool result = ( first.CompareTo( value ) <= 0 && second.CompareTo( value ) >= 0 ) ||
						   ( second.CompareTo( value ) <= 0 && first.CompareTo( value ) >= 0 );

			if( !result )
				return 0;

			return 1;
		}

		private double ResolveText( TextCellValue value )
		{
			// The cell's general-format text is compared using string.CompareTo, which is
			// culture-sensitive.
			string text = value.GetResultValueAsString( CellValueFormat.GeneralFormat );
			return this.ResolveComparables<string>( text, this.StringArgument1, this.StringArgument2 );
		}

		protected override double Resolve( ICellValue value )
		{
			double? doubleArgument1 = this.Argument1.GetAsDoubleOrNull();
			double? doubleArgument2 = this.Argument2.GetAsDoubleOrNull();
			double? number = value.GetAsDoubleOrNull();

			// If either bound or the cell value is not numeric, the result is 0.
			if( !doubleArgument1.HasValue || !doubleArgument2.HasValue || !number.HasValue )
				return 0;

			return ResolveComparables<double>( number.Value, doubleArgument1.Value, doubleArgument2.Value );
		}


		internal override ConditionalFormattingDxfRule CopyOverride( Worksheet targetWorksheet, CellIndex targetIndex )
		{
			// Uses the evaluated arguments, shifted to targetIndex, so the arguments must already
			// be initialized.
			string argument1 = TranslateArgument( this.Argument1, targetWorksheet, targetIndex );
			string argument2 = TranslateArgument( this.Argument2, targetWorksheet, targetIndex );
			return new BetweenRule( argument1, argument2, this.Formatting );
		}
	}
}
