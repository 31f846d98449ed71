/*
 * Converters that turn parsed PDF primitives into import model objects, each overriding the base
 * Converter hook for the input kind it accepts: a dictionary, name, array, integer or
 * already-converted element. Most delegate nested values to the converter found through the
 * primitive's PdfObjectDescriptorProvider for the target model type, so conversion recurses
 * through descriptors rather than building objects by hand. The structure-tree converters wrap
 * single values into collection objects, so callers always receive a collection whether the source
 * held one item or an array. TypeAwareConverterWithParameter instead picks the instance to create
 * from two dictionary entries before the base converter fills it.
 */
using System.Linq;
using Telerik.Windows.Documents.Extensibility;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Elements.Annotations;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters
{
    /// <exclude />
    internal class ReferencedObjectConverter : Converter
    {
        /// <summary>
        /// Resolves the concrete annotation type from the dictionary's Subtype name, then lets the
        /// base conversion populate an object of that runtime type.
        /// </summary>
        protected override IPdfPrimitive ConvertFromDictionary(System.Type type, PostScriptReader reader, IPdfImportContext context, PdfDictionary dictionary)
        {
            IPdfPrimitive result;
            PdfName subType;
            if (dictionary.TryGetElement<PdfName>(reader, context, "Subtype", out subType))
            {
                // The factory instance is used only for its runtime type; the base conversion
                // builds the object that is returned.
                AnnotationObject instance = AnnotationFactory.CreateInstance(subType);

                result = base.ConvertFromDictionary(instance.GetType(), reader, context, dictionary);
            }
            else
            {
                // A dictionary without a readable Subtype name converts to PdfNull instead of
                // throwing, so the caller gets a primitive either way.
                result = new PdfNull();
            }

            return result;
        }
    }

    internal class SimpleFontEncodingConverter : Converter
    {
        /// <summary>
        /// A name-valued encoding becomes a SimpleFontEncoding whose BaseEncoding is that name,
        /// with no differences applied.
        /// </summary>
        protected override IPdfPrimitive ConvertFromName(System.Type type, PostScriptReader reader, IPdfImportContext context, PdfName name)
        {
            Guard.ThrowExceptionIfNull(reader, "reader");
            Guard.ThrowExceptionIfNull(context, "context");
            Guard.ThrowExceptionIfNull(name, "name");

            Elements.Fonts.SimpleFontEncoding encoding = new Elements.Fonts.SimpleFontEncoding();
            encoding.BaseEncoding = name;

            return encoding;
        }
    }

    /// <exclude />
    internal class SoftMaskConverter : Converter
    {
        /// <summary>
        /// Only the name None is accepted; it yields null so the soft mask is treated as absent,
        /// and any other name throws ArgumentException with the name in the message.
        /// </summary>
        protected override IPdfPrimitive ConvertFromName(System.Type type, PostScriptReader reader, IPdfImportContext context, PdfName name)
        {
            if (name.Value == "None")
            {
                return null;
            }

            throw new System.ArgumentException("Not supported SMask (" + name.Value + ")");
        }
    }

    internal class StitchingFunctionConverter : Converter
    {
        /// <summary>
        /// Builds a new array in which each indirect reference is replaced by the object the import
        /// context resolves for it, while direct items are copied as they are.
        /// </summary>
        protected override IPdfPrimitive ConvertFromArray(System.Type type, PostScriptReader reader, IPdfImportContext context, PdfArray array)
        {
            PdfArray result = new PdfArray();

            foreach (IPdfPrimitive item in array)
            {
                IndirectReference reference = item as IndirectReference;
                if (reference != null)
                {
                    IPdfPrimitive indirectObject;
                    // The lookup's return value is ignored and the out value is added regardless,
                    // so each source element keeps its position in the result.
                    context.TryGetIndirectObject(reference, out indirectObject);

                    result.Add(indirectObject);
                }
                else
                {
                    result.Add(item);
                }
            }

            return result;
        }
    }

    internal class StructAttributesConverter : Converter
    {
        /// <summary>
        /// Flattens an attribute array into one StructAttributesObject: each item goes through the
        /// StructAttributeObject converter, and a result that is itself a collection has its
        /// members added one by one rather than nested.
        /// </summary>
        protected override IPdfPrimitive ConvertFromArray(System.Type type, PostScriptReader reader, IPdfImportContext context, PdfArray array)
        {
            Elements.MarkedContent.StructAttributesObject attributesObject = new Elements.MarkedContent.StructAttributesObject();

            foreach (IPdfPrimitive item in array)
            {
                var result = ConvertInternal(reader, context, item);

                var resultEnumerable = result as Elements.MarkedContent.StructAttributesObject;
                if (resultEnumerable != null)
                {
                    // The Cast assumes every member of a returned collection is a
                    // StructAttributeObject.
                    foreach (var structAttributeObject in resultEnumerable.Cast<Elements.MarkedContent.StructAttributeObject>())
                    {
                        attributesObject.Add(structAttributeObject);
                    }
                }
                else
                {
                    // A result that is neither a collection nor a StructAttributeObject makes this
                    // cast throw InvalidCastException.
                    attributesObject.Add((Elements.MarkedContent.StructAttributeObject)result);
                }
            }

            return attributesObject;
        }

        /// <summary>
        /// A single attribute dictionary is converted and wrapped, so the result is a collection
        /// holding one item.
        /// </summary>
        protected override IPdfPrimitive ConvertFromDictionary(System.Type type, PostScriptReader reader, IPdfImportContext context, PdfDictionary dictionary)
        {
            Elements.MarkedContent.StructAttributesObject result = new Elements.MarkedContent.StructAttributesObject();

            Elements.MarkedContent.StructAttributeObject structAttributeObject = (Elements.MarkedContent.StructAttributeObject)StructAttributesConverter.ConvertInternal(reader, context, dictionary);

            result.Add(structAttributeObject);
            return result;
        }

        /// <summary>
        /// An element already converted to an attribute is wrapped into a one-item collection
        /// without further conversion.
        /// </summary>
        protected override IPdfPrimitive ConvertFromStructAttribute(System.Type type, PostScriptReader reader, IPdfImportContext context, Elements.MarkedContent.StructAttributeObject value)
        {
            Elements.MarkedContent.StructAttributesObject result = new Elements.MarkedContent.StructAttributesObject();
            result.Add(value);

            return result;
        }

        /// <summary>
        /// Gets the converter from the StructAttributeObject descriptor reached through the item's
        /// own descriptor provider and asks it for that type; the returned object is not checked
        /// here.
        /// </summary>
        private static IPdfPrimitive ConvertInternal(PostScriptReader reader, IPdfImportContext context, IPdfPrimitive item)
        {
            var converter = item.PdfObjectDescriptorProvider.GetPdfObjectDescriptor<Elements.MarkedContent.StructAttributeObject>().Converter;

            var result = converter.Convert(typeof(Elements.MarkedContent.StructAttributeObject), reader, context, item);
            return result;
        }
    }

    internal class StructTreeChildConverter : Converter
    {
        /// <summary>
        /// An integer child is stored as the PdfInt itself, wrapped in a one-item children
        /// collection.
        /// </summary>
        protected override IPdfPrimitive ConvertFromInt(System.Type type, PostScriptReader reader, IPdfImportContext context, PdfInt i)
        {
            Elements.MarkedContent.StructTreeChildrenObject result = new Elements.MarkedContent.StructTreeChildrenObject();
            result.Add(i);

            return result;
        }

        /// <summary>
        /// An already-converted structure element is wrapped into a one-item children collection.
        /// </summary>
        protected override IPdfPrimitive ConvertFromStructElement(System.Type type, PostScriptReader reader, IPdfImportContext context, Elements.MarkedContent.StructElementObject value)
        {
            Elements.MarkedContent.StructTreeChildrenObject result = new Elements.MarkedContent.StructTreeChildrenObject();
            result.Add(value);

            return result;
        }

        /// <summary>
        /// A single child dictionary is dispatched by its Type through ConvertInternal and wrapped
        /// into a one-item collection.
        /// </summary>
        protected override IPdfPrimitive ConvertFromDictionary(System.Type type, PostScriptReader reader, IPdfImportContext context, PdfDictionary dictionary)
        {
            Elements.MarkedContent.StructTreeChildrenObject result = new Elements.MarkedContent.StructTreeChildrenObject();
            var structTreeChildObject = StructTreeChildConverter.ConvertInternal(reader, context, dictionary);
            result.Add(structTreeChildObject);

            return result;
        }

        /// <summary>
        /// Mixed child arrays keep their order: integers are added as they are and every other item
        /// goes through ConvertInternal. For example, an array holding 3, a dictionary with Type
        /// MCR and a plain dictionary gives a PdfInt, a MarkedContentReferenceObject and a
        /// StructElementObject.
        /// </summary>
        protected override IPdfPrimitive ConvertFromArray(System.Type type, PostScriptReader reader, IPdfImportContext context, PdfArray array)
        {
            Elements.MarkedContent.StructTreeChildrenObject attributesObject = new Elements.MarkedContent.StructTreeChildrenObject();

            foreach (IPdfPrimitive item in array)
            {
                PdfInt structTreeChildIntObject = item as PdfInt;

                if (structTreeChildIntObject != null)
                {
                    attributesObject.Add(structTreeChildIntObject);
                }
                else
                {
                    var structTreeChildObject = StructTreeChildConverter.ConvertInternal(reader, context, item);
                    attributesObject.Add(structTreeChildObject);
                }
            }

            return attributesObject;
        }

        /// <summary>
        /// Chooses the target type from the dictionary's Type name: OBJR and MCR map to their
        /// reference object converters, and anything else becomes a structure element.
        /// </summary>
        private static IPdfPrimitive LoadFromDictionary(PostScriptReader reader, IPdfImportContext context, PdfDictionary pdfDictionary)
        {
            if (pdfDictionary.ContainsKey("Type"))
            {
                PdfName typeObject = pdfDictionary["Type"] as PdfName;
                if (typeObject != null)
                {
                    if (typeObject.Value == "OBJR")
                    {
                        var converter = pdfDictionary.PdfObjectDescriptorProvider.GetPdfObjectDescriptor<Elements.MarkedContent.ObjectRefereneDictionaryObject>().Converter;

                        return (Elements.MarkedContent.ObjectRefereneDictionaryObject)converter.Convert(typeof(Elements.MarkedContent.ObjectRefereneDictionaryObject), reader, context, pdfDictionary);
                    }

                    if (typeObject.Value == "MCR")
                    {
                        var converter = pdfDictionary.PdfObjectDescriptorProvider.GetPdfObjectDescriptor<Elements.MarkedContent.MarkedContentReferenceObject>().Converter;

                        return (Elements.MarkedContent.MarkedContentReferenceObject)converter.Convert(typeof(Elements.MarkedContent.MarkedContentReferenceObject), reader, context, pdfDictionary);
                    }
                    
                    // A Type name other than OBJR or MCR falls back to structure element
                    // conversion.
                    return DefaultConvertor(reader, context, pdfDictionary);
                }
            }

            // Reached when Type is missing or is not a PdfName, so such dictionaries are also
            // treated as structure elements.
            return DefaultConvertor(reader, context, pdfDictionary);
        }

        /// <summary>
        /// Only dictionaries are inspected for a Type; any other primitive goes straight to the
        /// structure element converter.
        /// </summary>
        private static IPdfPrimitive ConvertInternal(PostScriptReader reader, IPdfImportContext context, IPdfPrimitive primitive)
        {
            var dictionary = primitive as PdfDictionary;
            if (dictionary != null)
            {
                return LoadFromDictionary(reader, context, dictionary);
            }

            return DefaultConvertor(reader, context, primitive);
        }

        /// <summary>
        /// The cast requires the descriptor's converter to return a StructElementObject, otherwise
        /// InvalidCastException is thrown.
        /// </summary>
        private static IPdfPrimitive DefaultConvertor(PostScriptReader reader, IPdfImportContext context, IPdfPrimitive primitive)
        {
            var converter = primitive.PdfObjectDescriptorProvider.GetPdfObjectDescriptor<Elements.MarkedContent.StructElementObject>().Converter;
            var result = (Elements.MarkedContent.StructElementObject)converter.Convert(typeof(Elements.MarkedContent.StructElementObject), reader, context, primitive);

            return result;
        }
    }

    /// <exclude />
    internal class ToUnicodeEncodingConverter : EncodingBaseConverter
    {
        /// <summary>
        /// Supplies the ToUnicode CMap object type to the shared encoding conversion in
        /// EncodingBaseConverter.
        /// </summary>
        protected override Elements.CMaps.CMapObject CreateCMapObject(Telerik.Windows.Documents.Fixed.Model.Fonts.Encoding.EmbeddedCMapEncoding cMapEncoding)
        {
            return new Elements.CMaps.ToUnicodeCMapObject(cMapEncoding);
        }

        /// <summary>
        /// Predefined CMap data is looked up by name through the provider's Unicode table.
        /// </summary>
        protected override byte[] GetCMapData(PredefinedCMapsProviderBase predefinedCMapsProvider, string cMapName)
        {
            return predefinedCMapsProvider.GetUnicodeCMapData(cMapName);
        }
    }

    /// <summary>
    /// Creates objects through a factory keyed by two dictionary entries: a required type value of
    /// type T and an optional parameter value of type P.
    /// </summary>
    internal class TypeAwareConverterWithParameter<T, P> : Converter
        where T : class, IPdfPrimitive
        where P : class, IPdfPrimitive
    {
        /// <summary>
        /// Receives the type value and the parameter value; its result replaces the instance the
        /// base converter would create.
        /// </summary>
        private readonly System.Func<T, P, object> factoryFunction;

        private readonly string typeProperty;
        private readonly string parameterProperty;

        /// <summary>
        /// The factory and both entry keys are required; null or empty keys throw at construction,
        /// so CreateInstance can rely on them.
        /// </summary>
        public TypeAwareConverterWithParameter(System.Func<T, P, object> factoryFunction, string typeProperty, string parameterProperty)
        {
            Guard.ThrowExceptionIfNull(factoryFunction, "factoryFunction");
            Guard.ThrowExceptionIfNullOrEmpty(typeProperty, "typeProperty");
            Guard.ThrowExceptionIfNullOrEmpty(parameterProperty, "parameterProperty");

            this.factoryFunction = factoryFunction;
            this.typeProperty = typeProperty;
            this.parameterProperty = parameterProperty;
        }

        /// <summary>
        /// If the type entry is missing or cannot be read as T, creation falls back to the base
        /// behaviour for the requested type.
        /// </summary>
        protected override object CreateInstance(System.Type type, PostScriptReader reader, IPdfImportContext context, PdfDictionary dictionary)
        {
            Guard.ThrowExceptionIfNull(type, "type");
            Guard.ThrowExceptionIfNull(reader, "reader");
            Guard.ThrowExceptionIfNull(context, "context");
            Guard.ThrowExceptionIfNull(dictionary, "dictionary");

            T t;
            if (dictionary.TryGetElement<T>(reader, context, this.typeProperty, out t))
            {
                P p;
                // The parameter lookup's result is ignored, so the factory is called even when the
                // parameter entry is absent or of another type.
                dictionary.TryGetElement<P>(reader, context, this.parameterProperty, out p);

                return this.factoryFunction(t, p);
            }

            return base.CreateInstance(type, reader, context, dictionary);
        }
    }
}
