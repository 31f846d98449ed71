/*
 * Holds one recognized text glyph as an immutable record: its bounding rectangle, its Unicode
 * text, and the text-state values in effect when it was read (character spacing, text matrix, font
 * size, translation and horizontal scaling). The constructor fixes every value, and read-only
 * properties expose them. Chars, Height and ToString are the only derived members, and they read
 * from the Unicode string and the rectangle.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Common;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
using Telerik.Windows.Documents.Fixed.Model.Common;
using Telerik.Windows.Documents.Fixed.Model.Functions;
using DrawingGeometry = System.Windows;

namespace Telerik.Windows.Documents.Fixed.Text
{
    internal class Character
    {
        private readonly DrawingGeometry.Rect boundingRect;
        /// <summary>
        /// Unicode text the glyph maps to; it may hold more than one char, which is why Chars
        /// returns an array. A null value makes Chars and ToString throw.
        /// </summary>
        private readonly string toUnicode;
        private readonly double charSpacing;

        private readonly DrawingGeometry.Media.Matrix textPosition;

        private readonly double fontSize;
        private readonly double textTranslation;
        private readonly double horizontalScaling;

        public Character(DrawingGeometry.Rect boundingRect,
            string toUnicode,
            double charSpacing,
            DrawingGeometry.Media.Matrix textPosition,
            double fontSize,
            double textTranslation,
            double horizontalScaling)
        {
            this.boundingRect = boundingRect;
            this.toUnicode = toUnicode;
            this.charSpacing = charSpacing;
            this.textPosition = textPosition;
            this.fontSize = fontSize;
            this.textTranslation = textTranslation;
            this.horizontalScaling = horizontalScaling;
        }

        public char[] Chars
        {
            get
            {
                // ToCharArray builds a new array on each call, so callers may change the result
                // without affecting this character.
                return this.toUnicode.ToCharArray();
            }
        }

        public DrawingGeometry.Rect BoundingRect
        {
            get
            {
                return this.boundingRect;
            }
        }

        public double Height
        {
            get
            {
                // Read from the bounding rectangle rather than stored separately, so it always
                // matches BoundingRect.
                return this.boundingRect.Height;
            }
        }

        public string ToUnicode
        {
            get
            {
                return this.toUnicode;
            }
        }

        public double CharacterSpacing
        {
            get
            {
                return this.charSpacing;
            }
        }

        public DrawingGeometry.Media.Matrix TextPosition
        {
            get
            {
                return this.textPosition;
            }
        }

        public double FontSize
        {
            get
            {
                return this.fontSize;
            }
        }

        public double TextTranslation
        {
            get
            {
                return this.textTranslation;
            }
        }

        public double HorizontalScaling
        {
            get
            {
                return this.horizontalScaling;
            }
        }

        public override string ToString()
        {
            // Rebuilds a string from Chars, so the result has the same content as ToUnicode.
            return new string(this.Chars);
        }
    }
}
