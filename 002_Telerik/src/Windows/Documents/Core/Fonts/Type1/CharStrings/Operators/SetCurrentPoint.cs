using System.Windows;

namespace Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators
{
    /// <summary>
    /// Sets the current point char strings operator.
    /// </summary>
	internal class SetCurrentPoint : Operator
	{
        /// <summary>
        /// Executes the operator.
        /// </summary>
        /// <param name="buildChar">The char strings interpreter.</param>
		public override void Execute(BuildChar buildChar)
		{
			// The operands are x then y, so y is taken from the end first. The point is absolute,
			// not relative.
			int y = buildChar.Operands.GetLastAsInt();
			int x = buildChar.Operands.GetLastAsInt();

			buildChar.Operands.Clear();
			buildChar.CurrentPoint = new Point(x, y);
		}
	}
}
