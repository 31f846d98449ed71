/*
 * Describes a named binary resource with an id, extension and owning ResourceManager.
 */
namespace Telerik.Windows.Documents.Common.Model.Data
{
    internal interface IResource
    {
        int Id { get; set; }

        string Name { get; }

        byte[] Data { get; }

        ResourceManager Owner { get; set; }

        string Extension { get; }
    }
}
