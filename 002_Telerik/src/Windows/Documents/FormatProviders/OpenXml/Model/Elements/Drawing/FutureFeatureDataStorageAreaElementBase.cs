/*
 * Models the extLst element that holds an ext child, the link between a blip and its SVG data.
 * Export creates the ext child in the DrawingML namespace and hands the image down to it. Import
 * forwards to the ext only when one was read, then releases it, so an extLst without an ext leaves
 * the image untouched.
 */
using Telerik.Windows.Documents.FormatProviders.OpenXml.Export;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Import;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Drawing;
using Telerik.Windows.Documents.Media;
using Telerik.Windows.Documents.Model.Drawing.Shapes;
using Telerik.Windows.Documents.Fixed.Model.Objects;

namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Drawing
{
    internal class FutureFeatureDataStorageAreaElementBase : DrawingElementBase
    {
        private readonly OpenXmlChildElement<ExtensionElementBase> extents;

        public FutureFeatureDataStorageAreaElementBase(OpenXmlPartsManager partsManager)
            : base(partsManager)
        {
            this.extents = this.RegisterChildElement<ExtensionElementBase>("ext", "a:ext");
        }

        public override string ElementName
        {
            get
            {
                return "extLst";
            }
        }

        public ExtensionElementBase Extension
        {
            get
            {
                return this.extents.Element;
            }
            set
            {
                this.extents.Element = value;
            }
        }

        internal void CopyPropertiesFromSvgImage(IOpenXmlExportContext context, Image image)
        {
            // Extension reads the registered child, so it has to be created before the call on the
            // next line.
            this.CreateElement(this.extents, this.Namespace);
            this.Extension.CopyPropertiesFromSvgImage(context, image);
        }

        internal void CopyPropertiesTo(IOpenXmlImportContext context, Image image)
        {
            if (this.Extension != null)
            {
                this.Extension.CopyPropertiesTo(context, image);
                this.ReleaseElement(this.extents);
            }
        }
    }
}
