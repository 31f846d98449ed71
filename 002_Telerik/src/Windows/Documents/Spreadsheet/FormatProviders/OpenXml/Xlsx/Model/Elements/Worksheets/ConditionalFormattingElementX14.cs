/*
 * Maps one conditionalFormatting element in the x14 namespace (the 2009 SpreadsheetML main
 * extension) to a conditional formatting rule and the cell ranges it covers. On import, the cfRule
 * child is read first. OnAfterRead then takes the target ranges from SqRef and applies the rule
 * through the import context once per range. On export, the parent sets Rule, and OnBeforeWrite
 * creates a fresh cfRule child and passes that rule to it before the element is written.
 */
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Import;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings;
using Telerik.Windows.Documents.Spreadsheet.Model.Extensibility;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Worksheets
{
    class ConditionalFormattingElementX14 : WorksheetElementBase
    {
        /// <summary>
        /// Target ranges given as an sqref attribute, parsed by the shared converter into a
        /// CellRefRangeSequence.
        /// </summary>
        readonly ConvertedOpenXmlAttribute<CellRefRangeSequence> sequenceRef;
        /// <summary>
        /// The rule child is registered under both the plain "cfRule" name and the
        /// "x14:conditionalFormattingRule" name.
        /// </summary>
        readonly OpenXmlChildElement<ConditionalFormattingRuleElementX14> rule;
        /// <summary>
        /// Target ranges given as an sqref child element. Its inner text is parsed only when the
        /// attribute is absent.
        /// </summary>
        readonly OpenXmlChildElement<SqRefElement> sequenceRefElement;

        public ConditionalFormattingElementX14(XlsxPartsManager partsManager)
            :
            base(partsManager)
        {
            this.sequenceRef = this.RegisterAttribute<ConvertedOpenXmlAttribute<CellRefRangeSequence>>(new ConvertedOpenXmlAttribute<CellRefRangeSequence>("sqref", XlsxConverters.CellRefRangeSequenceConverter));
            this.rule = this.RegisterChildElement<ConditionalFormattingRuleElementX14>("cfRule", "x14:conditionalFormattingRule");
            this.sequenceRefElement = this.RegisterChildElement<SqRefElement>("sqref");
        }

        /// <summary>
        /// Set by the parent before export and read only in OnBeforeWrite. Import does not fill it.
        /// </summary>
        public ConditionalFormattingRule Rule { get; set; }

        public CellRefRangeSequence SqRef
        {
            get
            {
                // The attribute wins. The child element is consulted only when the attribute
                // produced null, and if both are missing the getter returns null.
                var result = this.sequenceRef.Value;
                if (result == null && this.sequenceRefElement.Element != null)
                {
                    result = new CellRefRangeSequence(this.sequenceRefElement.Element.InnerText);
                }

                return result;
            }

            set
            {
                this.sequenceRef.Value = value;
            }
        }

        public override string ElementName
        {
            get { return "conditionalFormatting"; }
        }

        public override OpenXmlNamespace Namespace
        {
            get
            {
                return new OpenXmlNamespace("xmlns", "x14", "http://schemas.microsoft.com/office/spreadsheetml/2009/9/main");
            }
        }

        public override bool AlwaysExport => true;

        protected override void OnAfterRead(IXlsxWorksheetImportContext context)
        {
            base.OnAfterRead(context);

            if (this.rule.Element != null)
            {
                // Only a FormulaRule is applied here. Any other rule type read by the child, such
                // as a DataBarRule, is not applied by this element.
                if (this.rule.Element.Rule is FormulaRule rule)
                {
                    var conditionalFormatting = new ConditionalFormatting(rule);

                    // One ConditionalFormatting instance is shared by every range. For example, an
                    // sqref of "A1:A5 C1:C5" applies the same object twice.
                    foreach (var cellRange in this.SqRef.CellRanges)
                    {
                        context.ApplyConditionalFormatting(conditionalFormatting, cellRange);
                    }
                }
            }
        }

        protected override void OnBeforeWrite(IXlsxWorksheetExportContext context)
        {
            // CreateElement must run first, because it is what fills rule.Element. The next line
            // dereferences that element.
            this.CreateElement(this.rule, this.Namespace);
            this.rule.Element.Rule = this.Rule;
        }
    }
}
