using System;
using System.Collections.Generic;
using Telerik.Windows.Documents.Spreadsheet.Formatting;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
	/// <summary>
	/// Represent a rule that formats cells that begin with the supplied value.
	/// </summary>
	public class BeginsWithRule : SingleArgumentConditionalFormattingRule
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="BeginsWithRule"/> class.
		/// </summary>
		/// <param name="argument">The argument.</param>
		[Obsolete("This constructor is obsoleted, please use the one with formatting parameter instead.")]
		public BeginsWithRule( string argument )
			: base( argument )
		{
		}
			
		/// <summary>
		/// Initializes a new instance of the <see cref="BeginsWithRule"/> class.
		/// </summary>
		/// <param name="argument">The argument.</param>
		/// <param name="formatting">The formatting.</param>
		public BeginsWithRule( string argument, DifferentialFormatting formatting )
			: base( argument, formatting )
		{
		}


		internal override List<string> Formulas
		{
			get
			{
				List<string> list = new List<string>();
				// {0} is the raw argument and {1} is the range's top-left cell. Argument ab with a
				// range starting at A1 gives LEFT(A1,LEN("ab"))="ab".
				list.Add( string.Format( "LEFT({1},LEN(\"{0}\"))=\"{0}\"", this.RawArgument, this.GetRangeStart() ) );
				return list;
			}
		}


		protected override double Resolve( ICellValue value )
		{
			string stringResult = value.GetResultValueAsString( CellValueFormat.GeneralFormat );
			// Any value type is compared through its general-format text, so the number 123 begins
			// with 12. string.StartsWith(string) is case- and culture-sensitive.
			if( !stringResult.StartsWith( this.StringResult ) )
				return 0;
			return 1;
		}


		internal override ConditionalFormattingDxfRule CopyOverride( Worksheet targetWorksheet, CellIndex targetIndex )
		{
			// The argument is translated to the target position so relative references shift with
			// the copy.
			string argument = TranslateArgument( this.Argument, targetWorksheet, targetIndex );
			return new BeginsWithRule( argument, this.Formatting );
		}
	}
}
