/*
 * Builds an rdf:li element in one of two forms. The first is a container with an optional
 * rdf:parseType attribute and child elements. The second is a text item with InnerText and an
 * xml:lang attribute. The constructor chosen decides which attribute fields are set, and the
 * Language and ParseType properties read those fields directly.
 */
using System.Collections.Generic;
using System.Linq;

using Telerik.Windows.Documents.Common.FormatProviders.XmlBased.Model.Attributes;
using Telerik.Windows.Documents.Common.FormatProviders.XmlBased.Model.Namespaces;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Structure;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Metadata.Xmp.Model.Data
{
    internal class ListItemElement : XmpDataElementBase
    {
        internal const string ParseTypeResource = "Resource";

        private const string LiName = "li";

        private readonly XmlAttribute<string> language;

        private readonly XmpAttribute<string> parseType;

        /// <summary>
        /// Text items never replace this empty array, so they enumerate no children and report no
        /// namespaces.
        /// </summary>
        private readonly XmpElementBase[] elements = new XmpElementBase[0];

        public ListItemElement(string parseType, params XmpElementBase[] elements)
        {
            // When parseType is null, no attribute is registered and the field stays null.
            if (parseType != null)
            {
                this.parseType = this.RegisterAttribute("parseType", XmpNamespaces.Rdf, parseType, true);
            }

            this.elements = elements;
        }

        public ListItemElement(string data)
        {
            Guard.ThrowExceptionIfNull(data, "data");
            this.InnerText = data;

            // The lang attribute starts with a null value and gets one only through the Language
            // setter.
            this.language = this.RegisterAttribute("lang", XmpNamespaces.Xml, null, false);
        }

        public ListItemElement(string data, string language)
            : this(data)
        {
            Guard.ThrowExceptionIfNull(language, "language");
            // The language goes through the property setter, so it is stored in the attribute
            // registered just above.
            this.Language = language;
        }

        public override string Name
        {
            get { return LiName; }
        }

        /// <summary>
        /// Usable only on items built from a data string; the container constructor never sets the
        /// language field.
        /// </summary>
        public string Language
        {
            get { return this.language.GetValue(); }
            set { this.language.SetValue(value); }
        }

        /// <summary>
        /// Usable only on items built with a non-null parseType; otherwise the field is null.
        /// </summary>
        public string ParseType
        {
            get { return this.parseType.GetValue(); }
            set { this.parseType.SetValue(value); }
        }

        public override IEnumerable<XmlNamespace> Namespaces
        {
            get
            {
                // Example: a container with two Dc children gives a single Dc namespace.
                var namespaces = this.elements.Select(e => e.Namespace).Distinct();
                return namespaces;
            }
        }

        protected override IEnumerable<XmpElementBase> EnumerateInnerElements()
        {
            return this.elements;
        }
    }
}
