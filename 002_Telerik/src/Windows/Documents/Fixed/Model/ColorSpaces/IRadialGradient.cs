/*
 * A radial gradient pattern with the radii of its start and end circles.
 */
namespace Telerik.Windows.Documents.Fixed.Model.ColorSpaces
{
    interface IRadialGradient : IGradient, IPatternColor
    {
        double StartRadius { get; }

        double EndRadius { get; }
    }
}
