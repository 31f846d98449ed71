/*
 * Values match the PDF FunctionType numbers 0, 2, 3 and 4.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Common.Functions
{
    enum FunctionType
    {
        Sampled = 0,

        ExponentialInterpolation = 2,

        Stitching = 3,

        PostScriptCalculator = 4
    }
}
