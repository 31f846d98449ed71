/*
 * Objects identified by an integer InstanceId, such as PDF primitives and destinations.
 */
namespace Telerik.Windows.Documents.Fixed.Model.Common
{
    interface IInstanceIdOwner
    {
        int InstanceId { get; }
    }
}
