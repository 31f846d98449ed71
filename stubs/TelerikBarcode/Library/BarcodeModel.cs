// Stands in for the barcode library's BarcodeModel: runs a symbology and collects the elements it
// draws through the element factory.
using System;
using System.Collections.Generic;
using QUARIZA.Telerik.Barcode.Elements;
using QUARIZA.Telerik.Barcode.Primitives;
using QUARIZA.Telerik.Barcode.Symbology;

namespace QUARIZA.Telerik.Barcode
{
    internal class BarcodeModel : IElementFactory
    {
        private readonly ISymbology symbology;
        private readonly List<BarcodeElementBase> elements = new List<BarcodeElementBase>();

        public BarcodeModel(SymbologyBase symbology)
        {
            this.symbology = symbology;
        }

        public string Value { get; set; }

        public void ProcessValue()
        {
            this.symbology.ProcessValue(this.Value);
        }

        /// <summary>
        /// The symbology's content size scaled to fit the available size, keeping its aspect; 2D
        /// symbols measure in modules, so they come out as large as fits.
        /// </summary>
        public RadSize Measure(RadSize availableSize, IMeasureContext context)
        {
            RadSize content = this.symbology.MeasureContent(context, availableSize);
            double scale = Math.Min(availableSize.Width / content.Width, availableSize.Height / content.Height);
            return new RadSize(content.Width * scale, content.Height * scale);
        }

        public IEnumerable<BarcodeElementBase> GenerateElements(RadRect bounds, IMeasureContext context)
        {
            this.symbology.ArrangeContent(context, bounds);
            this.symbology.CreateElements(this, bounds);
            return this.elements.ToArray();
        }

        void IElementFactory.ClearElements()
        {
            this.elements.Clear();
        }

        void IElementFactory.CreateBarElement(RadRect bounds)
        {
            this.elements.Add(new BarElement(bounds));
        }

        void IElementFactory.CreateTextElement(RadRect bounds, string text)
        {
            this.elements.Add(new TextElement(bounds, text));
        }
    }
}
