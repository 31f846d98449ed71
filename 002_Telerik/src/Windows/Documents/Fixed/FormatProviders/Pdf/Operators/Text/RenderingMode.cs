/*
 * Handles the Tr operator, which selects how glyphs are painted. Import casts the integer operand
 * directly to the model's RenderingMode enum. Export writes the enum's integer value. When bold is
 * simulated, export forces fill-and-stroke and follows it with a line-width operator, so stroking
 * the glyph outlines makes them appear heavier.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Fixed.Model.Text;
using Telerik.Windows.Documents.Utilities;
using System.Runtime.CompilerServices;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text
{
    internal class RenderingMode : ContentStreamOperator
    {
        /// <summary>
        /// Line width that is written after Tr when bold is simulated.
        /// </summary>
        private const double BoldSimulationDefaultThickness = 0.31543;

        public override string Name
        {
            get
            {
                return "Tr";
            }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            var renderingMode = (Fixed.Model.Text.RenderingMode)interpreter.Operands.GetLast<Model.Types.PdfInt>(interpreter.Reader, context.Owner).Value;

            interpreter.TextState.RenderingMode = renderingMode;
        }

        public void Write(PdfWriter writer, IPdfContentExportContext context, Fixed.Model.Text.RenderingMode renderingMode, bool isBoldSimulation)
        {
            if (isBoldSimulation)
            {
                // Bold simulation overrides whatever mode the caller passed.
                renderingMode = Fixed.Model.Text.RenderingMode.FillAndStroke;
            }
            
            this.WriteInternal(writer, context.Owner, new IPdfPrimitive[] { ((int)renderingMode).ToPdfInt() });
  
            if (isBoldSimulation)
            {
                // Written right after Tr, so the stroke used by fill-and-stroke gets this
                // thickness.
                ContentStreamOperators.SetLineWidthOperator.Write(writer, context, BoldSimulationDefaultThickness);
            }
        }
    }
}
