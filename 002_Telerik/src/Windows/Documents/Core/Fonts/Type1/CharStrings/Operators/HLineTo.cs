/*
 * Turns the operand list of a horizontal-first line operator into alternating horizontal and
 * vertical line calls, consuming operands from the front and clearing whatever is left.
 */
using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings;
using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators;
using Telerik.Windows.Documents.Core.PostScript.Data;

namespace Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators
{
    /// <summary>
    /// The builder operator that allows horizontal relative lineTo.
    /// </summary>
	internal class HLineTo : Operator
	{
        /// <summary>
        /// Executes the operator.
        /// </summary>
        /// <param name="interpreter">The char strings interpreter.</param>
		public override void Execute(BuildChar interpreter)
		{
			// Parity picks the pattern: an even count is read as dx,dy pairs, and an odd count as
			// one leading dx followed by dy,dx pairs. For example, 10 20 30 gives horizontal 10,
			// vertical 20, horizontal 30.
			if (interpreter.Operands.Count % 2 == 0)
			{
				while (interpreter.Operands.Count > 0)
				{
					int dx1 = interpreter.Operands.GetFirstAsInt();
					int dy1 = interpreter.Operands.GetFirstAsInt();

					Operator.HLineTo(interpreter, dx1);
					Operator.VLineTo(interpreter, dy1);
				}
			}
			else
			{
				int dx1 = interpreter.Operands.GetFirstAsInt();

				Operator.HLineTo(interpreter, dx1);

				while (interpreter.Operands.Count > 0)
				{
					int dy1 = interpreter.Operands.GetFirstAsInt();
					int dx1_2 = interpreter.Operands.GetFirstAsInt();
					
					Operator.VLineTo(interpreter, dy1);
					Operator.HLineTo(interpreter, dx1_2);
				}
			}

			interpreter.Operands.Clear();
		}
	}
}
