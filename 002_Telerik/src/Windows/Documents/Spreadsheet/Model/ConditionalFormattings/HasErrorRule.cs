using System;
using System.Collections.Generic;
using Telerik.Windows.Documents.Spreadsheet.Formatting;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
	/// <summary>
	/// Represents a rule that formats cells that contain an error.
	/// </summary>
	public class HasErrorRule : ConditionalFormattingDxfRule
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="HasErrorRule"/> class.
		/// </summary>
		[Obsolete("This constructor is obsoleted, please use the one with formatting parameter instead.")]
		public HasErrorRule()
		{
			// Only error values have a resolver. Every other value type falls through to Resolve.
			this.RuleServiceLocator.RegisterService<ErrorCellValue>( new RuleService<ErrorCellValue>{ ResolveFunc = AutoSuccess } );
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HasErrorRule"/> class.
		/// </summary>
		/// <param name="formatting">The formatting.</param>
		public HasErrorRule( DifferentialFormatting formatting )
			: base( formatting )
		{
			this.RuleServiceLocator.RegisterService<ErrorCellValue>( new RuleService<ErrorCellValue>{ ResolveFunc = AutoSuccess } );
		}

		internal override List<string> Formulas
		{
			get
			{
				List<string> list = new List<string>();
				// The formula tests the top-left cell of the first range. A range starting at A1
				// gives ISERROR(A1).
				list.Add( string.Format( "ISERROR({0})", this.GetRangeStart() ) );
				return list;
			}
		}


		internal override ConditionalFormattingDxfRule CopyOverride( Worksheet targetWorksheet, CellIndex targetRange )
		{
			// The rule has no arguments, so nothing needs shifting for the new position.
			return new HasErrorRule( this.Formatting );
		}
	}
}
