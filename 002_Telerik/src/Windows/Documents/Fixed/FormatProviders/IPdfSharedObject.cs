/*
 * Exposes a read-only IsOldSchema flag.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders
{
    internal interface IPdfSharedObject
    {
        bool IsOldSchema { get; }
    }
}
