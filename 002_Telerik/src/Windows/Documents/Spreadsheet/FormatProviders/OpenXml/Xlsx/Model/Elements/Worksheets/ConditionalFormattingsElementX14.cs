/*
 * Writes the x14 conditionalFormattings container. For each data-bar rule in the worksheet it
 * creates one conditionalFormatting child. Non-data-bar formattings are filtered out here. The
 * rules are emitted in descending priority, and each child passes its rule down to a cfRule
 * element. On import, the registered child type reads the nested elements.
 */
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export;
using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Common;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Worksheets
{
    class ConditionalFormattingsElementX14 : WorksheetElementBase
    {
        public ConditionalFormattingsElementX14(XlsxPartsManager partsManager)
            : base(partsManager)
        {
            // Registered under both the plain and the x14-prefixed name, so either spelling is
            // recognised when reading.
            this.RegisterChildElement<ConditionalFormattingElementX14>("conditionalFormatting", "x14:conditionalFormatting");
        }

        public override string ElementName
        {
            get { return "conditionalFormattings"; }
        }

        public override OpenXmlNamespace Namespace => new OpenXmlNamespace("xmlns", "x14", "http://schemas.microsoft.com/office/spreadsheetml/2009/9/main");

        public override bool AlwaysExport => true;

        protected override IEnumerable<OpenXmlElementBase> EnumerateChildElements(IXlsxWorksheetExportContext context)
        {
            // The query is deferred and runs when the export enumerates children.
            // OrderByDescending is stable, so priorities 1, 3, 2 are written as 3, 2, 1, and equal
            // priorities keep their source order.
            var dataBars = context.GetConditionalFormattings()
                                    .Select(cf => cf.Rule)
                                    .OfType<DataBarRule>()
                                    .OrderByDescending(r => r.Priority);

            foreach (var rule in dataBars)
            {
                // This order also decides which id each rule dequeues in the cfRule element.
                var cf = this.CreateElement<ConditionalFormattingElementX14>("x14:conditionalFormatting", this.Namespace);
                cf.Rule = rule;
                yield return cf;
            }
        }
    }
}
