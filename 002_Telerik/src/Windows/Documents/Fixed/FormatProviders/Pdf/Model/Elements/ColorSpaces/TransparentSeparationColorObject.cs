/*
 * Represents a separation color that gives a fixed color on import. ToColor ignores the reader and
 * context and returns an RgbColor built from four zeros. The two export paths, array conversion
 * and copying from a model color, throw NotSupportedException. That leaves the object usable only
 * in the import direction.
 */
using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.ColorSpaces
{
    internal class TransparentSeparationColorObject : ColorObjectBase
    {
        public TransparentSeparationColorObject()
        {
        }

        /// <summary>
        /// Converts to color.
        /// </summary>
        /// <param name="context">The context.</param>
        public override ColorBase ToColor(PostScriptReader reader, IPdfContentImportContext context)
        {
            // A new instance on each call, so callers may change the result without affecting
            // later calls.
            return new RgbColor(0, 0, 0, 0);
        }

        /// <summary>
        /// Converts to pdf array.
        /// </summary>
        /// <exception cref="NotSupportedException"></exception>
        public override PdfArray ToPdfArray()
        {
            // Any export that needs this color as an array fails here.
            throw new NotSupportedException();
        }

        protected override void CopyPropertiesFromOverride(IPdfContentExportContext context, ColorBase color)
        {
            // No model color can be copied into this object, so it cannot be filled from a
            // document being exported.
            throw new NotSupportedException();
        }
    }
}
