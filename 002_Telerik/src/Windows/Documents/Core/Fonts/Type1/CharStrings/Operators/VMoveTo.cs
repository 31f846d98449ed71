using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings;
using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators;
using Telerik.Windows.Documents.Core.PostScript.Data;

namespace Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators
{
    /// <summary>
    /// Moves a current point in vertical direction char strings operator.
    /// </summary>
	internal class VMoveTo : Operator
	{
        /// <summary>
        /// Executes the operator.
        /// </summary>
        /// <param name="interpreter">The char strings interpreter.</param>
		public override void Execute(BuildChar interpreter)
		{
			// ReadWidth runs before the offset is read, so it sees the full operand list. Its
			// argument matches the one operand this move takes.
			Operator.ReadWidth(interpreter, 1);

			int dy1 = interpreter.Operands.GetFirstAsInt();

			// The move is vertical only, so dx is fixed at zero.
			Operator.MoveTo(interpreter, 0, dy1);

			interpreter.Operands.Clear();
		}
	}
}
