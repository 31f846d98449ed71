/*
 * Passes each run of six front operands to Operator.CurveTo as one curve.
 */
using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings;
using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators;
using Telerik.Windows.Documents.Core.PostScript.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;

namespace Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators
{
    /// <summary>
    /// The RRCurveTo char strings operator.
    /// </summary>
	internal class RRCurveTo : Operator
	{
        /// <summary>
        /// Executes the operator.
        /// </summary>
        /// <param name="interpreter">The char strings Interpreter.</param>
		public override void Execute(BuildChar interpreter)
		{
			OperandsCollection operands = interpreter.Operands;

			// Loops while six or more operands remain. For example, fourteen operands give two
			// curves, one from operands 1..6 and one from 7..12, and the last two are dropped by
			// the Clear below.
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

			operands.Clear();
        }
	}
}
