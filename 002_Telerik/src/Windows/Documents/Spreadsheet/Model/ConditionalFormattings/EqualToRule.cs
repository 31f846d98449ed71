using System;
using Telerik.Windows.Documents.Spreadsheet.Formatting;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
	/// <summary>
	/// Represents a rule that compares that the values are equal and formats the cell if they are.
	/// </summary>
	public class EqualToRule : SingleArgumentConditionalFormattingRule
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="EqualToRule"/> class.
		/// </summary>
		/// <param name="argument">The argument.</param>
		[Obsolete("This constructor is obsoleted, please use the one with formatting parameter instead.")]
		public EqualToRule( string argument )
			: base( argument )
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EqualToRule"/> class.
		/// </summary>
		/// <param name="argument">The argument.</param>
		/// <param name="formatting">The formatting.</param>
		public EqualToRule( string argument, DifferentialFormatting formatting )
			: base( argument, formatting )
		{
		}

		protected override double Resolve( ICellValue value )
		{
			// Relies on ICellValue.Equals between the cell's result value and the argument
			// evaluated for this cell. There is no separate text or number handling. 1 formats the
			// cell.
			return value.Equals( this.Argument ) ? 1 : 0;
		}


		internal override ConditionalFormattingDxfRule CopyOverride( Worksheet targetWorksheet, CellIndex targetIndex )
		{
			// The argument is translated to the target position so relative references shift with
			// the copy.
			string argument = TranslateArgument( this.Argument, targetWorksheet, targetIndex );
			return new EqualToRule( argument, this.Formatting );
		}
	}
}
