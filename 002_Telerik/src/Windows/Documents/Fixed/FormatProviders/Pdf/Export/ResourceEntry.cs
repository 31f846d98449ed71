/*
 * Pairs a resource name with the indirect object it names, so that writers can reference the
 * object by key in content streams.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export
{
    class ResourceEntry
    {
        private readonly string resourceKey;
        private readonly IndirectObject resource;

        public ResourceEntry(string resourceKey, IndirectObject resource)
        {
            // Both values are required and fixed after construction: a null or empty key, or a
            // null resource, throws here.
            Guard.ThrowExceptionIfNullOrEmpty(resourceKey, "resourceKey");
            Guard.ThrowExceptionIfNull(resource, "resource");
            this.resourceKey = resourceKey;
            this.resource = resource;
        }

        public IndirectObject Resource
        {
            get
            {
                return this.resource;
            }
        }

        public string ResourceKey
        {
            get
            {
                return this.resourceKey;
            }
        }
    }
}
