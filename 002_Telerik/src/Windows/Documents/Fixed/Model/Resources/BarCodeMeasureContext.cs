/*
 * Measures text for barcode rendering by laying it out in a fixed-document Block with the font
 * given at construction, and returns the size through the IMeasureContext interface.
 */
using System.Windows;
using QUARIZA.Telerik.Barcode;
using QUARIZA.Telerik.Barcode.Primitives;
using Telerik.Windows.Documents.Fixed.Model.Editing;
using Telerik.Windows.Documents.Fixed.Model.Fonts;
using Telerik.Windows.Documents.Fixed.Model.Editing.Flow;

namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    internal class BarCodeMeasureContext : IMeasureContext
    {
        private readonly FontBase font;

        public BarCodeMeasureContext(FontBase font)
        {
            this.font = font;
        }

        public RadSize MeasureString(string text)
        {
            // A new Block is built on each call, so no text from earlier measurements is carried
            // into this one.
            Block block = new Block();
            block.TextProperties.Font = this.font;
            block.InsertText(text);

            Size size = block.Measure();

            return new RadSize(size.Width, size.Height);
        }
    }
}
