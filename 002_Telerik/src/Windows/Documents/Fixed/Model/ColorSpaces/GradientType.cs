/*
 * Values start at 2, so Linear and Radial match PDF shading types 2 and 3.
 */
namespace Telerik.Windows.Documents.Fixed.Model.ColorSpaces
{
    enum GradientType
    {
        Linear = 2, 
        Radial 
    }
}
