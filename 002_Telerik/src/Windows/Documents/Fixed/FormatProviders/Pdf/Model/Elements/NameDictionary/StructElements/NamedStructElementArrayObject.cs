/*
 * Holds string-keyed struct elements and writes them as a flat PDF array that alternates an ASCII
 * literal string key with an indirect reference to its element. For export, CopyPropertiesFrom
 * fills the dictionary from the export context's IdTree before WriteOverride emits it.
 * CopyPropertiesTo goes the other way and pours the entries into a dictionary supplied by the
 * caller.
 */
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.StructElements
{
    /// <summary>
    /// Encapsulates a PDF Document NamedStructElementArrayObject.
    /// </summary>
    internal class NamedStructElementArrayObject : PdfObject
    {
        public NamedStructElementArrayObject()
        {
            this.Names = new Dictionary<string, StructElementObject>();
        }

        public Dictionary<string, StructElementObject> Names { get; internal set; }

        protected override void WriteOverride(PdfWriter writer, IPdfExportContext context)
        {
            writer.Write(PdfNames.PdfArrayStart);

            // count is raised before the check, so after the n-th pair it equals n; with three
            // entries lastIndex is 2, so separators follow pairs 1 and 2 but not pair 3, leaving
            // nothing before the closing bracket.
            int count = 0;
            int lastIndex = this.Names.Count - 1;
            foreach (KeyValuePair<string, StructElementObject> idNode in this.Names)
            {
                count++;

                PdfLiteralString pdfString = new PdfLiteralString(idNode.Key, StringType.ASCII);
                pdfString.Write(writer, context);

                writer.WriteSeparator();

                PdfPrimitive.WriteIndirectReference(writer, context, idNode.Value);

                if (count <= lastIndex)
                {
                    writer.WriteSeparator();
                }
            }

            writer.Write(PdfNames.PdfArrayEnd);
        }

        internal void CopyPropertiesFrom(Export.StructureElementsExportContext context)
        {
            foreach (KeyValuePair<string, StructElementObject> idNode in context.IdTree)
            {
                this.Names.Add(idNode.Key, idNode.Value);
            }
        }

        internal void CopyPropertiesTo(Dictionary<string, StructElementObject> idTree)
        {
            foreach (KeyValuePair<string, StructElementObject> idNode in this.Names)
            {
                string key = idNode.Key;
                StructElementObject element = idNode.Value;
                // Dictionary.Add throws ArgumentException for a key already in idTree, so an id
                // already present there stops the copy partway; the same holds for Names in
                // CopyPropertiesFrom.
                idTree.Add(key, element);
            }
        }
    }
}
