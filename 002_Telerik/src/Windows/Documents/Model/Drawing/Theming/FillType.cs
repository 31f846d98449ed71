/*
 * Distinguishes a solid fill from no fill at all.
 */
namespace Telerik.Windows.Documents.Model.Drawing.Theming
{
    internal enum FillType
    {
        Solid,
        NoFill,
    }
}
