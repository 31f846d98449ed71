/*
 * Parser token for an A1 range built from two cell reference tokens, whose text joins the two
 * values with a colon.
 */
namespace Telerik.Windows.Documents.Spreadsheet.Expressions.Parser
{
    internal class CellReferenceRangeExpressionToken : ExpressionToken
    {
        public CellReferenceExpressionToken Left { get; private set; }
        public CellReferenceExpressionToken Right { get; private set; }

        /// <summary>
        /// For example, left "A1" and right "C3" give the value "A1:C3".
        /// </summary>
        public CellReferenceRangeExpressionToken(CellReferenceExpressionToken left, CellReferenceExpressionToken right)
            : base(ExpressionTokenType.A1CellReferenceRange, left.Value + ":" + right.Value)
        {
            this.Left = left;
            this.Right = right;
        }
    }
}
