/*
 * Reads and writes an x14 cfRule element, adding data-bar support on top of
 * ConditionalFormattingRuleElement. On import, base handling runs for every rule type except
 * DataBar. When the rule's id is present in the context's ConditionalFormattingStyles map, a
 * DataBar rule is completed from the x14 dataBar child. On export, a DataBarRule takes the next id
 * from the workbook-wide ConditionalFormattingIds queue, and its type is forced to DataBar. It
 * then emits one dataBar child carrying the rule. Other rule kinds get no children from this
 * override.
 */
using System.Collections.Generic;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Import;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings;
using Telerik.Windows.Documents.Spreadsheet.Model.Extensibility;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Common;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Worksheets
{
    class ConditionalFormattingRuleElementX14 : ConditionalFormattingRuleElement
    {
        /// <summary>
        /// On import, this id is the lookup key into ConditionalFormattingStyles. On export, it is
        /// filled from the workbook id queue.
        /// </summary>
        readonly OpenXmlAttribute<string> id;
        /// <summary>
        /// Only read during import. Export creates its dataBar element separately in
        /// EnumerateChildElements.
        /// </summary>
        readonly OpenXmlChildElement<ConditionalFormattingDataBarElementX14> dataBar;

        public ConditionalFormattingRuleElementX14(XlsxPartsManager partsManager)
            : base(partsManager)
        {
            this.id = this.RegisterAttribute<OpenXmlAttribute<string>>(new OpenXmlAttribute<string>("id", true));
            this.dataBar = this.RegisterChildElement<ConditionalFormattingDataBarElementX14>("dataBar", "x14:dataBar");
        }

        public override bool AlwaysExport => true;

        public override string ElementName
        {
            get { return "cfRule"; }
        }

        public override OpenXmlNamespace Namespace
        {
            get
            {
                return new OpenXmlNamespace("xmlns", "x14", "http://schemas.microsoft.com/office/spreadsheetml/2009/9/main");
            }
        }

        protected override void ClearOverride()
        {
            base.ClearOverride();
            // Drops the rule along with the base state, so a cleared element does not carry a
            // previous rule into the next read or write.
            this.Rule = null;
        }

        protected override void OnAfterRead(IXlsxWorksheetImportContext context)
        {
            // Data-bar rules skip the base handling entirely. Their content comes from the dataBar
            // child and the stored style instead.
            if (this.type.Value != ConditionalFormattingRuleType.DataBar)
            {
                base.OnAfterRead(context);
            }

            // If the id has no entry in ConditionalFormattingStyles, nothing is completed and the
            // rule stays as the base left it.
            if (context.ConditionalFormattingStyles.ContainsKey(this.id.Value))
            {
                var conditionalFormatting = context.ConditionalFormattingStyles[this.id.Value];
                if (this.type.Value == ConditionalFormattingRuleType.DataBar)
                {
                    // The "as" cast yields null when the stored entry is not a DataBarRule. In
                    // that case CompleteRule receives null.
                    this.dataBar.Element.CompleteRule(conditionalFormatting as DataBarRule, context);
                }
            }
        }

        protected override void OnBeforeWrite(IXlsxWorksheetExportContext context)
        {
            if (this.Rule is DataBarRule rule)
            {
                // Ids are consumed strictly in write order, so data-bar rules must be written in
                // the same order the ids were enqueued. Dequeue on an empty Queue throws
                // InvalidOperationException.
                this.id.Value = context.WorkbookContext.ConditionalFormattingIds.Dequeue();
                this.type.Value = ConditionalFormattingRuleType.DataBar;
            }
        }

        protected override IEnumerable<OpenXmlElementBase> EnumerateChildElements(IXlsxWorksheetExportContext context)
        {
            if (this.Rule is DataBarRule rule)
            {
                // A new dataBar element is created on every write. At most one is yielded per
                // rule.
                var dataBar = this.CreateElement<ConditionalFormattingDataBarElementX14>("x14:dataBar", this.Namespace);
                dataBar.Rule = rule;
                yield return dataBar;
            }
        }
    }
}
