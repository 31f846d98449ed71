/*
 * Turns an annotation dictionary into an AnnotationObject by reading its type name and passing it
 * to the supplied factory. Unlike action import, there is no repair step or fallback: a dictionary
 * without a readable type name throws.
 */
using System;
using Telerik.Windows.Documents.Fixed.Exceptions;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters
{
    class AnnotationTypeConverter : TypeAwareConverter<PdfName>
    {
        /// <summary>
        /// Held here because CreateInstance calls the factory directly, without going through the
        /// base creation.
        /// </summary>
        readonly System.Func<PdfName, AnnotationObject> factoryFunction;
        readonly string typeProperty;

        public AnnotationTypeConverter(Func<PdfName, AnnotationObject> factoryFunction, string typeProperty = "Type")
            : base(factoryFunction, typeProperty)
        {
            Guard.ThrowExceptionIfNullOrEmpty(typeProperty, "typeProperty");
            this.typeProperty = typeProperty;
            this.factoryFunction = factoryFunction;
        }

        protected override object CreateInstance(Type type, PostScriptReader reader, IPdfImportContext context, PdfDictionary dictionary)
        {
            PdfName name;
            // TryGetElement is given the reader and context so the type entry can be read as a
            // PdfName.
            if (dictionary.TryGetElement(reader, context, this.typeProperty, out name))
            {
                return factoryFunction(name);
            }

            throw new InvalidAnnotationException("Annotation is invalid.");
        }
    }
}
