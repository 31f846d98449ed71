using System;
using Telerik.Windows.Documents.Spreadsheet.Formatting;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
	/// <summary>
	/// Represents a rule that formats cells whith value that is greater than or equal to the supplied value.
	/// </summary>
	public class GreaterThanOrEqualToRule : SingleArgumentComparisonRule
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GreaterThanOrEqualToRule"/> class.
		/// </summary>
		/// <param name="argument">The argument.</param>
		[Obsolete("This constructor is obsoleted, please use the one with 3 parameters instead.")]
		public GreaterThanOrEqualToRule( string argument )
			: base( argument )
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GreaterThanOrEqualToRule"/> class.
		/// </summary>
		/// <param name="argument">The argument.</param>
		/// <param name="formatting">The formatting.</param>
		public GreaterThanOrEqualToRule( string argument, DifferentialFormatting formatting )
			: base( argument, formatting )
		{
		}

		protected override double ResolveComparables( IComparable cellValue, IComparable value )
		{
			// Equality passes. With argument 5, the values 5 and 6 format and 4 does not.
			if( cellValue.CompareTo( value ) < 0 )
				return 0;

			return 1;
		}


		internal override ConditionalFormattingDxfRule CopyOverride( Worksheet targetWorksheet, CellIndex targetIndex )
		{
			// The argument is translated to the target position so relative references shift with
			// the copy.
			string argument = TranslateArgument( this.Argument, targetWorksheet, targetIndex );
			return new GreaterThanOrEqualToRule( argument, this.Formatting );
		}
	}
}
