using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings;
using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators;
using Telerik.Windows.Documents.Core.PostScript.Data;

namespace Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators
{
    /// <summary>
    /// Moves a current point in horizontal direction.
    /// </summary>
	internal class HMoveTo : Operator
	{
        /// <summary>
        /// Executes the operator.
        /// </summary>
        /// <param name="interpreter">The char strings interpreter.</param>
		public override void Execute(BuildChar interpreter)
		{
			// ReadWidth runs before the move offset is read, so it sees the full operand list. Its
			// argument matches the one operand this move takes.
			Operator.ReadWidth(interpreter, 1);

			int dx1 = interpreter.Operands.GetFirstAsInt();

			// The move is horizontal only, so dy is fixed at zero.
			Operator.MoveTo(interpreter, dx1, 0);

			interpreter.Operands.Clear();
		}
	}
}
