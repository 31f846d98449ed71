/*
 * Base class for RDF data elements. Their namespace is Rdf unless a subclass overrides it. Write
 * emits the start tag, then the exportable attributes, then the inner text if any, then each child
 * by calling its own Write recursively, then the end tag. Subclasses add children only by
 * overriding EnumerateInnerElements.
 */
using Telerik.Windows.Documents.Common.FormatProviders.XmlBased.Model.Attributes;
using Telerik.Windows.Documents.Common.FormatProviders.XmlBased.Model.Namespaces;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Common;
using Telerik.Windows.Documents.Utilities;

using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Structure
{
    internal abstract class XmpDataElementBase : XmpElementBase
    {
        public override XmlNamespace Namespace
        {
            get { return XmpNamespaces.Rdf; }
        }

        public override void Write(IXmpWriter writer)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");
            this.WriteElementStart(writer);
            this.WriteAttributes(writer);

            // When the text is null or empty, no value is written, so container elements output
            // only their children.
            if (!string.IsNullOrEmpty(this.InnerText))
            {
                writer.WriteValue(this.InnerText);
            }

            // Children are written after any text, so an element with both writes the text first.
            foreach (var innerElement in this.EnumerateInnerElements())
            {
                innerElement.Write(writer);
            }

            writer.WriteElementEnd();
        }

        /// <summary>
        /// The default is no children, which suits pure text elements.
        /// </summary>
        protected virtual IEnumerable<XmpElementBase> EnumerateInnerElements()
        {
            return Enumerable.Empty<XmpElementBase>();
        }

        private void WriteAttributes(IXmpWriter writer)
        {
            Guard.ThrowExceptionIfNull(writer, "writer");

            foreach (var attribute in this.Attributes)
            {
                // Only attributes whose ShouldExport returns true are written. The xpacket
                // elements skip this check.
                if (attribute.ShouldExport())
                {
                    WriteAttribute(writer, attribute);
                }
            }
        }
    }
}
