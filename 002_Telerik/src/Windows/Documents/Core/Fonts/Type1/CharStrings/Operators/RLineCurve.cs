/*
 * Draws lines from leading dx,dy pairs and finishes with one curve from the last six operands,
 * reading everything from the front of the list.
 */
using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings;
using Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators;
using Telerik.Windows.Documents.Core.PostScript.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;

namespace Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators
{
    /// <summary>
    /// The RLineCurve char strings operator.
    /// </summary>
	internal class RLineCurve : Operator
	{
        /// <summary>
        /// Executes the operator.
        /// </summary>
        /// <param name="interpreter">The char strings interpreter.</param>
		public override void Execute(BuildChar interpreter)
		{
			OperandsCollection operands = interpreter.Operands;

			// The strict > 6 keeps exactly six operands for the curve when the count is 6+2k. For
			// example, ten operands give two LineTo calls (10 to 8 to 6) and then the curve.
			while (operands.Count > 6)
			{
				int dxLine = operands.GetFirstAsInt();
				int dyLine = operands.GetFirstAsInt();

				Operator.LineTo(interpreter, dxLine, dyLine);
			}

			int dx1 = operands.GetFirstAsInt();
			int dy1 = operands.GetFirstAsInt();
			int dx2 = operands.GetFirstAsInt();
			int dy2 = operands.GetFirstAsInt();
			int dx3 = operands.GetFirstAsInt();
			int dy3 = operands.GetFirstAsInt();

			Operator.CurveTo(interpreter, dx1, dy1, dx2, dy2, dx3, dy3);

			operands.Clear();
		}
	}
}
