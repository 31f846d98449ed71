/*
 * Builds an rdf:Alt element with exactly one li child, which holds the given text tagged as the
 * default language.
 */
using System.Collections.Generic;

using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Structure;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Data
{
    internal class LanguageAlternativeElement : XmpDataElementBase
    {
        private readonly string defaultLanguageValue;

        public LanguageAlternativeElement(string defaultLanguageValue)
        {
            // A null value is rejected here rather than when the element is written.
            Guard.ThrowExceptionIfNull(defaultLanguageValue, "defaultLanguageValue");
            this.defaultLanguageValue = defaultLanguageValue;
        }

        public override string Name
        {
            get { return "Alt"; }
        }

        protected override IEnumerable<XmpElementBase> EnumerateInnerElements()
        {
            // The two-argument ListItemElement constructor sets xml:lang to "x-default". A new
            // item is created each time the children are enumerated.
            yield return new ListItemElement(this.defaultLanguageValue, "x-default");
        }
    }
}
