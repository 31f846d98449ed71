/*
 * Writes one text fragment as a PDF text object inside its own graphics state. It builds a
 * transform from the fragment's text matrix, position and the root scale to points, and can add an
 * italic slant. It then writes the text matrix, the text properties and the glyph string. A
 * fragment with no characters produces no output.
 */
using static Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.ContentStreamOperators;
using Telerik.Windows.Documents.Fixed.Model.Text;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters
{
    internal class TextFragmentWriter : MarkableContentElementWriter<TextFragment>
    {
        /// <summary>
        /// One third, added to the M21 shear term of the transform.
        /// </summary>
        internal const float ItalicSimulationDefaultValue = (float)(1 / 3.0);

        protected override void WriteOverride(PdfWriter writer, IPdfContentExportContext context, TextFragment element)
        {
            // Returning here means no graphics state is pushed for an empty fragment.
            if (element.TextCollection.Characters.Count <= 0)
            {
                return;
            }

            // The pusher is disposed when the using block ends, after EndText has been written.
            using (Operators.State.GraphicsStatePusher pusher = Operators.ContentStreamOperators.PushGraphicsState(writer, context))
            {
                var textPointTransformation = element.TextMatrix
                    .InverseMatrix()
                    .MultiplyBy(Operators.Text.ShowText.FlipTextTransformation)
                    .MultiplyBy(element.Position.Matrix)
                    .MultiplyBy(context.RootDipToPointTransformation);

                if (element.TextProperties.IsItalicSimulation)
                {
                    // With row vectors, x' = x*M11 + y*M21 + OffsetX, so adding 1/3 to M21 moves a
                    // point at y = 3 by 1 in x, which slants upright glyphs into a simulated
                    // italic.
                    double val21 = textPointTransformation.M21 + ItalicSimulationDefaultValue;
                    textPointTransformation = new System.Windows.Media.Matrix(
                        textPointTransformation.M11,
                        textPointTransformation.M12,
                        val21,
                        textPointTransformation.M22,
                        textPointTransformation.OffsetX,
                        textPointTransformation.OffsetY);
                }

                WriteGraphicState(writer, context, element);

                // The concat must be written before BeginText, because PDF does not allow the cm
                // operator inside a text object.
                ConcatMatrixOperator.Write(writer, context, textPointTransformation);

                BeginTextOperator.Write(writer, context);

                TextMatrixOperator.Write(writer, context, element.TextMatrix);

                ContentElementWriters.TextPropertiesWriter.Write(writer, context, element.TextProperties);

                // With no space adjustments a plain show-text operator is enough; otherwise the
                // array form carries the adjustments between glyph runs.
                if (element.TextCollection.SpaceAdjustmentsCollection.Count == 0)
                {
                    ShowTextOperator.Write(writer, context, element.TextCollection);
                }
                else
                {
                    ShowTextArrayOperator.Write(writer, context, element.TextCollection);
                }

                // Records on the context which characters of this font the fragment uses.
                context.SetUsedCharacters(element.Font, element.TextCollection);

                EndTextOperator.Write(writer, context);
            }
        }
    }
}
