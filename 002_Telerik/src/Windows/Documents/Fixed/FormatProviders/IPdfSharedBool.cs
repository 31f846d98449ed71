/*
 * Wraps a single settable boolean behind an interface.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders
{
    internal interface IPdfSharedBool
    {
        bool Value { get; set; }
    }
}
