using Telerik.Windows.Documents.Spreadsheet.Expressions.Functions;

namespace Telerik.Windows.Documents.Spreadsheet.Expressions
{
    /// <summary>
    /// Represents an expression which has one or two RadExpression instances as operands of type <see cref="string"/>.
    /// </summary>
    public abstract class StringBinaryOperatorExpression : BinaryOperatorExpression<string>
    {
        #region Properties

        /// <summary>
        /// Gets the type of the operands for this <see cref="RadExpression"/>.
        /// </summary>
        public override ArgumentType OperandsType
        {
            // Must agree with the string type argument of the base class, so operand values reach
            // the operator as text.
            get
            {
                return ArgumentType.Text;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StringBinaryOperatorExpression"/> class with the provided operands.
        /// </summary>
        /// <param name="left">The operand to the left of the operator.</param>
        /// <param name="right">The operand to the right of the operator.</param>
        protected StringBinaryOperatorExpression(RadExpression left, RadExpression right)
            : base(left, right)
        { 
        }

        #endregion
    }
}
