/*
 * Adds to TableBase an abstract Tag, which each concrete table must supply for ITrueTypeTable.
 */
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables
{
    internal abstract class TrueTypeTableBase : TableBase, ITrueTypeTable
    {
        public TrueTypeTableBase(OpenTypeFontSourceBase fontSource)
            : base(fontSource)
        {
        }

        public abstract uint Tag { get; }
    }
}
