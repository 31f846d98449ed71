/*
 * Models a DrawingML ext element that, in this code, carries only an SVG blip. Export creates the
 * svgBlip child, fills it from the image and stamps a fixed uri. Import copies the svgBlip back
 * into the image and then releases it. The uri is written on export but not consulted on import,
 * so any ext holding an svgBlip is read the same way.
 */
using Telerik.Windows.Documents.FormatProviders.OpenXml.Export;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Import;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.Media;
using Telerik.Windows.Documents.Model.Drawing.Shapes;
using Telerik.Windows.Documents.Fixed.Model.Objects;

namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Drawing
{
    internal class ExtensionElementBase : OpenXmlElementBase
    {
        /// <summary>
        /// Fixed identifier written as the uri of every ext produced by CopyPropertiesFromSvgImage.
        /// </summary>
        private const string SvgURI = "{96DAC541-7B7A-43D3-8B79-37D633B846F1}";
        private const string UriAttributeName = "uri";

        private readonly OpenXmlAttribute<string> uri;
        private readonly OpenXmlChildElement<SvgBlipElementBase> svgBlip;

        public ExtensionElementBase(OpenXmlPartsManager partsManager)
            : base(partsManager)
        {
            this.uri = this.RegisterAttribute(new OpenXmlAttribute<string>(UriAttributeName, false));
            this.svgBlip = this.RegisterChildElement<SvgBlipElementBase>("svgBlip", "asvg:svgBlip");
        }

        public override string ElementName
        {
            get
            {
                return "ext";
            }
        }

        public override OpenXmlNamespace Namespace
        {
            get
            {
                return OpenXmlNamespaces.DrawingMLNamespace;
            }
        }

        public string Uri
        {
            get { return this.uri.Value; }
            set { this.uri.Value = value; }
        }

        public SvgBlipElementBase SvgBlipElement
        {
            get
            {
                return this.svgBlip.Element;
            }
            set
            {
                this.svgBlip.Element = value;
            }
        }

        internal void CopyPropertiesFromSvgImage(IOpenXmlExportContext context, Image image)
        {
            // The child has to exist before the next line, since SvgBlipElement returns the
            // registered child's element.
            this.CreateElement(this.svgBlip, this.Namespace);
            this.SvgBlipElement.CopyPropertiesFrom(context, image);
            this.Uri = SvgURI;
        }

        internal void CopyPropertiesTo(IOpenXmlImportContext context, Image image)
        {
            if (this.SvgBlipElement != null)
            {
                this.SvgBlipElement.CopyPropertiesTo(context, image);
                this.ReleaseElement(this.svgBlip);
            }
        }
    }
}
