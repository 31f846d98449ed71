/*
 * Draws a chain of curves, four front operands each, whose fifth CurveTo argument is always 0; an
 * optional leading operand fills the first curve's first argument.
 */
using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings;
using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators;
using Telerik.Windows.Documents.Core.PostScript.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;

namespace Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators
{
	/// <summary>
	/// The char strings VVCurveTo operator.
	/// </summary>
	internal class VVCurveTo : Operator
	{
        /// <summary>
        /// Executes the operator.
        /// </summary>
        /// <param name="interpreter">The char strings interpreter</param>
		public override void Execute(BuildChar interpreter)
		{
			OperandsCollection operands = interpreter.Operands;
			int dx1 = 0;

			// An odd count means the list starts with that extra value. For example, 7 10 20 30 40
			// gives CurveTo(7,10,20,30,0,40), while an even count leaves the first argument 0.
			if (operands.Count % 2 != 0)
			{
				dx1 = operands.GetFirstAsInt();
			}

			int dy1 = operands.GetFirstAsInt();
			int dx2 = operands.GetFirstAsInt();
			int dy2 = operands.GetFirstAsInt();
			int dy3 = operands.GetFirstAsInt();

			Operator.CurveTo(interpreter, dx1, dy1, dx2, dy2, 0, dy3);

			// Later curves always start with 0, and a remainder under four is dropped by the Clear
			// below.
			while (operands.Count / 4 > 0)
			{
				dy1 = operands.GetFirstAsInt();
				dx2 = operands.GetFirstAsInt();
				dy2 = operands.GetFirstAsInt();
				dy3 = operands.GetFirstAsInt();

				Operator.CurveTo(interpreter, 0, dy1, dx2, dy2, 0, dy3);
			}

			operands.Clear();
		}
	}
}
