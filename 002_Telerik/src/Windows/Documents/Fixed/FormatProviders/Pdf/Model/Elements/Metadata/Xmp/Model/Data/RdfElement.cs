/*
 * Builds the rdf:RDF element, which writes each given description as a child, in the sequence's
 * order.
 */
using System.Collections.Generic;

using Telerik.Windows.Documents.Common.FormatProviders.XmlBased.Model.Namespaces;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Structure;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Data
{
    internal class RdfElement : XmpDataElementBase
    {
        private readonly IEnumerable<DescriptionElement> descriptions;

        public RdfElement(IEnumerable<DescriptionElement> descriptions)
        {
            // The sequence is kept by reference and enumerated each time the element is written,
            // so a lazy sequence is evaluated at write time.
            this.descriptions = descriptions;
        }

        public override string Name
        {
            get { return "RDF"; }
        }

        protected override IEnumerable<XmpElementBase> EnumerateInnerElements()
        {
            return this.descriptions;
        }
    }
}
