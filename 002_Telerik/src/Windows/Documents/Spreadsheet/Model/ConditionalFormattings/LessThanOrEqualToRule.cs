using System;
using Telerik.Windows.Documents.Spreadsheet.Formatting;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
	/// <summary>
	/// Represents a rule that formats cells whith value that is less than or equal to the supplied value.
	/// </summary>
	public class LessThanOrEqualToRule : SingleArgumentComparisonRule
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LessThanOrEqualToRule"/> class.
		/// </summary>
		/// <param name="argument">The argument.</param>
		[Obsolete("This constructor is obsoleted, please use the one with formatting parameter instead.")]
		public LessThanOrEqualToRule( string argument )
			: base( argument )
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LessThanOrEqualToRule"/> class.
		/// </summary>
		/// <param name="argument">The argument.</param>
		/// <param name="formatting">The formatting.</param>
		public LessThanOrEqualToRule( string argument, DifferentialFormatting formatting )
			: base( argument, formatting )
		{
		}


		protected override double ResolveComparables( IComparable cellValue, IComparable value )
		{
			// Equality passes. With argument 5, the values 4 and 5 format and 6 does not.
			if( cellValue.CompareTo( value ) > 0 )
				return 0;

			return 1;
		}


		internal override ConditionalFormattingDxfRule CopyOverride( Worksheet targetWorksheet, CellIndex targetIndex )
		{
			// The argument is translated to the target position so relative references shift with
			// the copy.
			string argument = TranslateArgument( this.Argument, targetWorksheet, targetIndex );
			return new LessThanOrEqualToRule( argument, this.Formatting );
		}
	}
}
