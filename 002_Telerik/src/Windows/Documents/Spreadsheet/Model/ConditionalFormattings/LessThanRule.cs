using System;
using Telerik.Windows.Documents.Spreadsheet.Formatting;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
	/// <summary>
	/// Represents a rule that formats cells whith value that is less than the supplied value.
	/// </summary>
	public class LessThanRule : SingleArgumentComparisonRule
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LessThanRule"/> class.
		/// </summary>
		/// <param name="argument">The argument.</param>
		[Obsolete("This constructor is obsoleted, please use the one with formatting parameter instead.")]
		public LessThanRule( string argument )
			: base( argument )
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LessThanRule"/> class.
		/// </summary>
		/// <param name="argument">The argument.</param>
		/// <param name="formatting">The formatting.</param>
		public LessThanRule( string argument, DifferentialFormatting formatting )
			: base( argument, formatting )
		{
		}


		protected override double ResolveComparables( IComparable cellValue, IComparable value )
		{
			// Equality fails. With argument 5, 4 formats and 5 does not.
			if( cellValue.CompareTo( value ) >= 0 )
				return 0;

			return 1;
		}


		internal override ConditionalFormattingDxfRule CopyOverride( Worksheet targetWorksheet, CellIndex targetIndex )
		{
			// Argument stays null until a cell has been resolved. Evaluating it at targetIndex
			// gives TranslateArgument a value to work with.
			if( this.Argument == null )
			{
				this.InitializeIndices( targetIndex );
			}

			string argument = TranslateArgument( this.Argument, targetWorksheet, targetIndex );
			return new LessThanRule( argument, this.Formatting );
		}
	}
}
