/*
 * Values 1 and 2 match the PDF PatternType entry for tiling and shading patterns.
 */
namespace Telerik.Windows.Documents.Fixed.Model.ColorSpaces
{
    enum PatternType
    {
        Tiling = 1,
        Gradient = 2
    }
}
