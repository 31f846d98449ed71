/*
 * Draws as many six-operand curves as the front of the list allows, then one line from the next
 * two operands, so the list is meant to hold 6k+2 values.
 */
using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings;
using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators;
using Telerik.Windows.Documents.Core.PostScript.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;

namespace Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators
{
	/// <summary>
	/// The char strings RCurveLine operator.
	/// </summary>
	internal class RCurveLine : Operator
	{
        /// <summary>
        /// Executes the operator.
        /// </summary>
        /// <param name="interpreter">The char strings interpreter.</param>
		public override void Execute(BuildChar interpreter)
		{
			OperandsCollection operands = interpreter.Operands;

			// For example, eight operands 1..8 give CurveTo(1,2,3,4,5,6) and then LineTo(7,8); the
			// loop stops once fewer than six remain.
			while (operands.Count / 6 > 0)
			{
				int dx1 = operands.GetFirstAsInt();
				int dy1 = operands.GetFirstAsInt();
				int dx2 = operands.GetFirstAsInt();
				int dy2 = operands.GetFirstAsInt();
				int dx3 = operands.GetFirstAsInt();
				int dy3 = operands.GetFirstAsInt();

				Operator.CurveTo(interpreter, dx1, dy1, dx2, dy2, dx3, dy3);
			}

			int dxLine = operands.GetFirstAsInt();
			int dyLine = operands.GetFirstAsInt();

			Operator.LineTo(interpreter, dxLine, dyLine);

			operands.Clear();
		}
	}
}
