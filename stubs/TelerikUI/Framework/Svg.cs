// Stands in for the SVG document model of Telerik UI for WinForms (Telerik.WinControls.Svg): the image's XML
// parsed into elements whose paint can be changed; changes are written back into the image's bytes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Telerik.WinControls.Svg;

namespace Telerik.WinControls.Svg
{
    public partial class SvgElement
    {
        internal SvgElement(XElement node, SvgDocument document)
        {
            this.Node = node;
            this.Document = document;
        }
        internal XElement Node { get; private set; }
        internal SvgDocument Document { get; set; }
        public SvgElementCollection Children { get { return new SvgElementCollection(this.Node, this.Document); } }
    }

    public partial class SvgElementCollection
    {
        private readonly XElement node;
        private readonly SvgDocument document;
        internal SvgElementCollection(XElement node, SvgDocument document) { this.node = node; this.document = document; }

        /// <summary>The first element of that kind among all descendants, or null.</summary>
        public T FindSvgElementOf<T>() where T : SvgElement
        {
            string name = typeof(T) == typeof(SvgPath) ? "path" : null;
            XElement found = this.node.Descendants().FirstOrDefault(e => e.Name.LocalName == name);
            return found != null ? (T)(SvgElement)new SvgPath(found, this.document) : null;
        }
    }

    public partial class SvgDocument : SvgElement
    {
        private readonly RadSvgImage image;
        internal SvgDocument(RadSvgImage image, XElement root) : base(root, null) { this.image = image; this.Document = this; }
        internal void Save()
        {
            using (MemoryStream ms = new MemoryStream()) { this.Node.Save(ms); this.image.SetData(ms.ToArray()); }
        }
    }

    public partial class SvgPath : SvgElement
    {
        internal SvgPath(XElement node, SvgDocument document) : base(node, document) { }

        public SvgColourServer Fill
        {
            set
            {
                this.Node.SetAttributeValue("fill", value != null ? ColorTranslator.ToHtml(value.Colour) : null);
                this.Document.Save();
            }
        }
    }

    public partial class SvgColourServer
    {
        public SvgColourServer(Color colour) { this.Colour = colour; }
        public Color Colour { get; private set; }
    }
}

namespace Telerik.WinControls
{
    public partial class RadSvgImage
    {
        /// <summary>The parsed SVG document; an empty image gives an empty svg element.</summary>
        public SvgDocument Document
        {
            get
            {
                XElement root = this.Data != null && this.Data.Length > 0
                    ? XElement.Load(new MemoryStream(this.Data))
                    : new XElement(XName.Get("svg", "http://www.w3.org/2000/svg"));
                return new SvgDocument(this, root);
            }
        }

        internal void SetData(byte[] data) { this.Data = data; }
    }
}
