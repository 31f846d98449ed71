/*
 * Represents a cfvo threshold element in the x14 namespace, with gte, val and type attributes. On
 * import, AsRangeValue converts the read attributes into an IRangeValue. Numeric kinds parse val
 * as a number, formulas keep it as text, and the highest and lowest kinds ignore it. On export,
 * OnBeforeWrite runs the other way, filling type and val from RangeValue, which must be assigned
 * beforehand.
 */
using System;
using System.Globalization;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model;
using Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Core;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Export;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Types;
using Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings;
using ValueType = Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings.ValueType;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.Model.Elements.Worksheets
{
    class ConditionalFormattingValueObjectElementX14 : WorksheetElementBase
    {
        /// <summary>
        /// Backs GreaterThanOrEqual. The default is set in the constructor.
        /// </summary>
        readonly BoolOpenXmlAttribute greaterThanOrEqual;
        /// <summary>
        /// Raw val text. It holds a number for the numeric kinds and formula text for formulas.
        /// </summary>
        readonly OpenXmlAttribute<string> value;
        /// <summary>
        /// Threshold kind, converted by the x14-specific value type converter.
        /// </summary>
        readonly ConvertedOpenXmlAttribute<ValueType> type;

        public ConditionalFormattingValueObjectElementX14(XlsxPartsManager partsManager)
            : base(partsManager)
        {
            // Defaults to true when the gte attribute is absent.
            this.greaterThanOrEqual = this.RegisterAttribute<BoolOpenXmlAttribute>(new BoolOpenXmlAttribute("gte", true));
            // Registered with no default, so a missing val leaves Value null.
            this.value = this.RegisterAttribute<OpenXmlAttribute<string>>(new OpenXmlAttribute<string>("val"));
            this.type = this.RegisterAttribute<ConvertedOpenXmlAttribute<ValueType>>(new ConvertedOpenXmlAttribute<ValueType>("type", XlsxConverters.ConditionalFormattingValueTypeConverterX14));
        }

        public override OpenXmlNamespace Namespace
        {
            get
            {
                return new OpenXmlNamespace("xmlns", "x14", "http://schemas.microsoft.com/office/spreadsheetml/2009/9/main");
            }
        }

        public override string ElementName
        {
            get { return "cfvo"; }
        }

        public bool GreaterThanOrEqual
        {
            get
            {
                return this.greaterThanOrEqual.Value;
            }

            set
            {
                this.greaterThanOrEqual.Value = value;
            }
        }

        public string Value
        {
            get
            {
                return this.value.Value;
            }

            set
            {
                this.value.Value = value;
            }
        }

        public ValueType Type
        {
            get
            {
                return this.type.Value;
            }

            set
            {
                this.type.Value = value;
            }
        }

        /// <summary>
        /// Must be non-null before export, because OnBeforeWrite reads its Type unconditionally.
        /// </summary>
        internal IRangeValue RangeValue { get; set; }

        public IRangeValue AsRangeValue()
        {
            // The TryParse result is ignored, so unparsable or null text yields 0. The invariant
            // culture and AllowThousands mean "1,234.5" parses to 1234.5, while "abc" gives 0.
            double.TryParse(this.Value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double value);

            switch (this.Type)
            {
                case ValueType.Number:
                    return new NumericValue(value);
                case ValueType.Formula:
                    // Formulas keep the original string rather than the parsed number.
                    return new FormulaValue(this.Value);
                case ValueType.Percent:
                    return new PercentValue(value);
                case ValueType.Percentile:
                    return new PercentileValue(value);
                // Highest and lowest kinds take no value, so whatever is in val is discarded.
                case ValueType.HighestValue:
                    return new MaximumValue();
                case ValueType.LowestValue:
                    return new MinimumValue();
                // Any ValueType not listed above, for example one added to the enum later, throws
                // NotSupportedException.
                default:
                    throw new NotSupportedException("Non supported CFVO value type");
            }
        }

        protected override void OnBeforeWrite(IXlsxWorksheetExportContext context)
        {
            // The type is always copied, even for kinds that write no val.
            this.Type = RangeValue.Type;
            if (this.RangeValue is IAbsoluteRangeValue absoluteRangeValue)
            {
                // ToString uses the invariant culture, so 0.5 is always written as "0.5".
                this.Value = absoluteRangeValue.Value.ToString(CultureInfo.InvariantCulture);
            }

            // Neither branch matches maximum or minimum values, so for those Value is left as it
            // was.
            if (this.RangeValue is FormulaValue formulaValue)
            {
                this.Value = formulaValue.Formula;
            }
        }
    }
}
