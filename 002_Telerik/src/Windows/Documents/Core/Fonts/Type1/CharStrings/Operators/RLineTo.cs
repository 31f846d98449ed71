/*
 * Draws one relative line for each dx,dy pair taken from the front of the operand list.
 */
using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings;
using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators;
using Telerik.Windows.Documents.Core.PostScript.Data;

namespace Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators
{
    /// <summary>
    /// The CharStrings "RLineTo" operator.
    /// </summary>
	internal class RLineTo : Operator
	{
        /// <summary>
        /// Executes the operator.
        /// </summary>
        /// <param name="interpreter">The CharStrings interpreter.</param>
		public override void Execute(BuildChar interpreter)
		{
			// Runs while at least two operands remain; with five operands, two lines are drawn and
			// the odd fifth value is discarded by the Clear below.
			while (interpreter.Operands.Count / 2 > 0)
			{
				int dx = interpreter.Operands.GetFirstAsInt();
				int dy = interpreter.Operands.GetFirstAsInt();

				Operator.LineTo(interpreter, dx, dy);
			}

			interpreter.Operands.Clear();
		}
	}
}
