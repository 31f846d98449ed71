using System.Windows;

namespace Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators
{
    /// <summary>
    /// The char strings Sbw operator.
    /// </summary>
	internal class Sbw : Operator
	{
        /// <summary>
        /// Executes the operator.
        /// </summary>
        /// <param name="buildChar">The char strings Interpreter.</param>
		public override void Execute(BuildChar buildChar)
		{
			// The operands are sbx, sby, wx, wy. The vertical width is read from the end and
			// discarded, because only a horizontal width is kept.
			buildChar.Operands.GetLastAsInt();
			int wx = buildChar.Operands.GetLastAsInt();
			int sby = buildChar.Operands.GetLastAsInt();
			int sbx = buildChar.Operands.GetLastAsInt();

			buildChar.Operands.Clear();

            buildChar.Width = wx;
			// Unlike Hsbw, the starting point also takes a vertical side bearing.
			buildChar.CurrentPoint = new Point(sbx, sby);
		}
	}
}
