/*
 * Implements the PDF "W*" operator, a clipping-path modifier that differs from its base only by
 * using the even-odd fill rule for the clip.
 */
using Telerik.Windows.Documents.Fixed.Model.Graphics;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    internal class ModifyClippingPathEvenOdd : ModifyClippingPathBase
    {
        public override string Name
        {
            get
            {
                return "W*";
            }
        }

        protected override FillRule FillRule
        {
            get
            {
                return FillRule.EvenOdd;
            }
        }
    }
}
