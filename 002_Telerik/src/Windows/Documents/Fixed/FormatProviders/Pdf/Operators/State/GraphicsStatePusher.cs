/*
 * Brackets exported content with a graphics state save and restore. Construction writes the "q"
 * operator and Dispose writes the matching "Q", so a using block keeps state changes local to what
 * is written inside it.
 */
using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.State
{
    internal class GraphicsStatePusher : IDisposable
    {
        private readonly PdfWriter writer;
        private readonly IPdfContentExportContext context;

        public GraphicsStatePusher(PdfWriter writer, IPdfContentExportContext context)
        {
            this.writer = writer;
            this.context = context;

            this.SaveState();
        }

        /// <summary>
        /// Each call writes another "Q", so dispose each instance once to keep the operators
        /// balanced.
        /// </summary>
        public void Dispose()
        {
            this.RestoreGraphicsState();
        }

        private void SaveState()
        {
            ContentStreamOperators.SaveGraphicsStateOperator.Write(this.writer, this.context);
        }

        private void RestoreGraphicsState()
        {
            ContentStreamOperators.RestoreGraphicsStateOperator.Write(this.writer, this.context);
        }
    }
}
