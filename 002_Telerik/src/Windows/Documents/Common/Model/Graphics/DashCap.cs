/*
 * Dash cap styles with explicit values 0, 2 and 3; 1 is unassigned.
 */
namespace Telerik.Windows.Documents.Common.Model.Graphics
{
    internal enum DashCap
    {
        Flat = 0,
        Round = 2,
        Triangle = 3
    }
}
