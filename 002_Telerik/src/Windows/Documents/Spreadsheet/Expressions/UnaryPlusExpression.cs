namespace Telerik.Windows.Documents.Spreadsheet.Expressions
{
    /// <summary>
    /// Represents a unary plus operator expression.
    /// </summary>
    public class UnaryPlusExpression : UnaryOperatorExpression
    {
        #region Properties
        /// <summary>
        /// Gets the information about the operator.
        /// </summary>
        public override OperatorInfo OperatorInfo
        {
            get
            {
                return OperatorInfos.UnaryPlus;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UnaryPlusExpression"/> class with the provided value.
        /// </summary>
        /// <param name="operand">The operand.</param>
        public UnaryPlusExpression(RadExpression operand)
            :base(operand)
        { 
        }

        #endregion

        #region Methods

        protected override RadExpression GetValueOverride(double operand)
        {
            // The number is passed through unchanged, e.g. 4 stays 4, but it still goes through
            // the validity check, so an invalid number yields an error expression.
            return NumberExpression.CreateValidNumberOrErrorExpression(operand);
        }

        internal override RadExpression CloneAndTranslate(ExpressionCloneAndTranslateContext context)
        {
            // Copies keep the unary plus node rather than collapsing to the operand.
            UnaryPlusExpression value = new UnaryPlusExpression(this.Operand.CloneAndTranslate(context));
            return value;
        }

        #endregion
    }
}
