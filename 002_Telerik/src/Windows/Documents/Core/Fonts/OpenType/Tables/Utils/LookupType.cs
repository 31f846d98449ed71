/*
 * Substitution lookup kinds numbered 1 to 8; default(LookupType) is 0, which matches no member.
 */
namespace Telerik.Windows.Documents.Core.Fonts.OpenType.Tables.Utils
{
    internal enum LookupType
    {
        Single = 1,
        Multiple = 2,
        Alternate = 3,
        Ligature = 4,
        Context = 5,
        ChainingContext = 6,
        ExtensionSubstitution = 7,
        ReverseChainingContextSingle = 8
    }
}
