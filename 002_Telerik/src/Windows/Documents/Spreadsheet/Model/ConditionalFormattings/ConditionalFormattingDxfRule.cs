/*
 * Holds a conditional formatting rule's optional DifferentialFormatting and exposes its properties
 * through IPropertyValueProvider, returning default values when no formatting is set. Copy asks
 * the subclass for the rule-specific part through CopyOverride, then attaches a copy of the
 * formatting and the target worksheet. TranslateArgument turns a rule argument into its raw text,
 * shifting formula arguments to a target cell first. The overload that takes an evaluation result
 * hands out formatting values only when that result is positive.
 */
using Telerik.Windows.Documents.Spreadsheet.PropertySystem;

namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Dxf")]
    public abstract class ConditionalFormattingDxfRule : ConditionalFormattingRule, IPropertyValueProvider
    {
        private DifferentialFormatting formatting;
        internal int DxfId { get; set; }
        /// <summary>
        /// Subclasses build only their rule-specific copy here; Copy overwrites formatting and
        /// Worksheet afterwards, so overrides need not set them.
        /// </summary>
        internal abstract ConditionalFormattingDxfRule CopyOverride(Worksheet targetWorksheet, CellIndex targetIndex);

        protected ConditionalFormattingDxfRule(DifferentialFormatting formatting)
        {
            this.formatting = formatting;
        }

        protected ConditionalFormattingDxfRule()
        {
        }

        public DifferentialFormatting Formatting
        {
            get
            {
                return this.formatting;
            }

            set
            {
                this.formatting = value;
            }
        }
        public bool StopIfTrue { get; set; }

        /// <summary>
        /// The order matters: the subclass copy is created first, then its formatting is replaced
        /// by DifferentialFormatting.Copy of this one (null stays null), and it is bound to
        /// targetWorksheet.
        /// </summary>
        internal override ConditionalFormattingRule Copy(Worksheet targetWorksheet, CellIndex targetIndex)
        {
            var ret = this.CopyOverride(targetWorksheet, targetIndex);
            ret.formatting = this.formatting?.Copy();
            ret.Worksheet = targetWorksheet;

            return ret;
        }
        /// <summary>
        /// A formula argument is cloned and translated relative to targetIndex before its RawValue
        /// is read; any other cell value gives its RawValue unchanged.
        /// </summary>
        internal string TranslateArgument(ICellValue argument, Worksheet worksheet, CellIndex targetIndex)
        {
            ICellValue rawCellValue = argument;

            FormulaCellValue formulaCellValue = rawCellValue as FormulaCellValue;
            if (formulaCellValue != null)
            {
                rawCellValue = formulaCellValue.CloneAndTranslate(worksheet, targetIndex, true);
            }

            return rawCellValue.RawValue;
        }

        T IPropertyValueProvider.GetPropertyValue<T>(IPropertyDefinition<T> property)
        {
            if (this.formatting == null)
            {
                return default(T);
            }

            return this.formatting.GetPropertyValue(property);
        }

        bool IPropertyValueProvider.IsDefined<T>(IPropertyDefinition<T> property)
        {
            if (this.formatting != null)
            {
                return this.formatting.IsDefined(property);
            }

            return false;
        }

        /// <summary>
        /// A result of zero or less means the rule did not match, so default(T) is returned even
        /// when the formatting defines the property; for example result 0 with a defined Fill gives
        /// null.
        /// </summary>
        T IPropertyValueProvider.GetPropertyValue<T>(IPropertyDefinition<T> property, double result)
        {
            if (result <= 0 || this.formatting == null)
            {
                return default(T);
            }

            return this.formatting.GetPropertyValue(property);
        }
    }
}
