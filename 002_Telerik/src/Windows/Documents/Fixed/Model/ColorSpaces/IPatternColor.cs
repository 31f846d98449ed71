/*
 * A pattern color that exposes the matrix positioning the pattern.
 */
using System.Windows.Media;

namespace Telerik.Windows.Documents.Fixed.Model.ColorSpaces
{
    interface IPatternColor
    {
        Matrix Position { get; }
    }
}
