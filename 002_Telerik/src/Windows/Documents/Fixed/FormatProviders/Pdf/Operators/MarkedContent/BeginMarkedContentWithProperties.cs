/*
 * Implements the PDF "BDC" operator: it does everything BMC does and then attaches a property list
 * to the new marked content. The list comes either from an inline dictionary operand or from a
 * name looked up in the resources' marked-content properties. A resolved list is converted into
 * model properties and, when it carries an MCID, registered with the owner for the current content
 * root.
 */
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.MarkedContent;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.MarkedContent
{
    internal class BeginMarkedContentWithProperties : BeginMarkedContent
    {
        public override string Name
        {
            get
            {
                return "BDC";
            }
        }

        public override void Execute(IContentStreamInterpreter interpreter, IPdfContentImportContext context)
        {
            // The check is repeated here because, if the base returned early, nothing would be
            // pushed and the Peek below would read an outer marked content or an empty stack.
            if (context.Owner.ImportSettings.IgnoreMarkedContent)
            {
                return;
            }

            base.Execute(interpreter, context);

            if (interpreter.Operands.Count > 0)
            {
                // The properties operand may be a dictionary written inline or a name that refers
                // to a resource entry; any other primitive type leaves the list null, and no
                // properties are attached.
                IPdfPrimitive props = interpreter.Operands.GetFirst();
                PropertyListObject propertyListObject = null;

                PdfDictionary dictionary = props as PdfDictionary;
                if (dictionary != null)
                {
                    propertyListObject = GetPropertyList(interpreter, context, dictionary);
                }
                else
                {
                    PdfName name = props as PdfName;
                    if (name != null)
                    {
                        IPdfPrimitive element;
                        // An unknown name leaves element null, which is treated like a missing
                        // operand rather than as an error.
                        context.ResourceHolder.Resources.MarkedContentProperties.TryGetElement(name.Value, out element);
                        if (element != null)
                        {
                            propertyListObject = GetPropertyList(interpreter, context, element);
                        }
                    }
                }

                if (propertyListObject != null)
                {
                    // Peek returns the MarkedContent that base.Execute has just pushed.
                    Telerik.Windows.Documents.Fixed.Model.MarkedContent tag = interpreter.MarkedContents.Peek();
                    tag.Properties = propertyListObject.ToProperties();
                    int? mcid = propertyListObject.GetMcid();
                    if (mcid.HasValue)
                    {
                        // Links the MCID to this marked content within the current content root.
                        context.Owner.MapMCIDs(context.ContentRoot, mcid.Value, tag);
                    }
                }
            }
        }

        internal void Write(PdfWriter writer, IPdfContentExportContext context, string name, IPdfPrimitive
            properties)
        {
            this.WriteInternal(writer, context.Owner, new PdfName(name), properties);
        }

        internal void Write(PdfWriter writer, IPdfContentExportContext context, IPdfPrimitive properties)
        {
            this.WriteInternal(writer, context.Owner, properties);
        }

        /// <summary>
        /// Converts a dictionary primitive into a PropertyListObject, using the converter from its
        /// dictionary descriptor.
        /// </summary>
        private static PropertyListObject GetPropertyList(IContentStreamInterpreter interpreter,
            IPdfContentImportContext context, IPdfPrimitive element)
        {
            PdfObjectDescriptor descriptor = element.PdfObjectDescriptorProvider.GetPdfObjectDescriptor<PdfDictionary>();
            PropertyListObject propertyListObject = 
                (PropertyListObject)descriptor.Converter.Convert(typeof(PropertyListObject),
                    interpreter.Reader, context.Owner, element);
            return propertyListObject;
        }
    }
}
