/*
 * Mirrors the horizontal-first curve operator with a vertical start, turning front-read operands
 * into pairs of Operator.CurveTo calls. Counts of 8k or 8k+1 are taken as full groups of eight,
 * other counts begin with one four-operand curve, and a single leftover operand becomes the last
 * delta of the final curve instead of 0.
 */
using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings;
using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators;
using Telerik.Windows.Documents.Core.PostScript.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;

namespace Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators
{
    /// <summary>
    /// The char strings interpreter VHCurveTo operator.
    /// </summary>
	internal class VHCurveTo : Operator
	{
        /// <summary>
        /// Executes the operator.
        /// </summary>
        /// <param name="interpreter">The char strings interpreter.</param>
		public override void Execute(BuildChar interpreter)
		{
			OperandsCollection operands = interpreter.Operands;

			// For example, 1..8 gives CurveTo(0,1,2,3,4,0) then CurveTo(5,0,6,7,0,8); a ninth
			// operand 9 makes the second call CurveTo(5,0,6,7,9,8).
			if (operands.Count % 8 == 0 || operands.Count % 8 == 1)
			{
				while (operands.Count / 8 > 0)
				{
					int dy1 = operands.GetFirstAsInt();
					int dx2 = operands.GetFirstAsInt();
					int dy2 = operands.GetFirstAsInt();
					int dx3 = operands.GetFirstAsInt();
					int dx4 = operands.GetFirstAsInt();
					int dx5 = operands.GetFirstAsInt();
					int dy5 = operands.GetFirstAsInt();
					int dy6 = operands.GetFirstAsInt();
					int dy4 = operands.Count == 1 ? operands.GetFirstAsInt() : 0;

					Operator.CurveTo(interpreter, 0, dy1, dx2, dy2, dx3, 0);
					Operator.CurveTo(interpreter, dx4, 0, dx5, dy5, dy4, dy6);
				}
			}
			else
			{
				// The leading curve puts its first operand in the second argument: 1..5 gives
				// CurveTo(0,1,2,3,4,5), and 1..4 gives CurveTo(0,1,2,3,4,0).
				int dx1 = operands.GetFirstAsInt();
				int dx2 = operands.GetFirstAsInt();
				int dy2 = operands.GetFirstAsInt();
				int dy3 = operands.GetFirstAsInt();
				int dy4 = operands.Count == 1 ? operands.GetFirstAsInt() : 0;

				Operator.CurveTo(interpreter, 0, dx1, dx2, dy2, dy3, dy4);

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

					Operator.CurveTo(interpreter, dy1, 0, dx2_2, dy2_2, 0, dx3);
					Operator.CurveTo(interpreter, 0, dx4, dx5, dy5, dy6, dy4);
				}
			}

			operands.Clear();
		}
	}
}
