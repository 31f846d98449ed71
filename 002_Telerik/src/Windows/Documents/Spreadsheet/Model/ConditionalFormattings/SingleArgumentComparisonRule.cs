using System;
using Telerik.Windows.Documents.Spreadsheet.Utilities;
using Telerik.Windows.Documents.Spreadsheet.Formatting;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
	/// <summary>
	/// Provides behavior of conditional formatting rule with one comparison value and where the two compared values have to be comparable.
	/// </summary>
	public abstract class SingleArgumentComparisonRule : SingleArgumentConditionalFormattingRule
	{
		/// <summary>
		/// Implementations return 1 to format and 0 otherwise. They receive the cell value first
		/// and the argument second, both as doubles or both as strings.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Comparables" )]
		protected abstract double ResolveComparables( IComparable cellValue, IComparable value );

		/// <summary>
		/// Initializes a new instance of the <see cref="SingleArgumentComparisonRule"/> class.
		/// </summary>
		/// <param name="argument">The argument.</param>
		[Obsolete("This constructor is obsoleted, please use the one with formatting parameter instead.")]
		protected SingleArgumentComparisonRule( string argument )
			: base( argument )
		{
			this.RuleServiceLocator.RegisterService<TextCellValue>( new RuleService<TextCellValue>{ ResolveFunc = this.ResolveText } );
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SingleArgumentComparisonRule"/> class.
		/// </summary>
		/// <param name="argument">The argument.</param>
		/// <param name="formatting">The formatting.</param>
		protected SingleArgumentComparisonRule( string argument, DifferentialFormatting formatting )
			: base( argument, formatting )
		{
			// Text cells go to ResolveText instead of the numeric comparison below.
			this.RuleServiceLocator.RegisterService<TextCellValue>( new RuleService<TextCellValue>{ ResolveFunc = this.ResolveText } );
		}


		protected virtual double ResolveText( TextCellValue cellValue )
		{
			// Compares the cell text against StringResult as strings, not numerically.
			return this.ResolveComparables( cellValue.Value, this.StringResult );
		}


		protected override double Resolve( ICellValue value )
		{
			double? doubleArgument = this.Argument.GetAsDoubleOrNull();
			double? doubleResult = value.GetAsDoubleOrNull();

			// If the argument or the cell value is not numeric, the result is 0.
			if( !doubleArgument.HasValue || !doubleResult.HasValue )
				return 0;

			return this.ResolveComparables( doubleResult.Value, doubleArgument.Value );
		}
	}
}
