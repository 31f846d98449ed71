/*
 * Builds the import model for a PDF function whose calculator program is carried as stream data.
 * ToFunction reads the Domain and Range arrays as doubles and passes them, together with the raw
 * FunctionData, to a new PostScriptCalculatorFunction. On export this class adds nothing of its
 * own to what the base copies.
 */
using System.Linq;

using Telerik.Windows.Documents.Fixed.Model.Common.Functions;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Functions
{
    class PostScriptCalculatorFunctionObject : FunctionObject
    {
        /// <summary>
        /// Always true, so this function object is treated as stream-backed; its program is the
        /// stream's FunctionData.
        /// </summary>
        protected override bool HasStreamData
        {
            get
            {
                return true;
            }
        }

        public override FunctionBase ToFunction(PostScriptReader reader, IPdfImportContext context)
        {
            double[] domains = this.Domain.ToArray<PdfReal, double>(reader, context);
            double[] ranges = this.Range.ToArray<PdfReal, double>(reader, context);

            // The function body is passed through as FunctionData without being parsed here.
            PostScriptCalculatorFunction function = new PostScriptCalculatorFunction(
                this.FunctionData,
                domains,
                ranges);

            return function;
        }

        protected override void CopyPropertiesFromOverride(IPdfExportContext context, FunctionBase function)
        {
        }
    }
}
