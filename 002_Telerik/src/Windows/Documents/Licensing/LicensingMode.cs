/*
 * Two licensing states: Dev and Unlicensed.
 */
namespace Telerik.Windows.Documents.Licensing
{
    internal enum LicensingMode
    {
        Dev,

        Unlicensed
    }
}
