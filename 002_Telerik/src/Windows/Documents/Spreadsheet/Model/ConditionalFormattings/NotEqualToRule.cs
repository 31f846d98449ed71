using System;
using Telerik.Windows.Documents.Spreadsheet.Formatting;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
	/// <summary>
	/// Represents a rule that compares that the values are equal and formats the cell if they are not.
	/// </summary>
	public class NotEqualToRule : SingleArgumentConditionalFormattingRule
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="NotEqualToRule"/> class.
		/// </summary>
		/// <param name="argument">The argument.</param>
		[Obsolete("This constructor is obsoleted, please use the one with formatting parameter instead.")]
		public NotEqualToRule( string argument )
			: base( argument )
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NotEqualToRule"/> class.
		/// </summary>
		/// <param name="argument">The argument.</param>
		/// <param name="formatting">The formatting.</param>
		public NotEqualToRule( string argument, DifferentialFormatting formatting )
			: base( argument, formatting )
		{
		}

		protected override double Resolve( ICellValue value )
		{
			// The inverse of EqualToRule. Any value that is not Equals to the argument formats.
			return value.Equals( this.Argument ) ? 0 : 1;
		}


		internal override ConditionalFormattingDxfRule CopyOverride( Worksheet targetWorksheet, CellIndex targetIndex )
		{
			// The argument is translated to the target position so relative references shift with
			// the copy.
			string argument = TranslateArgument( this.Argument, targetWorksheet, targetIndex );
			return new NotEqualToRule( argument, this.Formatting );
		}
	}
}
