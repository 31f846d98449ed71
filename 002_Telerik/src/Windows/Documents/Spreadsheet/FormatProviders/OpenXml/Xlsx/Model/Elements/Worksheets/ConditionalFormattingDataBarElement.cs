/*
 * Reads and writes the dataBar child of an XLSX conditional formatting rule, converting between
 * its attributes and children and a DataBarRule. On import, cfvo children are collected into
 * Values and a color child into Color. OnAfterRead then builds the DataBarRule from these together
 * with the showValue, minLength and maxLength attributes. On export, OnBeforeWrite copies the
 * rule's settings onto the three attributes. EnumerateChildElements then writes each stored value
 * as a cfvo element, followed by the color when one is set. The rule must therefore be set before
 * writing, while Values and Color are written exactly as they stand.
 */
using System.Collections.Generic;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Import;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Common;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings;
using Telerik.Windows.Documents.Spreadsheet.PropertySystem;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Worksheets
{
    /// <summary>
    /// Class that represents the data bar (dataBar) of a conditional formatting rule.
    /// </summary>
    internal class ConditionalFormattingDataBarElement : WorksheetElementBase
    {
        private readonly BoolOpenXmlAttribute showValue;
        private readonly OpenXmlAttribute<int> minBarLength;
        private readonly OpenXmlAttribute<int> maxBarLength;
        private readonly IList<IRangeValue> values = new List<IRangeValue>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ConditionalFormattingDataBarElement"/> class.
        ///  </summary>
        public ConditionalFormattingDataBarElement(XlsxPartsManager partsManager)
            : base(partsManager)
        {
            // Registered with true as its default. The rule stores the inverse of this value as
            // ShowBarsOnly.
            this.showValue = this.RegisterAttribute(new BoolOpenXmlAttribute("showValue", true, false));

            // Registered with 10 and 90 as the defaults for the two bar-length attributes.
            this.minBarLength = this.RegisterAttribute(new OpenXmlAttribute<int>("minLength", 10, false));
            this.maxBarLength = this.RegisterAttribute(new OpenXmlAttribute<int>("maxLength", 90, false));
        }

        public DataBarRule DataBarRule { get; set; }

        /// <summary>
        /// Gets the element name.
        /// </summary>
        /// <value>The element name.</value>
        public override string ElementName
        {
            get
            {
                return "dataBar";
            }
        }

        /// <summary>
        /// Gets a value indicating whether the element should always export its child elements.
        /// </summary>
        public override bool AlwaysExport
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The single fill color. On import, a later color child replaces an earlier one.
        /// </summary>
        internal ThemableColor Color { get; set; }

        internal IList<IRangeValue> Values
        {
            get
            {
                return this.values;
            }
        }

        protected override void ClearOverride()
        {
            base.ClearOverride();

            this.values.Clear();

            // The rule and the color are reset along with the value list, so a reused instance
            // does not carry a previous rule into the next read or write.
            this.DataBarRule = null;
            this.Color = null;
        }

        /// <summary>
        /// This dereferences DataBarRule, so the rule must be assigned before writing. Example:
        /// ShowBarsOnly set to true writes showValue as false.
        /// </summary>
        protected override void OnBeforeWrite(IXlsxWorksheetExportContext context)
        {
            base.OnBeforeWrite(context);

            this.showValue.Value = !this.DataBarRule.ShowBarsOnly;
            this.minBarLength.Value = this.DataBarRule.MinLength;
            this.maxBarLength.Value = this.DataBarRule.MaxLength;
        }

        protected override IEnumerable<OpenXmlElementBase> EnumerateChildElements(IXlsxWorksheetExportContext context)
        {
            foreach (IRangeValue item in this.Values)
            {
                ConditionalFormattingValueObjectElement valueObject = this.CreateElement<ConditionalFormattingValueObjectElement>("cfvo", this.Namespace);
                valueObject.RangeValue = item;
                yield return valueObject;
            }

            // The color child is optional. When Color is null, only the cfvo elements are written.
            if (this.Color != null)
            {
                ColorElement colorElement = this.CreateElement<ColorElement>("color", this.Namespace);
                colorElement.CopyPropertiesFrom(context.WorkbookContext, this.Color);
                yield return colorElement;
            }
        }

        protected override void OnAfterReadChildElement(IXlsxWorksheetImportContext context, OpenXmlElementBase childElement)
        {
            if (childElement.ElementName == "cfvo")
            {
                ConditionalFormattingValueObjectElement valueObject = (ConditionalFormattingValueObjectElement)childElement;
                this.values.Add(valueObject.AsRangeValue());
            }

            if (childElement.ElementName == "color")
            {
                ColorElement colorElement = (ColorElement)childElement;
                this.Color = colorElement.CreateThemableColor(context.WorkbookContext);
            }
        }

        protected override void OnAfterRead(IXlsxWorksheetImportContext context)
        {
            base.OnAfterRead(context);

            // A rule is built only from exactly two value points, the first used as the minimum
            // and the second as the maximum. With any other count, DataBarRule keeps its current
            // value, which is null after ClearOverride.
            if (this.values.Count == 2)
            {
                DataBarValueContext dataBarValueContext = new DataBarValueContext()
                {
                    MinimumValue = this.values[0],
                    MaximumValue = this.values[1],
                };

                // FillColor is null when the element had no color child.
                DataBarRule dataBarRule = new DataBarRule(dataBarValueContext)
                {
                    FillColor = this.Color,
                    ShowBarsOnly = !this.showValue.Value,
                    MinLength = this.minBarLength.Value,
                    MaxLength = this.maxBarLength.Value
                };

                this.DataBarRule = dataBarRule;
            }
        }
    }
}
