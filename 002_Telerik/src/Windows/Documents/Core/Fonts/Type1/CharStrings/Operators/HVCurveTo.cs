/*
 * Expands a horizontal-then-vertical curve operator into pairs of Operator.CurveTo calls, reading
 * operands from the front in groups of eight. The count modulo 8 decides whether the list starts
 * with a full group or with a single four-operand curve, and a lone trailing operand supplies the
 * final delta that would otherwise be 0.
 */
using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings;
using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators;
using Telerik.Windows.Documents.Core.PostScript.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;

namespace Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators
{
    /// <summary>
    /// The char strings interpreter HVCurveTo operator.
    /// </summary>
	internal class HVCurveTo : Operator
	{
        /// <summary>
        /// Executes the operator.
        /// </summary>
        /// <param name="interpreter">The char strings interpreter.</param>
		public override void Execute(BuildChar interpreter)
		{
			OperandsCollection operands = interpreter.Operands;

			// Counts of 8k or 8k+1 are whole groups. For example, 1..8 gives CurveTo(1,0,2,3,0,4)
			// then CurveTo(0,5,6,7,8,0), and a ninth operand 9 replaces that last 0.
			if (operands.Count % 8 == 0 || operands.Count % 8 == 1)
			{
				while (operands.Count / 8 > 0)
				{
					int dx1 = operands.GetFirstAsInt();
					int dx2 = operands.GetFirstAsInt();
					int dy2 = operands.GetFirstAsInt();
					int dy3 = operands.GetFirstAsInt();
					int dy4 = operands.GetFirstAsInt();
					int dx5 = operands.GetFirstAsInt();
					int dy5 = operands.GetFirstAsInt();
					int dx6 = operands.GetFirstAsInt();
					int dy6 = operands.Count == 1 ? operands.GetFirstAsInt() : 0;

					Operator.CurveTo(interpreter, dx1, 0, dx2, dy2, 0, dy3);
					Operator.CurveTo(interpreter, 0, dy4, dx5, dy5, dx6, dy6);
				}
			}
			else
			{
				// Other counts start with one curve from four operands plus an optional fifth:
				// 1..5 gives CurveTo(1,0,2,3,5,4).
				int dx1 = operands.GetFirstAsInt();
				int dx2 = operands.GetFirstAsInt();
				int dy2 = operands.GetFirstAsInt();
				int dy3 = operands.GetFirstAsInt();
				int dy4 = operands.Count == 1 ? operands.GetFirstAsInt() : 0;

				Operator.CurveTo(interpreter, dx1, 0, dx2, dy2, dy4, dy3);

				while (operands.Count / 8 > 0)
				{
					int dy1 = operands.GetFirstAsInt();
					int dx2_2 = operands.GetFirstAsInt();
					int dy2_2 = operands.GetFirstAsInt();
					int dx3 = operands.GetFirstAsInt();
					int dx4 = operands.GetFirstAsInt();
					int dx5 = operands.GetFirstAsInt();
					int dy5 = operands.GetFirstAsInt();
					int dy6 = operands.GetFirstAsInt();

					dy4 = operands.Count == 1 ? operands.GetFirstAsInt() : 0;

					Operator.CurveTo(interpreter, 0, dy1, dx2_2, dy2_2, dx3, 0);
					Operator.CurveTo(interpreter, dx4, 0, dx5, dy5, dy4, dy6);
				}
			}

			// Clear discards any remainder, such as a lone operand when the count is 1.
			operands.Clear();
		}
	}
}
