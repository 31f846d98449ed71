/*
 * Writes a PDF array of indirect references to AssociatedFileObject entries, in the same order as
 * Store.
 */
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.EmbeddedFiles
{
    internal class EmbeddedFilesArrayObject : PdfObject
    {
        public EmbeddedFilesArrayObject()
        {
            this.Store = new List<AssociatedFileObject>();
        }

        public List<AssociatedFileObject> Store { get; internal set; }

        protected override void WriteOverride(PdfWriter writer, IPdfExportContext context)
        {
            writer.Write(PdfNames.PdfArrayStart);
            // index marks the last item, so a separator goes only between entries. With three
            // items, index is 2 and separators follow items 0 and 1. An empty Store gives an index
            // of -1 and writes just the brackets.
            int index = this.Store.Count - 1;
            for (int i = 0; i < this.Store.Count; i++)
            {
                AssociatedFileObject item = this.Store[i];
                PdfPrimitive.WriteIndirectReference(writer, context, item);

                if (i != index)
                {
                    writer.WriteSeparator();
                }
            }

            writer.Write(PdfNames.PdfArrayEnd);
        }
    }
}
