/*
 * Represents the picLocks element with its single integer noChangeAspect attribute, which also
 * decides whether the element is written at all.
 */
using Telerik.Windows.Documents.FormatProviders.OpenXml.Export;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;

namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Drawing
{
    internal class PictureLockingElement : DrawingElementBase
    {
        private readonly IntOpenXmlAttribute noChangeAspect;

        public PictureLockingElement(OpenXmlPartsManager partsManager)
            : base(partsManager)
        {
            this.noChangeAspect = this.RegisterAttribute(new IntOpenXmlAttribute("noChangeAspect", false));
        }

        public override string ElementName
        {
            get
            {
                return "picLocks";
            }
        }

        /// <summary>
        /// Export depends only on the attribute value: 1 writes the element, while 0 or any other
        /// number, such as 2, leaves it out entirely.
        /// </summary>
        protected override bool ShouldExport(IOpenXmlExportContext context)
        {
            return this.NoChangeAspect == 1;
        }

        public int NoChangeAspect
        {
            get { return this.noChangeAspect.Value; }
            set { this.noChangeAspect.Value = value; }
        }
    }
}
