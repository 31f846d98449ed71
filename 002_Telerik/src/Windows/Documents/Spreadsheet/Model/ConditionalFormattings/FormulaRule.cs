/*
 * Evaluates a user formula at each checked cell and maps the result to 1, which applies the
 * formatting, or 0. ResolveRule is overridden, so the rule service locator and Resolve are
 * skipped. Instead, a new formula value is built on every call at the cell's row and column, which
 * lets relative references in the formula move with the cell. Copying keeps the formula text
 * unchanged.
 */
using System;
using System.Collections.Generic;
using Telerik.Windows.Documents.Spreadsheet.Expressions;
using Telerik.Windows.Documents.Spreadsheet.Formatting;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
	/// <summary>
	/// Represents a rule based on a Boolean formula.
	/// </summary>
	public class FormulaRule : ConditionalFormattingDxfRule
	{
		private readonly string formula;

		/// <summary>
		/// Initializes a new instance of the <see cref="FormulaRule" /> class.
		/// </summary>
		/// <param name="formula">The formula.</param>
		[Obsolete("This constructor is obsoleted, please use the one with formatting parameter instead.")]
		public FormulaRule( string formula )
		{
			this.formula = formula;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FormulaRule"/> class.
		/// </summary>
		/// <param name="formula">The formula.</param>
		/// <param name="formatting">The formatting.</param>
		public FormulaRule( string formula, DifferentialFormatting formatting )
			: base( formatting )
		{
			this.formula = formula;
		}


		internal override List<string> Formulas
		{
			get
			{
				List<string> list = new List<string>();
				list.Add( this.formula );
				return list;
			}
		}

		internal override double ResolveRule( ICellValue value, CellIndex cellIndex )
		{
			string stringFormula = this.formula;
			if( !RadExpression.StartsLikeExpression( stringFormula ) )
			{
				// Text without a leading expression marker gets "=" added in front, so
				// CellValueFactory.Create parses it as a formula: for example, A1>5 becomes =A1>5.
				stringFormula = "=" + stringFormula;
			}
			ICellValue icvFormula = CellValueFactory.Create( stringFormula, this.Worksheet, cellIndex.RowIndex, cellIndex.ColumnIndex, new SpreadsheetCultureHelper() );
			FormulaCellValue formulaCellValue = icvFormula as FormulaCellValue;
			// A formula value is replaced by its computed result, so the switch below inspects the
			// outcome rather than the formula.
			if( formulaCellValue != null )
			{
				icvFormula = formulaCellValue.GetResultValueAsCellValue();
			}

			// Only numbers, booleans and text can succeed. Any nonzero number such as 2 or -0.5
			// gives 1, true gives 1, and text gives 1 only when its upper-cased form is TRUE.
			// Empty, rich text, error and any other result type fall through to 0.
			switch( icvFormula.ResultValueType )
			{
				case CellValueType.Empty:
					break;
				case CellValueType.Number:
					NumberCellValue numValue = icvFormula as NumberCellValue;
					return numValue.Value != 0 ? 1 : 0; ;
				case CellValueType.Boolean:
					BooleanCellValue boolValue = icvFormula as BooleanCellValue;
					return !boolValue.Value ? 0 : 1;
				case CellValueType.Formula:
					break;
				case CellValueType.Text:
					TextCellValue textValue = icvFormula as TextCellValue;
					return textValue.Value.ToUpper() != "TRUE" ? 0 : 1;
				case CellValueType.RichText:
					break;
				case CellValueType.Error:
					break;
			}
			return 0;
		}


		/// <summary>
		/// The formula text is reused as is, and the target worksheet and index are not used.
		/// </summary>
		internal override ConditionalFormattingDxfRule CopyOverride( Worksheet targetWorksheet, CellIndex targetRange )
		{
			return new FormulaRule( this.formula, this.Formatting );
		}
	}
}
