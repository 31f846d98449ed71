/*
 * Implements the PDF "cm" operator: the matrix prepared by MatrixOperatorBase is concatenated onto
 * the graphic state's current transformation instead of replacing it.
 */
using System.Windows.Media;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.State
{
    internal class ConcatMatrix : MatrixOperatorBase
    {
        public override string Name
        {
            get
            {
                return "cm";
            }
        }

        protected override void InterpretMatrixOverride(IContentStreamInterpreter interpreter, Matrix matrix)
        {
            // Concatenation accumulates, so only restoring a saved graphic state undoes it.
            interpreter.GraphicState.ConcatenateMatrix(matrix);
        }
    }
}
