using System;
using Telerik.Windows.Documents.Spreadsheet.Formatting;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
	/// <summary>
	/// Represents a rule that formats cells whith value that is greater than the supplied value.
	/// </summary>
	public class GreaterThanRule : SingleArgumentComparisonRule
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GreaterThanRule"/> class.
		/// </summary>
		/// <param name="argument">The argument.</param>
		[Obsolete("This constructor is obsoleted, please use the one with formatting parameter instead.")]
		public GreaterThanRule( string argument )
			: base( argument )
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GreaterThanRule"/> class.
		/// </summary>
		/// <param name="argument">The argument.</param>
		/// <param name="formatting">The formatting.</param>
		public GreaterThanRule( string argument, DifferentialFormatting formatting )
			: base( argument, formatting )
		{
		}


		protected override double ResolveComparables( IComparable cellValue, IComparable value )
		{
			// Equality fails. With argument 5, only values above 5 format, such as 6.
			if( cellValue.CompareTo( value ) <= 0 )
				return 0;

			return 1;
		}


		internal override ConditionalFormattingDxfRule CopyOverride( Worksheet targetWorksheet, CellIndex targetIndex )
		{
			// The argument is translated to the target position so relative references shift with
			// the copy.
			string argument = TranslateArgument( this.Argument, targetWorksheet, targetIndex );
			return new GreaterThanRule( argument, this.Formatting );
		}
	}
}
