/*
 * Lets a precalculated expression node receive a RadExpression value and switch among valid,
 * unknown and precalculated node states.
 */
namespace Telerik.Windows.Documents.Spreadsheet.Expressions
{
    internal interface IPrecalculatedExpressionThreeNode
    {
        void SetValue(RadExpression value);

        void ApplyValidExpressionState();

        void ApplyUnknowExpressionState(RadExpression expression);

        void ApplyPrecalculatedThreeNodeExpressionState();
    }
}
