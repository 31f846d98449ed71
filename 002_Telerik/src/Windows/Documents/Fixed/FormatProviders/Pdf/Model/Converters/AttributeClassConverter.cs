/*
 * Converts an attribute class value, which may be a single name or an array of names, into an
 * AttributeClassObject. A name gives an object with one entry. For an array, each item passes
 * through the PdfName converter from its own descriptor provider, and entries keep the array's
 * order.
 */
using System;
using System.Text;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters
{
    class AttributeClassConverter : Converter
    {
        protected override IPdfPrimitive ConvertFromName(Type type, PostScriptReader reader, IPdfImportContext context, PdfName name)
        {
            AttributeClassObject attributeClass = new AttributeClassObject();
            attributeClass.Add(name);
            
            return attributeClass;
        }

        /// <summary>
        /// An empty array gives an empty AttributeClassObject, not null.
        /// </summary>
        protected override IPdfPrimitive ConvertFromArray(Type type, PostScriptReader reader, IPdfImportContext context, PdfArray array)
        {
            AttributeClassObject attributeClass = new AttributeClassObject();

            for (int i = 0; i < array.Count; i++)
            {
                IPdfPrimitive item = array[i];
                // The item's own descriptor provider supplies the converter, so each item is
                // turned into a PdfName before it is added.
                IConverter converter = item.PdfObjectDescriptorProvider.GetPdfObjectDescriptor<PdfName>().Converter;

                PdfName attributeObject = (PdfName)converter.Convert(typeof(PdfName), reader, context, item);
                attributeClass.Add(attributeObject);
            }

            return attributeClass;
        }
    }
}
