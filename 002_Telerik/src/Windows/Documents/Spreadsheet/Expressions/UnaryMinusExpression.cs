namespace Telerik.Windows.Documents.Spreadsheet.Expressions
{
    /// <summary>
    /// Represents a unary minus operator expression.
    /// </summary>
    public class UnaryMinusExpression : UnaryOperatorExpression
    {
        #region Properties
        /// <summary>
        /// Gets the information about the operator.
        /// </summary>
        public override OperatorInfo OperatorInfo
        {
            get
            {
                // Kept distinct from the binary Minus used by subtraction, so the prefix form is
                // recognised.
                return OperatorInfos.UnaryMinus;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UnaryMinusExpression"/> class with the provided value.
        /// </summary>
        /// <param name="operand">The operand.</param>
        public UnaryMinusExpression(RadExpression operand)
            : base(operand)
        { 
        }

        #endregion

        #region Methods

        internal override RadExpression CloneAndTranslate(ExpressionCloneAndTranslateContext context)
        {
            // The copy wraps the cloned and translated operand; the operator itself holds no
            // position.
            UnaryMinusExpression value = new UnaryMinusExpression(this.Operand.CloneAndTranslate(context));
            return value;
        }

        /// <summary>
        /// Returns the expression or calculates and returns the expression value.
        /// </summary>
        /// <param name="operand">value of the operand.</param>
        /// <returns>The value.</returns>
        protected override RadExpression GetValueOverride(double operand)
        {
            // Negates by multiplying by -1, e.g. 3 gives -3; an invalid result becomes an error
            // expression.
            return NumberExpression.CreateValidNumberOrErrorExpression(-1 * operand);
        }

        #endregion
    }
}
