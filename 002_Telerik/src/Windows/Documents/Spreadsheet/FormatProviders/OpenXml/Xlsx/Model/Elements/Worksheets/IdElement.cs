/*
 * Reads an x14 id element and publishes its text content on the import context as
 * LastConditionalFormattingRuleId, where other import code can pick it up. The element registers
 * no attributes or children and does nothing special on export.
 */
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Import;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Worksheets
{
    class IdElement : WorksheetElementBase
    {
        public IdElement(XlsxPartsManager partsManager)
            : base(partsManager)
        {
        }

        public override bool AlwaysExport => true;

        public override string ElementName
        {
            get { return "id"; }
        }

        public override OpenXmlNamespace Namespace
        {
            get
            {
                return new OpenXmlNamespace("xmlns", "x14", "http://schemas.microsoft.com/office/spreadsheetml/2009/9/main");
            }
        }

        protected override void OnAfterRead(IXlsxWorksheetImportContext context)
        {
            base.OnAfterRead(context);
            // Runs after the base read, so InnerText is available. Each id element read overwrites
            // the previously stored value, meaning only the most recent one is kept.
            context.LastConditionalFormattingRuleId = this.InnerText;
        }
    }
}
