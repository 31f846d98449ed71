/*
 * Represents the structure attribute array as a PdfArray whose items are StructAttributeObject
 * entries, one for each StructureElementAttributes model. Export converts each model and appends
 * it in list order. Import converts each entry back and adds it to the given collection.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent
{
    using System.Collections.Generic;
    using System.Linq;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
    using Telerik.Windows.Documents.Fixed.Model;

    internal class StructAttributesObject : PdfArray
    {
        /// <summary>
        /// Appends without clearing the array first, so calling it twice on the same array
        /// duplicates the entries.
        /// </summary>
        internal void CopyPropertiesFrom(List<StructureElementAttributes> attributes)
        {
            for (int i = 0; i < attributes.Count; i++)
            {
                StructureElementAttributes attribute = attributes[i];

                StructAttributeObject attributeObject = new StructAttributeObject();
                attributeObject.CopyPropertiesFrom(attribute);

                this.Add(attributeObject);
            }
        }

        internal void CopyPropertiesTo(PostScriptReader reader, StructureElementsImportContext context, StructureElementAttributesCollection attributes)
        {
            // Cast throws InvalidCastException if any item in the array is not a
            // StructAttributeObject.
            foreach (StructAttributeObject attributeObject in this.Cast<StructAttributeObject>())
            {
                StructureElementAttributes attribute = new StructureElementAttributes();

                attributeObject.CopyPropertiesTo(reader, context, attribute);
                attributes.Add(attribute);
            }
        }
    }
}
