/*
 * Handles the Tj operator, which shows a string of glyphs. On import it builds a TextFragment from
 * the current font, text state and graphics state. It places the fragment using the text rendering
 * matrix converted to a top-left coordinate system. It then advances the text position by the
 * fragment's measured width, so the next string starts after it. A font must already be set, for
 * example by Tf, or the string is dropped. On export it writes every character's code bytes as one
 * hex string.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.MarkedContent;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
using Telerik.Windows.Documents.Fixed.Model.Data;
using Telerik.Windows.Documents.Fixed.Model.Editing.Layout;
using Telerik.Windows.Documents.Fixed.Model.Text;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Text
{
    class ShowText : MarkableContent
    {
        /// <summary>
        /// Scales Y by -1 and leaves X unchanged. It is combined with the text rendering matrix
        /// when each fragment is positioned.
        /// </summary>
        public static readonly Matrix FlipTextTransformation = new Matrix(1, 0, 0, -1, 0, 0);

        public override string Name
        {
            get
            {
                return "Tj";
            }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            Guard.ThrowExceptionIfNull(interpreter, "interpreter");
            Guard.ThrowExceptionIfNull(context, "context");

            // With no operand left, the operator is skipped rather than reading from an empty
            // stack.
            if (interpreter.Operands.Count > 0)
            {
                PdfString text = interpreter.Operands.GetLast<PdfString>(interpreter.Reader, context.Owner);

                Execute(interpreter, context, text);
            }
        }

        /// <summary>
        /// Takes the string as a parameter, so it can run without the string being on the operand
        /// stack.
        /// </summary>
        public static void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context, PdfString text)
        {
            // Without a current font no characters can be decoded. In that case no fragment is
            // created and the text position does not move.
            if (interpreter.TextState.Font != null)
            {
                var textPropertiesOwner = context.Owner.PropertiesOwnerFactory.CreateTextPropertiesOwner();
                TextFragment fragment = new TextFragment(textPropertiesOwner);
                // The fragment is attached to the surrounding marked content before its text
                // properties, characters and position are filled in.
                AddMarkableContent(interpreter, context, fragment);

                interpreter.ApplyTextProperties(fragment.TextProperties);
                
                // The current font turns the string's bytes into the characters of the fragment.
                fragment.TextCollection.Characters = interpreter.TextState.Font.GetCharacters(text);

                // For example, with an identity text rendering matrix this gives (1, 0, 0, -1, 0,
                // 0), a pure vertical flip, before conversion to the content root's top-left
                // coordinates.
                Matrix textMatrix = FlipTextTransformation.MultiplyBy(interpreter.TextRenderingMatrix);
                fragment.Position = new MatrixPosition(textMatrix.ToTopLeftCoordinateSystem(context.ContentRoot));
                fragment.Clipping = interpreter.GraphicState.Clipping;
                fragment.BlendMode = interpreter.GraphicState.BlendMode;
                fragment.SoftMask = interpreter.GraphicState.SoftMask;
                fragment.TextTranslation = interpreter.TextState.TextTranslation;

                // Measured only after the characters and text properties are set, because the
                // width depends on them.
                double width = TextFragmentLayoutElement.MeasureWidth(fragment);

                // Advances the text position by the measured width, so a following Tj begins where
                // this string ended.
                TranslateText.MoveHorizontalPosition(interpreter.TextState, width);
            }
        }
        
        public void Write(PdfWriter writer, IPdfContentExportContext context, TextCollection glyphs)
        {
            List<byte> bytes = new List<byte>();
            var charInfos = glyphs.Characters;
            int count = charInfos.Count;
            for (int i = 0; i < count; i++)
            {
                var charInfo = charInfos[i];
                // Each character's code becomes bytes appended in order, so multi-byte codes keep
                // their byte sequence inside the single hex string.
                bytes.AddRange(charInfo.CharCode.ToBytes());
            }
            PdfString hexText = new PdfHexString(bytes.ToArray());
            this.WriteInternal(writer, context.Owner, new IPdfPrimitive[] { hexText });
        }
    }
}
