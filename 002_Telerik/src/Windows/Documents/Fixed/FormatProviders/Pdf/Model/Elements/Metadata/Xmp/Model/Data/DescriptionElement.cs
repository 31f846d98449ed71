/*
 * Builds an rdf:Description element that holds data elements and carries an empty about attribute.
 * Namespaces reports the distinct namespaces of its direct children only, not of deeper
 * descendants.
 */
using System.Collections.Generic;
using System.Linq;

using Telerik.Windows.Documents.Common.FormatProviders.XmlBased.Model.Namespaces;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Structure;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Data
{
    internal class DescriptionElement : XmpDataElementBase
    {
        private readonly IEnumerable<XmpDataElement> elements;

        public DescriptionElement(params XmpDataElement[] elements)
        {
            this.elements = elements;
            // this.Namespace comes from XmpDataElementBase, which is Rdf, so this registers
            // rdf:about with an empty string value.
            this.RegisterAttribute("about", this.Namespace, "", true);
        }

        public override string Name
        {
            get { return "Description"; }
        }

        public override IEnumerable<XmlNamespace> Namespaces
        {
            get
            {
                // Example: two children in Dc and one in Xmp give two namespaces, Dc and Xmp.
                return this.elements.Select(e => e.Namespace).Distinct();
            }
        }

        protected override IEnumerable<XmpElementBase> EnumerateInnerElements()
        {
            return this.elements;
        }
    }
}
