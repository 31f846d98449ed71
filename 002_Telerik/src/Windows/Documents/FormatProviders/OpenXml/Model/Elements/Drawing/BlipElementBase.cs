/*
 * Maps an image's source to and from a DrawingML blip element. On export, a raster source gets a
 * relationship id in the embed attribute from the subclass, while an SVG source instead builds an
 * extLst, ext and svgBlip chain that carries its own id. On import, the embed id is resolved first
 * and the extension list second, so a resolved SVG source replaces the raster one. Each child is
 * released once its data has been copied into the image.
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
    internal abstract class BlipElementBase : DrawingElementBase
    {
        /// <summary>
        /// Compared with ImageSource.Extension by ordinal, case-sensitive equality, so only exactly
        /// "svg" takes the extension path, and "SVG" is handled as a raster source.
        /// </summary>
        internal const string SvgImageExtension = "svg";

        private readonly OpenXmlChildElement<FutureFeatureDataStorageAreaElementBase> extList;
        private readonly OpenXmlAttribute<string> relationshipId;

        public BlipElementBase(OpenXmlPartsManager partsManager)
            : base(partsManager)
        {
            this.relationshipId = this.RegisterAttribute<string>("embed", OpenXmlNamespaces.OfficeDocumentRelationshipsNamespace, true);
            this.extList = this.RegisterChildElement<FutureFeatureDataStorageAreaElementBase>("extLst");
        }

        public override string ElementName
        {
            get
            {
                return "blip";
            }
        }

        public override IEnumerable<OpenXmlNamespace> Namespaces
        {
            get
            {
                // The embed attribute lives in the relationships namespace, so that namespace is
                // declared alongside the element.
                yield return OpenXmlNamespaces.OfficeDocumentRelationshipsNamespace;
            }
        }

        public string RelationshipId
        {
            get { return this.relationshipId.Value; }
            set { this.relationshipId.Value = value; }
        }

        public FutureFeatureDataStorageAreaElementBase ExtensionList
        {
            get
            {
                return this.extList.Element;
            }
            set
            {
                this.extList.Element = value;
            }
        }

        internal void CopyPropertiesFrom(IOpenXmlExportContext context, Image image)
        {
            if (image.ImageSource == null)
            {
                return;
            }

            // For SVG the method returns before RelationshipId is set, so embed stays unset on the
            // blip itself and the id sits only on the nested svgBlip.
            if (image.ImageSource.Extension == SvgImageExtension)
            {
                this.CreateElement(this.extList, this.Namespace);
                this.ExtensionList.CopyPropertiesFromSvgImage(context, image);
                return;
            }

            this.RelationshipId = this.CreateRelationshipIdFromImageSource(context, image.ImageSource);
        }

        internal void CopyPropertiesTo(IOpenXmlImportContext context, Image image)
        {
            if (!string.IsNullOrEmpty(this.RelationshipId))
            {
                // The lookup may give null, which overwrites any earlier source; returning at that
                // point also skips the extension list.
                image.ImageSource = this.CreateImageSourceFromRelationshipId(context, this.RelationshipId);
                if (image.ImageSource == null)
                {
                    return;
                }
            }

            if (this.ExtensionList != null)
            {
                this.ExtensionList.CopyPropertiesTo(context, image);
                this.ReleaseElement(this.extList);
            }
        }

        private ImageSource CreateImageSourceFromRelationshipId(IOpenXmlImportContext context, string relationshipId)
        {
            // The id is resolved in two steps: the relationship target of this part gives the
            // image part name, which the part turns into the resource key used by the import
            // context. A missing key yields null instead of an exception.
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
