/*
 * Binds the axisColor element name to the x14 namespace. All color reading and writing is
 * inherited from ColorElementBase.
 */
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Common;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Worksheets
{
    class DataBarAxisColorElement : ColorElementBase
    {
        /// <summary>
        /// Registers no attributes or children of its own. The color attributes come entirely from
        /// ColorElementBase.
        /// </summary>
        public DataBarAxisColorElement(XlsxPartsManager partsManager)
            : base(partsManager)
        {
        }

        public override string ElementName
        {
            get { return "axisColor"; }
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
