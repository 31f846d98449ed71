/*
 * Builds an rdf:Seq element whose list items are written in list order.
 */
using System.Collections.Generic;
using System.Linq;

using Telerik.Windows.Documents.Common.FormatProviders.XmlBased.Model.Namespaces;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Structure;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Data
{
    internal class SeqElement : XmpDataElementBase
    {
        private const string SeqName = "Seq";

        private readonly List<ListItemElement> sequence;

        public SeqElement(List<ListItemElement> elements)
        {
            // The list is kept by reference, so items added to it later still appear when the
            // element is written.
            this.sequence = elements;
        }

        public override string Name
        {
            get { return SeqName; }
        }

        public override IEnumerable<XmlNamespace> Namespaces
        {
            get
            {
                // This collects each item's own Namespaces, which are its children's namespaces.
                // Example: two items that each hold a Dc child give only Dc.
                var namespaces = this.sequence.SelectMany(e => e.Namespaces).Distinct();
                return namespaces;
            }
        }

        protected override IEnumerable<XmpElementBase> EnumerateInnerElements()
        {
            return this.sequence;
        }
    }
}
