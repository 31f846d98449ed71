/*
 * Parser token holding a two-dimensional grid of element tokens along with the source text of an
 * array constant; its token type is always Array.
 */
using System;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Expressions.Parser
{
    internal class ArrayExpressionToken : ExpressionToken
    {
        readonly ExpressionToken[,] array;

        public ExpressionToken[,] Array
        {
            get
            {
                return this.array;
            }
        }

        public ArrayExpressionToken(ExpressionToken[,] array, string value)
            : base(ExpressionTokenType.Array, value)
        {
            // Only the grid itself is checked for null; its elements are not.
            Guard.ThrowExceptionIfNull<ExpressionToken[,]>(array, "array");

            this.array = array;
        }
    }
}
