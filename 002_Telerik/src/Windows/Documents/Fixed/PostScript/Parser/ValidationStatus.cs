/*
 * Three-way outcome of a parser check; Unknown is the default value, zero.
 */
namespace Telerik.Windows.Documents.Fixed.PostScript.Parser
{
    internal enum ValidationStatus
    {
        Unknown,

        Valid,

        InValid
    }
}
