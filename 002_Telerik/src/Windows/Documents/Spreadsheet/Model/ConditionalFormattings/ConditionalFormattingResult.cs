/*
 * Pairs one conditional formatting with the number its rule produced for a cell; ShouldApply
 * decides whether that outcome takes effect.
 */
namespace Telerik.Windows.Documents.Spreadsheet.Model.ConditionalFormattings
{
    public class ConditionalFormattingResult
    {
        public ConditionalFormatting ConditionalFormatting
        {
            get;
            internal set;
        }

        public double Result
        {
            get;
            internal set;
        }

        /// <summary>
        /// A missing formatting never applies; a formatting rule needs a positive Result (0 or -1
        /// gives false); any other rule type applies whatever its Result.
        /// </summary>
        internal bool ShouldApply
        {
            get
            {
                if (this.ConditionalFormatting != null)
                {
                    if (this.ConditionalFormatting.Rule is ConditionalFormattingDxfRule)
                    {
                        if (this.Result > 0)
                        {
                            return true;
                        }

                        return false;
                    }

                    return true;
                }

                return false;
            }
        }
    }
}
