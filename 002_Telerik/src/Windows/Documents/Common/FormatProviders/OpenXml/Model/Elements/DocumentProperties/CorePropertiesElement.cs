/*
 * Models the root element of the core document properties part, whose title, subject, creator,
 * keywords and description children map onto DocumentInfo strings. The constructor registers five
 * child slots, and each typed property reads or replaces the element held in its slot. Before
 * writing, OnBeforeWrite takes the export context's DocumentInfo and creates only the children
 * whose source string is non-empty, then fills each through its CopyPropertiesFrom. The root sits
 * in the core properties namespace and also lists Dublin Core, which four of the five children
 * use.
 */
using System.Collections.Generic;

using Telerik.Windows.Documents.FormatProviders.OpenXml.Export;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Common;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Parts;

namespace Telerik.Windows.Documents.Common.FormatProviders.OpenXml.Model.Elements.DocumentProperties
{
    internal class CorePropertiesElement : OpenXmlPartRootElementBase
    {
        /// <summary>
        /// One slot per child; OnBeforeWrite fills a slot through CreateElement, and the typed
        /// properties below read or replace what it holds.
        /// </summary>
        private readonly OpenXmlChildElement<TitleElement> titleChildElement;
        private readonly OpenXmlChildElement<SubjectElement> subjectChildElement;
        private readonly OpenXmlChildElement<CreatorElement> creatorChildElement;
        private readonly OpenXmlChildElement<KeywordsElement> keywordsChildElement;
        private readonly OpenXmlChildElement<DescriptionElement> descriptionChildElement;

        public CorePropertiesElement(OpenXmlPartsManager partsManager, OpenXmlPartBase part)
            : base(partsManager, part)
        {
            // Title is the only child registered with a second name, "dc:title", next to its local
            // name; the other four pass just the local name.
            this.titleChildElement = this.RegisterChildElement<TitleElement>("title", "dc:title");
            this.subjectChildElement = this.RegisterChildElement<SubjectElement>("subject");
            this.creatorChildElement = this.RegisterChildElement<CreatorElement>("creator");
            this.keywordsChildElement = this.RegisterChildElement<KeywordsElement>("keywords");
            this.descriptionChildElement = this.RegisterChildElement<DescriptionElement>("description");
        }

        public override string ElementName
        {
            get
            {
                return "coreProperties";
            }
        }

        public override OpenXmlNamespace Namespace
        {
            get
            {
                return OpenXmlNamespaces.CorePropertiesNamespace;
            }
        }

        public override IEnumerable<OpenXmlNamespace> Namespaces
        {
            get
            {
                // Dublin Core is listed beside the root's own core properties namespace because
                // the title, subject, creator and description elements declare it.
                yield return OpenXmlNamespaces.DublinCoreNamespace;
            }
        }

        public TitleElement TitleElement
        {
            get
            {
                return this.titleChildElement.Element;
            }

            set
            {
                this.titleChildElement.Element = value;
            }
        }

        public SubjectElement SubjectElement
        {
            get
            {
                return this.subjectChildElement.Element;
            }

            set
            {
                this.subjectChildElement.Element = value;
            }
        }

        public CreatorElement CreatorElement
        {
            get
            {
                return this.creatorChildElement.Element;
            }

            set
            {
                this.creatorChildElement.Element = value;
            }
        }

        public KeywordsElement KeywordsElement
        {
            get
            {
                return this.keywordsChildElement.Element;
            }

            set
            {
                this.keywordsChildElement.Element = value;
            }
        }

        public DescriptionElement DescriptionElement
        {
            get
            {
                return this.descriptionChildElement.Element;
            }

            set
            {
                this.descriptionChildElement.Element = value;
            }
        }

        protected override void OnBeforeWrite(IOpenXmlExportContext context)
        {
            var documentInfo = context.DocumentInfo;

            // Without a DocumentInfo no child element is created here.
            if (documentInfo == null)
            {
                return;
            }

            // Each property gets an element only when its string is neither null nor empty; e.g. a
            // Title of "" leaves the title slot untouched.
            if (!string.IsNullOrEmpty(documentInfo.Title))
            {
                // The element is created in the Dublin Core namespace here, as most
                // children declare Dublin Core; Namespace passed here is the one used when
                // creating.
                this.CreateElement(this.titleChildElement, OpenXmlNamespaces.DublinCoreNamespace);
                // CopyPropertiesFrom sets the new element's InnerText to the matching DocumentInfo
                // string, so CreateElement must run first, since Element is read right after it.
                this.titleChildElement.Element.CopyPropertiesFrom(documentInfo);
            }

            if (!string.IsNullOrEmpty(documentInfo.Subject))
            {
                this.CreateElement(this.subjectChildElement, OpenXmlNamespaces.DublinCoreNamespace);
                this.subjectChildElement.Element.CopyPropertiesFrom(documentInfo);
            }

            // DocumentInfo.Author goes into the creator element; CreatorElement maps between the
            // two names in both directions.
            if (!string.IsNullOrEmpty(documentInfo.Author))
            {
                this.CreateElement(this.creatorChildElement, OpenXmlNamespaces.DublinCoreNamespace);
                this.creatorChildElement.Element.CopyPropertiesFrom(documentInfo);
            }

            if (!string.IsNullOrEmpty(documentInfo.Keywords))
            {
                // Keywords is created in the root's own core properties namespace, which is also
                // the Namespace KeywordsElement declares, unlike the four Dublin Core children.
                this.CreateElement(this.keywordsChildElement, this.Namespace);
                this.keywordsChildElement.Element.CopyPropertiesFrom(documentInfo);
            }

            if (!string.IsNullOrEmpty(documentInfo.Description))
            {
                this.CreateElement(this.descriptionChildElement, OpenXmlNamespaces.DublinCoreNamespace);
                this.descriptionChildElement.Element.CopyPropertiesFrom(documentInfo);
            }
        }
    }
}
