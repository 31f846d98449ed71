namespace Telerik.Windows.Documents.Spreadsheet.Expressions
{
    /// <summary>
    /// Represents a subtraction expression in a formula.
    /// </summary>
    public class SubtractionExpression : NumberBinaryOperatorExpression
    {
        #region Properties

        /// <summary>
        /// Gets the information about the operator.
        /// </summary>
        public override OperatorInfo OperatorInfo
        {
            get
            {
                return OperatorInfos.Minus;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SubtractionExpression"/> class with the provided operands.
        /// </summary>
        /// <param name="left">The operand to the left of the operator.</param>
        /// <param name="right">The operand to the right of the operator.</param>
        /// <exception cref="System.ArgumentNullException">
        /// left is null or
        /// right is null
        /// </exception>
        public SubtractionExpression(RadExpression left, RadExpression right)
            : base(left, right)
        { 
        }

        #endregion

        #region Methods

        /// <summary>
        /// Both operands go through the same context, and left stays left in the copy; only the
        /// operands are cloned and translated.
        /// </summary>
        internal override RadExpression CloneAndTranslate(ExpressionCloneAndTranslateContext context)
        {
            SubtractionExpression value = new SubtractionExpression(this.Left.CloneAndTranslate(context), this.Right.CloneAndTranslate(context));
            return value;
        }

        /// <summary>
        /// Returns the expression or calculates and returns the expression value.
        /// </summary>
        /// <param name="operands">The operands needed to replace the operands placeholders.</param>
        /// <returns>The value.</returns>
        protected override RadExpression GetValueOverride(double[] operands)
        {
            // Left minus right, e.g. 7 and 2 give 5. A result that is not a valid number comes
            // back as an error expression rather than a number.
            return NumberExpression.CreateValidNumberOrErrorExpression(operands[0] - operands[1]);
        }

        #endregion
    }
}
