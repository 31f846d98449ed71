/*
 * Writes the text state of a text-properties owner. Scaling, character spacing, word spacing and
 * rise are written only when set. The rendering mode, the geometry properties, and the font with
 * its size follow, and these are always written.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators;
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export.ContentElementWriters
{
    internal class TextPropertiesWriter : ContentElementWriter<ITextPropertiesOwner>
    {
        protected override void WriteOverride(PdfWriter writer, IPdfContentExportContext context, ITextPropertiesOwner element)
        {
            // A null value writes no operator for that property.
            if (element.HorizontalScaling != null)
            {
                ContentStreamOperators.HorizontalScaleOperator.Write(writer, context, (double)element.HorizontalScaling);
            }

            if (element.CharacterSpacing != null)
            {
                ContentStreamOperators.CharSpaceOperator.Write(writer, context, (double)element.CharacterSpacing);
            }

            if (element.WordSpacing != null)
            {
                ContentStreamOperators.WordSpaceOperator.Write(writer, context, (double)element.WordSpacing);
            }

            if (element.TextRise != null)
            {
                ContentStreamOperators.RiseOperator.Write(writer, context, (double)element.TextRise);
            }

            ContentStreamOperators.RenderingModeOperator.Write(writer, context, element.RenderingMode, element.IsBoldSimulation);

            ContentElementWriters.GeometryPropertiesWriter.Write(writer, context, element.GeometryProperties);
            
            // The font goes in by the key of the resource that the context returns for it, paired
            // with the font size in one operator.
            ContentStreamOperators.FontOperator.Write(writer, context, context.GetResource(element.Font).ResourceKey, element.FontSize);
        }
    }
}
