/*
 * Serializes a name-to-action map as one flat array in which keys alternate with indirect
 * references to JavaScript action objects.
 */
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Actions;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.JavaScripts
{
    /// <summary>
    /// Defines array of JavaScripts. 
    /// 7.11.3 Document-Level JavaScript
    /// </summary>
    internal class NamedJavaScriptsArrayObject : PdfObject
    {
        public NamedJavaScriptsArrayObject()
        {
            this.Store = new Dictionary<string, JavaScriptActionObject>();
        }

        public Dictionary<string, JavaScriptActionObject> Store { get; internal set; }

        protected override void WriteOverride(PdfWriter writer, IPdfExportContext context)
        {
            writer.Write(PdfNames.PdfArrayStart);

            int i = 0;
            int lastIndex = this.Store.Count - 1;
            // Pairs are written in the dictionary's enumeration order. Each key is written as an
            // ASCII literal string, followed directly by its action reference, and a separator is
            // added after every pair except the last. Example: with two entries lastIndex is 1, so
            // one separator follows the first pair.
            foreach (var kv in this.Store)
            {
                PdfLiteralString key = new PdfLiteralString(kv.Key, StringType.ASCII);
                key.Write(writer, context);
                PdfPrimitive.WriteIndirectReference(writer, context, kv.Value);
                if (i != lastIndex)
                {
                    writer.WriteSeparator();
                }

                i++;
            }

            writer.Write(PdfNames.PdfArrayEnd);
        }
    }
}
