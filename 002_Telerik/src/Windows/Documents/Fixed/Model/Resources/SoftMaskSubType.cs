/*
 * Selects whether a soft mask takes its values from alpha or from luminosity.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    internal enum SoftMaskSubType
    {
        Alpha,

        Luminosity
    }
}
