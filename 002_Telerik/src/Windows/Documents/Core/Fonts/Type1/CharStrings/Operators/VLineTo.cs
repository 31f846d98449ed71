/*
 * Turns the operand list of a vertical-first line operator into alternating vertical and
 * horizontal line calls, consuming operands from the front and clearing any remainder.
 */
using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings;
using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators;
using Telerik.Windows.Documents.Core.PostScript.Data;

namespace Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators
{
    /// <summary>
    /// The CharStrings VLineTo operator.
    /// </summary>
	internal class VLineTo : Operator
	{
        /// <summary>
        /// Executes the operator.
        /// </summary>
        /// <param name="interpreter">The CharStrings interpreter.</param>
		public override void Execute(BuildChar interpreter)
		{
			// Even counts are read as dy,dx pairs, and odd counts as one leading dy followed by
			// dx,dy pairs. For example, 10 20 30 gives vertical 10, horizontal 20, vertical 30.
			if (interpreter.Operands.Count % 2 == 0)
			{
				while (interpreter.Operands.Count > 0)
				{
					int dy1 = interpreter.Operands.GetFirstAsInt();
					int dx1 = interpreter.Operands.GetFirstAsInt();

					Operator.VLineTo(interpreter, dy1);
					Operator.HLineTo(interpreter, dx1);
				}
			}
			else
			{
				int dy1 = interpreter.Operands.GetFirstAsInt();

				Operator.VLineTo(interpreter, dy1);

				while (interpreter.Operands.Count > 0)
				{
					int dx1 = interpreter.Operands.GetFirstAsInt();
					int dy1_2 = interpreter.Operands.GetFirstAsInt();
					
					Operator.HLineTo(interpreter, dx1);
					Operator.VLineTo(interpreter, dy1_2);
				}
			}

			interpreter.Operands.Clear();
		}
	}
}
