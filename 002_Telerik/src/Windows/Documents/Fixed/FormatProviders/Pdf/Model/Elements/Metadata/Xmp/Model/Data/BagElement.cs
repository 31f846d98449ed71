/*
 * An RDF Bag container that writes the elements passed to its constructor as its children, in the
 * order given.
 */
using System.Collections.Generic;

using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Structure;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Data
{
    internal class BagElement : XmpDataElementBase
    {
        private const string BagName = "Bag";

        private readonly XmpElementBase[] elements;

        public BagElement(params XmpElementBase[] elements)
        {
            // The array is kept by reference. A call with no arguments gives an empty array and a
            // Bag with no children.
            this.elements = elements;
        }

        public override string Name
        {
            get { return BagName; }
        }

        protected override IEnumerable<XmpElementBase> EnumerateInnerElements()
        {
            return this.elements;
        }
    }
}
