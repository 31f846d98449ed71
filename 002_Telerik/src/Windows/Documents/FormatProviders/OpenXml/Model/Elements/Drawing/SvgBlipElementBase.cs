/*
 * Maps an image source to and from the svgBlip element in the SVG namespace, using an embed
 * relationship id whose creation the subclass supplies. Export overwrites RelationshipId from the
 * image's source, and import resolves the id through the parts manager and the import context.
 * BlipElementBase reaches this element through its extension list.
 */
using System.Collections.Generic;

using Telerik.Windows.Documents.FormatProviders.OpenXml.Export;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Import;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.Media;
using Telerik.Windows.Documents.Model.Drawing.Shapes;
using Telerik.Windows.Documents.Fixed.Model.Objects;

namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Drawing
{
    internal abstract class SvgBlipElementBase : DrawingElementBase
    {
        private readonly OpenXmlAttribute<string> relationshipId;

        public SvgBlipElementBase(OpenXmlPartsManager partsManager)
            : base(partsManager)
        {
            this.relationshipId = this.RegisterAttribute<string>("embed", OpenXmlNamespaces.OfficeDocumentRelationshipsNamespace, true);
        }

        public override string ElementName
        {
            get
            {
                return "svgBlip";
            }
        }

        public override OpenXmlNamespace Namespace
        {
            get
            {
                return OpenXmlNamespaces.SvgNamespace;
            }
        }

        public string RelationshipId
        {
            get { return this.relationshipId.Value; }
            set { this.relationshipId.Value = value; }
        }

        internal void CopyPropertiesFrom(IOpenXmlExportContext context, Image image)
        {
            // No null check here: the only caller shown reaches this path after BlipElementBase
            // has confirmed a non-null source with the svg extension.
            this.RelationshipId = this.CreateRelationshipIdFromImageSource(context, image.ImageSource);
        }

        internal void CopyPropertiesTo(IOpenXmlImportContext context, Image image)
        {
            // The source is assigned only when the id resolves, so an unresolved id keeps any
            // source the blip had set.
            ImageSource imageSource = this.CreateImageSourceFromRelationshipId(context, this.RelationshipId);
            if (imageSource != null)
            {
                image.ImageSource = imageSource;
            }
        }

        /// <summary>
        /// Same two-step lookup as in BlipElementBase: relationship target to part name, part name
        /// to resource key, then a context lookup where a missing key gives null.
        /// </summary>
        private ImageSource CreateImageSourceFromRelationshipId(IOpenXmlImportContext context, string relationshipId)
        {
            string imagePartName = this.PartsManager.GetRelationshipTarget(this.Part.Name, relationshipId);
            string resourceName = this.Part.GetResourceName(imagePartName);
            ImageSource foundResource;

            try
            {
                foundResource = (ImageSource)context.GetResourceByResourceKey(resourceName);
            }
            catch (KeyNotFoundException)
            {
                foundResource = null;
            }

            return foundResource;
        }

        protected abstract string CreateRelationshipIdFromImageSource(IOpenXmlExportContext context, ImageSource imageSource);
    }
}
