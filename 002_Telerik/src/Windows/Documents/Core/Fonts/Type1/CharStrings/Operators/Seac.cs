using System.Windows;
using Telerik.Windows.Documents.Core.PostScript.Data;

namespace Telerik.Windows.Documents.Core.Fonts.Type1.CharStrings.Operators
{
    /// <summary>
    /// The char strings Seac operator.
    /// </summary>
	internal class Seac : Operator
	{
        /// <summary>
        /// Executes the operator.
        /// </summary>
        /// <param name="buildChar">The char strings Interpreter.</param>
		public override void Execute(BuildChar buildChar)
		{
			// Operands are read from the end in the order asb, adx, ady, bchar, achar. The two
			// character codes are standard-encoding indices.
			int achar = buildChar.Operands.GetLastAsInt();
			int bchar = buildChar.Operands.GetLastAsInt();
			int ady = buildChar.Operands.GetLastAsInt();
			int adx = buildChar.Operands.GetLastAsInt();
			int asb = buildChar.Operands.GetLastAsInt();	// asb - the x coordinate of the origin of the character bchar in the character set's standard encoding vector

			// Composites refer to their components by standard-encoding name, not by this font's
			// own encoding.
			string achCharName = PredefinedEncodings.StandardEncoding[achar];
			string bCharName = PredefinedEncodings.StandardEncoding[bchar];

			// adx and ady are the accent's offset relative to the base character.
			buildChar.CombineChars(achCharName, bCharName, adx, ady);

			buildChar.Operands.Clear();
		}
	}
}
