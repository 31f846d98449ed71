/*
 * Moves the current point by a dx,dy pair read from the front of the operand list, after first
 * calling Operator.ReadWidth with the move's own operand count of 2.
 */
using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings;
using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators;
using Telerik.Windows.Documents.Core.PostScript.Data;

namespace Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators
{
    /// <summary>
    /// The RMoveTo operator.
    /// </summary>
	internal class RMoveTo : Operator
	{
        /// <summary>
        /// Executes the operator.
        /// </summary>
        /// <param name="interpreter">The CharStrings interpreter.</param>
		public override void Execute(BuildChar interpreter)
		{
			Operator.ReadWidth(interpreter, 2);

			int dx1 = interpreter.Operands.GetFirstAsInt();
			int dy1 = interpreter.Operands.GetFirstAsInt();

			Operator.MoveTo(interpreter, dx1, dy1);

			// Any operands left after the pair are dropped here.
			interpreter.Operands.Clear();
		}
	}
}
