/*
 * Binds the negativeBorderColor element name to the x14 namespace. Color reading and writing are
 * inherited unchanged from ColorElementBase.
 */
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Common;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Worksheets
{
    class DataBarNegativeBorderColorElement : ColorElementBase
    {
        /// <summary>
        /// Adds nothing to construction. Every attribute this element handles is registered by
        /// ColorElementBase.
        /// </summary>
        public DataBarNegativeBorderColorElement(XlsxPartsManager partsManager)
            : base(partsManager)
        {
        }

        public override string ElementName
        {
            get { return "negativeBorderColor"; }
        }

        public override OpenXmlNamespace Namespace
        {
            get
            {
                return new OpenXmlNamespace("xmlns", "x14", "http://schemas.microsoft.com/office/spreadsheetml/2009/9/main");
            }
        }

        public override bool AlwaysExport => true;
    }
}
