/*
 * Merges a page's contents given as an array of streams into one ContentStream. Each item is
 * converted by the ContentStream descriptor's converter and concatenated in array order. An empty
 * array yields an empty ContentStream.
 */
using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.DocumentStructure;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters
{
    class ContentStreamConverter : Converter
    {
        protected override IPdfPrimitive ConvertFromArray(Type type, PostScriptReader reader, IPdfImportContext context, PdfArray array)
        {
            Guard.ThrowExceptionIfNull(reader, "reader");
            Guard.ThrowExceptionIfNull(context, "context");
            Guard.ThrowExceptionIfNull(array, "array");
            
            // The descriptor is looked up once from the array's provider and reused for every
            // item.
            PdfObjectDescriptor streamDescriptor = array.PdfObjectDescriptorProvider
                .GetPdfObjectDescriptor<ContentStream>();
            
            ContentStream resultStream = new ContentStream();

            for (int i = 0; i < array.Count; i++)
            {
                IPdfPrimitive descendant = array[i];
                ContentStream contentStream = (ContentStream)streamDescriptor.Converter.Convert(
                    typeof(ContentStream), reader, context, descendant);

                // Concatenating in index order keeps the drawing operators in the order the array
                // lists them.
                resultStream.Concat(contentStream);
            }

            return resultStream;
        }
    }
}
