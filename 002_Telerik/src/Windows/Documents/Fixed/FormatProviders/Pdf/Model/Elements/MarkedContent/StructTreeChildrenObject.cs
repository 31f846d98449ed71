/*
 * Holds the K entry of the structure tree root as a PDF array and converts it to and from the
 * document model's structure elements. On export, CopyPropertiesFrom builds one
 * StructElementObject per model child and registers it with the export context before filling it.
 * Write then serializes the array, but writes a lone integer without brackets. On import,
 * CopyPropertiesTo turns each stored object back into a StructureElement, keeping array order.
 */
using System;
using System.Linq;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Common;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Utilities;
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent
{
    /// <summary>
    /// Represents the children in the root object of the structure tree.
    /// </summary>
    internal class StructTreeChildrenObject : PdfArray
    {
        

        /// <summary>
        /// Initializes a new instance of the <see cref="StructTreeChildrenObject" /> class.
        /// </summary>
        public StructTreeChildrenObject()
            : base(Array.Empty<IPdfPrimitive>())
        {
        }

        /// <inheritdoc />
        public override void Write(PdfWriter writer, IPdfExportContext context, bool writeItemsAsIndirectReferences)
        {
            Guard.ThrowExceptionIfNull(writer, nameof(writer));
            Guard.ThrowExceptionIfNull(context, nameof(context));

            // A single integer child is written bare. For example, a store holding only 5 writes 5
            // instead of [5]. Any other single item falls through to the bracketed form.
            if (this.store.Count == 1)
            {
                if (this.store[0] is PdfInt singleElement)
                {
                    singleElement.Write(writer, context);
                    return;
                }
            }

            writer.Write(PdfNames.PdfArrayStart);
            int lastIndex = this.store.Count - 1;
            for (int i = 0; i < this.store.Count; i++)
            {
                var item = this.store[i];

                // Integers are always written inline, even when writeItemsAsIndirectReferences is
                // true.
                if (item is PdfInt)
                {
                    item.Write(writer, context);
                }
                else if (writeItemsAsIndirectReferences || item.ExportAs == PdfElementType.PdfStreamObject)
                {
                    // Non-integer items become indirect references when the caller asks for it or
                    // when the item exports as a stream object. Otherwise they are written inline.
                    PdfPrimitive.WriteIndirectReference(writer, context, item);
                }
                else
                {
                    item.Write(writer, context);
                }

                if (i != lastIndex)
                {
                    // There are more items after this one
                    writer.WriteSeparator();
                }
            }

            writer.Write(PdfNames.PdfArrayEnd);
        }

        internal void CopyPropertiesTo(PostScriptReader reader, StructureElementsImportContext context, StructureElementsCollection childElements)
        {
            // Cast throws InvalidCastException if any stored item is not a StructElementObject.
            // The elements are added to childElements in array order.
            foreach (StructElementObject element in this.Cast<StructElementObject>())
            {
                StructureElement item = new StructureElement();
                element.CopyPropertiesTo(reader, context, item);
                childElements.Add(item);
            }
        }

        internal void CopyPropertiesFrom(StructureElementsExportContext context, StructureElementsCollection childElements, PdfObject parentObject)
        {
            int childCount = childElements.Count;
            for (int i = 0; i < childCount; i++)
            {
                StructElementObject structElementObject = new StructElementObject();

                StructureElement structElement = childElements[i];
                // The mapping is recorded before CopyPropertiesFrom runs, so the pair is already
                // in the context while the object is being filled.
                context.MapStructElementToStructElementObject(structElement, structElementObject);

                // The same parentObject is passed to every child created here.
                structElementObject.CopyPropertiesFrom(context, structElement, parentObject);
                this.Add(structElementObject);
            }
        }
    }
}
