/*
 * Builds the number-keyed entries that map a structure parent id to the struct elements behind it,
 * and writes them as a flat PDF array alternating an integer key with an indirect reference to a
 * StructElementObjectPdfArray. CopyPropertiesFrom walks the owner's StructureParents: a page that
 * has a marked contents list yields one array with an entry per marked content that has a
 * structure element, while an element that is itself structural yields a one-item array.
 * WriteOverride then emits the filled store.
 */
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Common;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.NameDictionary.StructElements
{
    /// <summary>
    /// Encapsulates a PDF Document NumberedStructElementArrayObject.
    /// </summary>
    internal class NumberedStructElementArrayObject : PdfObject
    {
        public NumberedStructElementArrayObject()
        {
            this.Store = new Dictionary<int, StructElementObjectPdfArray>();
        }

        public Dictionary<int, StructElementObjectPdfArray> Store { get; internal set; }

        protected override void WriteOverride(PdfWriter writer, IPdfExportContext context)
        {
            writer.Write(PdfNames.PdfArrayStart);

            // Here count rises after the check, so it is the zero-based index of the current pair;
            // with two entries lastIndex is 1, a separator follows pair 0 and none follows pair 1.
            int count = 0;
            int lastIndex = this.Store.Count - 1;
            foreach (KeyValuePair<int, StructElementObjectPdfArray> numberedParent in this.Store)
            {
                PdfInt pdfNumberedParentKey = new PdfInt(numberedParent.Key);
                pdfNumberedParentKey.Write(writer, context);

                writer.WriteSeparator();

                PdfPrimitive.WriteIndirectReference(writer, context, numberedParent.Value);

                if (count != lastIndex)
                {
                    writer.WriteSeparator();
                }

                count++;
            }

            writer.Write(PdfNames.PdfArrayEnd);
        }

        internal void CopyPropertiesFrom(Export.StructureElementsExportContext context)
        {
            for (int i = 0; i < context.Owner.StructureParents.Count; i++)
            {
                IFixedDocumentElement element = context.Owner.StructureParents[i];
                RadFixedPage fixedPage = element as RadFixedPage;
                // A page goes down this branch only if RootToMarkedContents has a list for it;
                // otherwise the element falls to the else branch and is kept only if it is an
                // IStructuralElement.
                if (fixedPage != null && context.Owner.RootToMarkedContents.ContainsKey(fixedPage))
                {
                    StructElementObjectPdfArray pdfPrimitives = new StructElementObjectPdfArray();

                    List<IStructuralElement> markedContents = context.Owner.RootToMarkedContents[fixedPage];
                    for (int j = 0; j < markedContents.Count; j++)
                    {
                        IStructuralElement markedContent = markedContents[j];
                        // Marked content without a structure element adds no slot, so the page's
                        // array can be shorter than its marked content list.
                        if (markedContent.StructureElement != null)
                        {
                            StructElementObject structObject = context.GetStructElementObject(markedContent.StructureElement);
                            AddToPrimitives(pdfPrimitives, structObject);
                        }
                    }

                    // Store.Add throws if two parents produce the same structure parent id.
                    int id = context.Owner.GetStructParentId(fixedPage);
                    this.Store.Add(id, pdfPrimitives);
                }
                else
                {
                    IStructuralElement markedContent = element as IStructuralElement;
                    if (markedContent != null)
                    {
                        StructElementObjectPdfArray pdfPrimitives = new StructElementObjectPdfArray();
                        int id = context.Owner.GetStructParentId(markedContent);
                        StructElementObject structObject = context.GetStructElementObject(markedContent.StructureElement);
                        AddToPrimitives(pdfPrimitives, structObject);
                        this.Store.Add(id, pdfPrimitives);
                    }
                }
            }
        }

        /// <summary>
        /// A missing StructElementObject becomes a PdfNull instead of being dropped, so every item
        /// passed in still takes one slot and later items keep their positions.
        /// </summary>
        private static void AddToPrimitives(StructElementObjectPdfArray pdfPrimitives, StructElementObject structObject)
        {
            if (structObject != null)
            {
                pdfPrimitives.Add(structObject);
            }
            else
            {
                pdfPrimitives.Add(new PdfNull());
            }
        }
    }
}
