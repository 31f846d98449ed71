using System.Windows;

namespace Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators
{
    /// <summary>
    /// The char strings Hsbw operator.
    /// </summary>
	internal class Hsbw : Operator
	{
        /// <summary>
        /// Executes the operator.
        /// </summary>
        /// <param name="buildChar">The char strings Interpreter.</param>
		public override void Execute(BuildChar buildChar)
		{
			// The operands are sbx then wx, so they are read from the end: width first, then side
			// bearing.
			int wx = buildChar.Operands.GetLastAsInt();
			int sbx = buildChar.Operands.GetLastAsInt();

			buildChar.Operands.Clear();
			
            buildChar.Width = wx;
			// The outline starts at the horizontal side bearing, on the baseline.
			buildChar.CurrentPoint = new Point(sbx, 0);
		}
	}
}
