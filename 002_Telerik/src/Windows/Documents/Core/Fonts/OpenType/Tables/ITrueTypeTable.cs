/*
 * Adds a 32-bit unsigned tag to the base table contract.
 */
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    internal interface ITrueTypeTable : ITable
    {
        uint Tag { get; }
    }
}
