/*
 * Reads and writes the colorScale child of an XLSX conditional formatting rule, keeping its value
 * points and its colors in two parallel lists. On import, each cfvo child is appended to Values
 * and each color child to Colors as they are read. When reading ends, OnAfterRead pairs the two
 * lists by index into a two- or three-point ColorScaleRule. On export, EnumerateChildElements
 * writes every stored value as a cfvo element and then every stored color as a color element.
 * ClearOverride empties both lists so that a reused instance starts without earlier entries.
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
    /// Class that represents the color scale (colorScale) of a conditional formatting rule.
    /// </summary>
    internal class ConditionalFormattingColorScaleElement : WorksheetElementBase
    {
        /// <summary>
        /// Value points in the order they were read. Entry i is paired with colors[i] when the rule
        /// is built.
        /// </summary>
        private readonly IList<IRangeValue> values = new List<IRangeValue>();
        private readonly IList<ThemableColor> colors = new List<ThemableColor>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ConditionalFormattingColorScaleElement"/> class.
        ///  </summary>
        public ConditionalFormattingColorScaleElement(XlsxPartsManager partsManager)
            : base(partsManager)
        {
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
        /// Only OnAfterRead assigns this, during import. Export does not read it; it writes Values
        /// and Colors instead.
        /// </summary>
        public ColorScaleRule ColorScaleRule { get; private set; }

        /// <summary>
        /// Gets the element name.
        /// </summary>
        /// <value>The element name.</value>
        public override string ElementName
        {
            get
            {
                return "colorScale";
            }
        }

        internal IList<ThemableColor> Colors
        {
            get
            {
                return this.colors;
            }
        }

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

            this.colors.Clear();
            this.values.Clear();
        }

        /// <summary>
        /// Writes all value points first and then all colors, each in stored order, so the i-th
        /// cfvo and the i-th color keep their matching positions.
        /// </summary>
        protected override IEnumerable<OpenXmlElementBase> EnumerateChildElements(IXlsxWorksheetExportContext context)
        {
            foreach (IRangeValue item in this.Values)
            {
                ConditionalFormattingValueObjectElement valueObject = this.CreateElement<ConditionalFormattingValueObjectElement>("cfvo", this.Namespace);
                valueObject.RangeValue = item;
                yield return valueObject;
            }

            foreach (ThemableColor color in this.Colors)
            {
                ColorElement colorElement = this.CreateElement<ColorElement>("color", this.Namespace);
                colorElement.CopyPropertiesFrom(context.WorkbookContext, color);
                yield return colorElement;
            }   
        }

        /// <summary>
        /// Called once for each child that is read. Children with other names are ignored. Values
        /// and colors go into separate lists, so the index a cfvo entry gets depends only on how
        /// many cfvo children came before it. Color children placed between them do not change it.
        /// </summary>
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
                this.colors.Add(colorElement.CreateThemableColor(context.WorkbookContext));
            }
        }

        protected override void OnAfterRead(IXlsxWorksheetImportContext context)
        {
            base.OnAfterRead(context);

            ColorScaleValueContextBase colorScaleValueContext = null;
            // Example: three cfvo children and three color children give a
            // ThreeColorScaleValueContext made of the pairs (values[0], colors[0]), (values[1],
            // colors[1]) and (values[2], colors[2]). The number of points is decided by the count
            // of values alone.
            if (this.values.Count == 2)
            {
                TwoColorScaleValueContext twoColorScaleValueContext = new TwoColorScaleValueContext(
                this.values[0],
                this.colors[0],
                this.values[1],
                this.colors[1]);

                colorScaleValueContext = twoColorScaleValueContext;
            }
            else if (this.values.Count == 3)
            {
                ThreeColorScaleValueContext threeColorScaleValueContext = new ThreeColorScaleValueContext(
                this.values[0],
                this.colors[0],
                this.values[1],
                this.colors[1],
                this.values[2],
                this.colors[2]);

                colorScaleValueContext = threeColorScaleValueContext;
            }

            // When the value count is neither two nor three, colorScaleValueContext is still null
            // here, and the rule is created with that null context.
            this.ColorScaleRule = new ColorScaleRule(colorScaleValueContext);
        }
    }
}
